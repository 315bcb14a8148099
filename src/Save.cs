/*
 * Writes the whole farm's state to PlayerPrefs, then returns to the first scene. Start caches the
 * four manager singletons, and SaveGame reads from them, so it must run after Start. SaveGame
 * first stores the manager counters, then walks the children of each scene root (plots, barns,
 * machines, obstacles, fruit trees, decorations) and the car, writing one group of keys per child.
 * Each key carries the child's index, so these keys only line up with the scene while the children
 * stay in the same order. Escape or a UI call opens an exit panel; YesSave runs the save and
 * NoSave just closes the panel.
 */
using System.Collections;
using UnityEngine;

public class Save : Singleton<Save>
{
#region Properities

    /// <summary>
    /// Scene roots whose direct children are enumerated by index by the save methods below. A
    /// child's position under its root decides which keys it is written to.
    /// </summary>
    public GameObject path;
    public GameObject barn;
    public GameObject machines;
    public GameObject fruittree;
    public GameObject trangtri;
    public GameObject objecthavoc;
    public GameObject car;
    public GameObject panelExit;
    private GameManager game;
    private BreedManager breed;
    private CropManager crop;
    private BuyItemManager buy;

    /// <summary>
    /// Mirrors whether panelExit is shown. ShowPanelExit flips it, and NoSave and YesSave reset it
    /// to false.
    /// </summary>
    private bool isExit;

#endregion

    /// <summary>
    /// Cache the managers once here. SaveDataGame reads them, so calling SaveGame before Start has
    /// run would dereference null fields.
    /// </summary>
    void Start()
    {
        game = Singleton<GameManager>.Instance;
        breed = Singleton<BreedManager>.Instance;
        crop = Singleton<CropManager>.Instance;
        buy = Singleton<BuyItemManager>.Instance;
        isExit = false;
    }
    public void SaveGame()
    {
        SaveDataGame();
        SavePath();
        SaveBarn();
        SaveMachines();
        SaveObjectHavoc();
        SaveFuitTree();
        SaveCar();
        SaveTrangTri();

        // Keys are written synchronously above. The coroutine only delays the scene change back to
        // scene 0.
        StartCoroutine(ShareMoveScreen());

    }

	void Update () 
    {
        // GetKey is true on every frame the key is held. The activeSelf check stops the panel from
        // being toggled shut again on the next frame.
        if (Input.GetKey(KeyCode.Escape) && !panelExit.activeSelf)
        {
            ShowPanelExit();
        }
	}

    public void ShowPanelExit()
    {
        // The stack entry is pushed on every call, whether the panel is being opened or closed.
        Singleton<UiControl>.Instance.ShowIsStack("Exitgame");
        // Toggles rather than sets, so a second call while the panel is open hides it again.
        isExit = !isExit;
        panelExit.SetActive(isExit);
    }

    public void NoSave()
    {
        isExit = false;
        panelExit.SetActive(false);
    }

    public void YesSave()
    {
        isExit = false;
        panelExit.SetActive(false);
        SaveGame();
    }

    void SaveCar()
    {
        // Concatenating with an empty string stores the state's ToString text, for an enum its
        // member name, rather than a number.
        PlayerPrefs.SetString("Carstate", "" + car.gameObject.GetComponent<Car>().state);
        PlayerPrefs.SetInt("Cargold", car.GetComponent<Car>().goldVend);
        PlayerPrefs.SetInt("Carexperiece", car.GetComponent<Car>().experience);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Stores the scalar totals held by GameManager, BuyItemManager, BreedManager and CropManager,
    /// one flat key per value.
    /// </summary>
    void SaveDataGame()
    {
        PlayerPrefs.SetInt("Level", game.level);
        PlayerPrefs.SetInt("Gold", game.gold);
        PlayerPrefs.SetInt("Ruby", game.ruby);
        PlayerPrefs.SetInt("Experiecce", game.experience);
        PlayerPrefs.SetInt("Hasexperiece", game.hasExperienced);
        // Fixed count of 7: each of the six BuyItemManager arrays must have at least 7 elements,
        // or the indexer throws partway through and later keys stay unwritten. With i = 3 the keys
        // are "Mchuong3", "Manimal3" and so on.
        for (int i = 0; i < 7; i++)
        {
            PlayerPrefs.SetInt("Mchuong" + i, buy.arrayMaxShopChuong[i]);
            PlayerPrefs.SetInt("Manimal" + i, buy.arrayMaxShopAnimal[i]);
            PlayerPrefs.SetInt("Mmaymoc" + i, buy.arrayMaxShopMayMoc[i]);
            PlayerPrefs.SetInt("Nchuong" + i, buy.arrayNumberShopChuong[i]);
            PlayerPrefs.SetInt("Nanimal" + i, buy.arrayNumberShopAnimal[i]);
            PlayerPrefs.SetInt("Nmaymoc" + i, buy.arrayNumberShopMayMoc[i]);
            PlayerPrefs.Save();
        }
        PlayerPrefs.SetInt("suabo", breed.suabo);
        PlayerPrefs.SetInt("trungga", breed.trungga);
        PlayerPrefs.SetInt("thitlon", breed.thitlon);
        PlayerPrefs.SetInt("suade", breed.suade);
        PlayerPrefs.SetInt("thittho", breed.thittho);
        PlayerPrefs.SetInt("longcuu", breed.longcuu);
        PlayerPrefs.SetInt("taga", breed.taga);
        PlayerPrefs.SetInt("tabo", breed.tabo);
        PlayerPrefs.SetInt("talon", breed.talon);
        PlayerPrefs.SetInt("tade", breed.tade);
        PlayerPrefs.SetInt("tatho", breed.tatho);
        PlayerPrefs.SetInt("tacuu", breed.tacuu);
        PlayerPrefs.SetInt("taca", breed.taca);
        PlayerPrefs.SetInt("ca", breed.ca);
        PlayerPrefs.SetInt("molasses", breed.molasses);
        PlayerPrefs.SetInt("whitesugar", breed.whitesugar);
        PlayerPrefs.SetInt("brownsugar", breed.brownsugar);
        PlayerPrefs.SetInt("cream", breed.cream);
        PlayerPrefs.SetInt("cheese", breed.cheese);
        PlayerPrefs.SetInt("butter", breed.butter);
        PlayerPrefs.SetInt("bread", breed.bread);
        PlayerPrefs.SetInt("wafers", breed.wafers);
        PlayerPrefs.SetInt("biscuit", breed.biscuit);
        PlayerPrefs.SetInt("smacke", breed.smack);
        PlayerPrefs.SetInt("beanie", breed.beanie);
        PlayerPrefs.SetInt("sweater", breed.sweater);
        PlayerPrefs.SetInt("cake1", breed.cake1);
        PlayerPrefs.SetInt("cake2", breed.cake2);
        PlayerPrefs.SetInt("cake3", breed.cake3);
        PlayerPrefs.SetInt("popcorn1", breed.popcorn1);
        PlayerPrefs.SetInt("popcorn2", breed.popcorn2);
        PlayerPrefs.SetInt("cua", breed.cua);
        PlayerPrefs.SetInt("riu", breed.riu);
        PlayerPrefs.SetInt("phaonho", breed.phaonho);
        PlayerPrefs.SetInt("phaoto", breed.phaoto);
        PlayerPrefs.SetInt("xeng", breed.xeng);
        PlayerPrefs.SetInt("vandai", breed.vandai);
        PlayerPrefs.SetInt("bangkeo", breed.bangkeo);
        PlayerPrefs.SetInt("dinhoc", breed.dinhoc);
        PlayerPrefs.SetInt("totalstorage", breed.totalStorage);
        PlayerPrefs.SetInt("totalbreed", breed.totalBreed);
        // Stored as text, like the other state fields, so reading it back needs parsing from the
        // name rather than GetInt.
        PlayerPrefs.SetString("statebreed", "" + breed.stateStorage);
        PlayerPrefs.SetInt("luami", crop.numberLuaMi);
        PlayerPrefs.SetInt("carrot", crop.numberCaRot);
        PlayerPrefs.SetInt("ngo", crop.numberNgo);
        PlayerPrefs.SetInt("mia", crop.numberMia);
        PlayerPrefs.SetInt("dautuong", crop.numberDauTuong);
        PlayerPrefs.SetInt("oaihuong", crop.numberOaiHuong);
        PlayerPrefs.SetInt("tao", crop.numberTao);
        PlayerPrefs.SetInt("anhdao", crop.numberAnhDao);
        PlayerPrefs.SetInt("cacao", crop.numberCaCao);
        PlayerPrefs.SetInt("caphe", crop.numberCaPhe);
        PlayerPrefs.SetInt("phucbon", crop.numberPhucBon);
        PlayerPrefs.SetInt("mamxoi", crop.numberManXoi);
        PlayerPrefs.SetInt("bulong", crop.numberBulong);
        PlayerPrefs.SetInt("nail", crop.numberNail);
        PlayerPrefs.SetInt("smallwooden", crop.numberSmallWooden);
        PlayerPrefs.SetInt("storage", crop.numberStoreFood);
        PlayerPrefs.SetString("statestorage", "" + crop.stateStoreFood);
        PlayerPrefs.SetInt("totalfood", crop.totalFood);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Writes position, visibility and Dat states for each plot, then the planted crop's name and
    /// start time.
    /// </summary>
    void SavePath()
    {
        for (int i = 0; i < path.transform.childCount; i++)
        {
            PlayerPrefs.SetFloat("Patch" + i + "posx", path.transform.GetChild(i).transform.localPosition.x);
            PlayerPrefs.SetFloat("Patch" + i + "posy", path.transform.GetChild(i).transform.localPosition.y);
            // Booleans concatenated with "" become "True" or "False".
            PlayerPrefs.SetString("Patch" + i + "enable", "" + path.transform.GetChild(i).gameObject.activeSelf);
            PlayerPrefs.SetString("Patch" + i + "state", "" + path.transform.GetChild(i).gameObject.GetComponent<Dat>().state);
            PlayerPrefs.SetString("Patch" + i + "stateplant", "" + path.transform.GetChild(i).gameObject.GetComponent<Dat>().statePlant);
            
            // Scans every grandchild. All active ones write to the same two keys, so when several
            // are active the last in hierarchy order is what remains. When none is active, both
            // keys keep whatever an earlier save left there.
            foreach (Transform t in path.transform.GetChild(i).transform)
            {
                if (t != null && t.gameObject.activeSelf)
                {
                    PlayerPrefs.SetString("Patch" + i + "namechild", t.name);
                    PlayerPrefs.SetString("Patch" + i + "timestart", "" + t.transform.GetComponent<FoodPlant>().timeStart);
                }
            }
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Always writes the enable flag, but position, barn state and animals only for active barns.
    /// An inactive barn's other keys keep their earlier values.
    /// </summary>
    void SaveBarn()
    {
            for (int i = 0; i < barn.transform.childCount; i++)
            {
                var barnfor = barn.transform.GetChild(i).gameObject;
                PlayerPrefs.SetString("Barn" + i + "enable", "" + barnfor.gameObject.activeSelf);
                if (barnfor.gameObject.activeSelf)
                {
                    PlayerPrefs.SetFloat("Barn" + i + "posx", barnfor.gameObject.transform.localPosition.x);
                    PlayerPrefs.SetFloat("Barn" + i + "posy", barnfor.gameObject.transform.localPosition.y);
                    PlayerPrefs.SetString("Barn" + i + "state", "" + barnfor.transform.GetComponent<Barns>().isState);
                    // Stops at childCount - 1, so the barn's last child is never saved as an
                    // animal. The remaining children must each carry an Animals component when
                    // active.
                    for (int a = 0; a < barnfor.transform.childCount - 1; a++)
                    {
                        var barnAn = barnfor.transform.GetChild(a).gameObject;
                        // Barn and animal indices are joined with no separator: barn 2, slot 0
                        // gives "Animal20enable".
                        PlayerPrefs.SetString("Animal" + i + a + "enable", "" + barnAn.gameObject.activeSelf);
                        if (barnAn.gameObject.activeSelf)
                        {
                            PlayerPrefs.SetString("Animal" + i + a + "enumstate", "" + barnAn.GetComponent<Animals>().stateEnum);
                            PlayerPrefs.SetString("Animal" + i + a + "timestart", "" + barnAn.GetComponent<Animals>().timeStart);
                            PlayerPrefs.SetInt("Animal" + i + a + "totaltime", barnAn.GetComponent<Animals>().totalTime);
                            // PlayerPrefs.Save inside the loops flushes to storage repeatedly. The
                            // final Save at the end of each method is what matters for the data
                            // being on disk.
                            PlayerPrefs.Save();
                        }
                    }
                    PlayerPrefs.Save();
                }
            }
    }

    /// <summary>
    /// Unlike barns, enable and position are written for every machine. Only the processing details
    /// are limited to active machines.
    /// </summary>
    void SaveMachines()
    {
        for (int i = 0; i < machines.transform.childCount; i++)
        {
            var mac = machines.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("Machines" + i + "enable", "" + mac.gameObject.activeSelf);
            PlayerPrefs.SetFloat("Machines" + i + "posx", mac.transform.localPosition.x);
            PlayerPrefs.SetFloat("Machines" + i + "posy", mac.transform.localPosition.y);
            if (mac.gameObject.activeSelf)
            {
                var machR = mac.GetComponent<Machines>();
                PlayerPrefs.SetInt("Machines" + i + "numberstart", machR.numberOStart);
                PlayerPrefs.SetString("Machines" + i + "state", "" + machR.isState);
                PlayerPrefs.SetString("Machines" + i + "timestart", "" + machR.timeStart);
                PlayerPrefs.SetInt("Machines" + i + "process", machR.prossed);
                PlayerPrefs.SetInt("Machines" + i + "count", machR.count);
                // Five queue slots per machine: processFodd, timeFood and completedFood must each
                // hold at least 5 entries. Key "Machines" + i + j with i = 1, j = 4 reads
                // "Machines14processFodd".
                for (int j = 0; j < 5; j++)
                {
                    PlayerPrefs.SetString("Machines" + i + j + "processFodd", machR.processFodd[j]);
                    PlayerPrefs.SetInt("Machines" + i + j + "timeFood", machR.timeFood[j]);
                    PlayerPrefs.SetString("Machines" + i + j + "completeFood", machR.completedFood[j]);
                    PlayerPrefs.Save();
                }
                PlayerPrefs.Save();
            }
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Obstacles keep only their visibility. Their positions are taken as fixed in the scene.
    /// </summary>
    void SaveObjectHavoc()
    {
        for (int i = 0; i < objecthavoc.transform.childCount; i++)
        {
            var objh = objecthavoc.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("Objecthavoc" + i, "" + objh.gameObject.activeSelf);
            PlayerPrefs.Save();
        }
    }

    void SaveFuitTree()
    {
        for (int i = 0; i < fruittree.transform.childCount; i++)
        {
            var frut = fruittree.transform.GetChild(i).gameObject;
            PlayerPrefs.SetString("Fruittree" + i + "enable", "" + frut.gameObject.activeSelf);
            PlayerPrefs.SetFloat("Fruittree" + i + "posx", frut.transform.localPosition.x);
            PlayerPrefs.SetFloat("Fruittree" + i + "posy", frut.transform.localPosition.y);
            if (frut.gameObject.activeSelf)
            {
                // Only active trees need a start time. An inactive tree's earlier timestart key is
                // left in place.
                PlayerPrefs.SetString("Fruittree" + i + "timestart", "" + frut.GetComponent<FruitTrees>().timeStart);
                PlayerPrefs.Save();
            }
            PlayerPrefs.Save();
        }
    }

    void SaveTrangTri()
    {
        for (int i = 0; i < trangtri.transform.childCount; i++)
        {
            var tt = trangtri.transform.GetChild(i).gameObject;
            // The enable flag uses the bare "TrangTri" + i key with no suffix, unlike the other
            // roots' "enable" suffix.
            PlayerPrefs.SetString("TrangTri" + i, "" + tt.gameObject.activeSelf);
            PlayerPrefs.SetFloat("TrangTri" + i + "posx", tt.transform.localPosition.x);
            PlayerPrefs.SetFloat("TrangTri" + i + "posy", tt.transform.localPosition.y);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the coroutine never resumes
    /// and the scene is not reloaded.
    /// </summary>
    IEnumerator ShareMoveScreen()
    {
        yield return new WaitForSeconds(1.5f);
        // Loads the scene at build index 0.
        Application.LoadLevel(0);

    }
}
