/*
 * Restores a saved farm from PlayerPrefs when the scene starts. Stock counters are copied into the
 * GameManager, BreedManager, CropManager and BuyItemManager singletons. Then the children of each
 * assigned parent object are shown or hidden, moved and given their saved timers. Start drives the
 * whole sequence: the car loads from level 2 on, and everything else loads only when the level is
 * at least 1 and a Gold key exists, so a fresh install keeps the scene as authored. Each loader
 * pairs the i-th child of its parent with keys built from a prefix plus i, so the saved data and
 * the hierarchy order must agree.
 */
using System;
using UnityEngine;

public class Load : MonoBehaviour {
    /// <summary>
    /// Parent objects whose direct children the loaders below walk by index. car must carry a Car
    /// component.
    /// </summary>
    public GameObject path, barn, machines, fruittree, trangtri, objecthavoc,car;
    GameManager game;
    BreedManager breed;
    CropManager crop;
    BuyItemManager buy;
    /// <summary>
    /// The manager singletons are fetched first because LoadDataGame writes through them.
    /// </summary>
    public void Start()
    {

        game = GameManager.Instance;
        breed = BreedManager.Instance;
        crop = CropManager.Instance;
        buy = BuyItemManager.Instance;

        // GetInt returns 0 for a missing key, so a save with no Level key skips both branches.
        if(PlayerPrefs.GetInt("Level") >= 2)
        {
            LoadCar();
        }
        if (PlayerPrefs.GetInt("Level") >= 1 &&PlayerPrefs.HasKey("Gold"))
        {
            // Stock values load before the objects that use them and before the daily reward adds to them.
            LoadDataGame();
            // TimeBegin must hold text that DateTime.Parse accepts. It is written below from
            // DateTime.Now in the current culture's format, and it is parsed back with that same
            // culture.
            DateTime dateTimeStart = DateTime.Parse(PlayerPrefs.GetString("TimeBegin"));
            DateTime now = DateTime.Now;
            long startBinary = Convert.ToInt64(dateTimeStart.ToBinary().ToString());
            DateTime dateTimeStart1 = DateTime.FromBinary(startBinary);
            TimeSpan time = now.Subtract(dateTimeStart1);
            // Counts whole elapsed seconds and drops milliseconds. For example, 1 day 2 h 3 min 4
            // s gives 86400 + 7200 + 180 + 4 = 93784, which passes the 86400 check below.
            int timeCount = time.Days * 24 * 3600 + time.Hours * 3600 + time.Minutes * 60 + time.Seconds;
            if(timeCount >= 24*3600)
            {
                // The clock restarts at the moment of claiming, so the next reward needs another
                // full 24 hours from now, not from the previous TimeBegin.
                PlayerPrefs.SetString("TimeBegin",""+DateTime.Now);
                PlayerPrefs.Save();
                RewardManager.Instance.ShowReward("1000: gold", "10: Ruby", "", "", "");
                game.gold += 1000;
                game.ruby += 10;
            }
            // Scene objects are restored after the stock values. Each loader reads only its own
            // key prefix and touches only the children of its own parent.
            LoadPath();
            LoadBarn();
            LoadMachines();
            LoadObjectHavoc();
            LoadFruittree();
            LoadTrangTri();
        }
        
    }

    /// <summary>
    /// Copies counters one to one from PlayerPrefs keys into manager fields, and missing int keys
    /// read as 0. The key spellings, such as Experiecce, smacke, mamxoi, and storage for
    /// numberStoreFood, are what get looked up, so values only come back under exactly these names.
    /// </summary>
    void LoadDataGame()
    {
        game.level = PlayerPrefs.GetInt("Level");
        game.gold = PlayerPrefs.GetInt("Gold");
        game.ruby = PlayerPrefs.GetInt("Ruby");
        game.experience = PlayerPrefs.GetInt("Experiecce");
        game.hasExperienced = PlayerPrefs.GetInt("Hasexperiece");


        // Reads seven shop slots per category. Each of the six arrays needs at least 7 elements,
        // or the loop throws IndexOutOfRangeException.
        for (int i = 0; i < 7; i++)
        {
            buy.arrayMaxShopChuong[i] = PlayerPrefs.GetInt("Mchuong" + i);
            buy.arrayMaxShopAnimal[i] = PlayerPrefs.GetInt("Manimal" + i);
            buy.arrayMaxShopMayMoc[i] = PlayerPrefs.GetInt("Mmaymoc" + i);
            buy.arrayNumberShopChuong[i] = PlayerPrefs.GetInt("Nchuong" + i);
            buy.arrayNumberShopAnimal[i] = PlayerPrefs.GetInt("Nanimal" + i);
            buy.arrayNumberShopMayMoc[i] = PlayerPrefs.GetInt("Nmaymoc" + i);
        }
        breed.suabo = PlayerPrefs.GetInt("suabo");
        breed.trungga = PlayerPrefs.GetInt("trungga");
        breed.thitlon = PlayerPrefs.GetInt("thitlon");
        breed.suade = PlayerPrefs.GetInt("suade");
        breed.thittho = PlayerPrefs.GetInt("thittho");
        breed.longcuu = PlayerPrefs.GetInt("longcuu");
        breed.taga = PlayerPrefs.GetInt("taga");
        breed.tabo = PlayerPrefs.GetInt("tabo");
        breed.talon = PlayerPrefs.GetInt("talon");
        breed.tade = PlayerPrefs.GetInt("tade");
        breed.tatho = PlayerPrefs.GetInt("tatho");
        breed.tacuu = PlayerPrefs.GetInt("tacuu");
        breed.taca = PlayerPrefs.GetInt("taca");
        breed.ca = PlayerPrefs.GetInt("ca");
        breed.molasses= PlayerPrefs.GetInt("molasses");
        breed.whitesugar = PlayerPrefs.GetInt("whitesugar");
        breed.brownsugar = PlayerPrefs.GetInt("brownsugar");
        breed.cream = PlayerPrefs.GetInt("cream");
        breed.cheese = PlayerPrefs.GetInt("cheese");
        breed.butter = PlayerPrefs.GetInt("butter");
        breed.bread = PlayerPrefs.GetInt("bread");
        breed.wafers = PlayerPrefs.GetInt("wafers");
        breed.biscuit = PlayerPrefs.GetInt("biscuit");
        breed.smack = PlayerPrefs.GetInt("smacke");
        breed.beanie = PlayerPrefs.GetInt("beanie");
        breed.sweater = PlayerPrefs.GetInt("sweater");
        breed.cake1 = PlayerPrefs.GetInt("cake1");
        breed.cake2 = PlayerPrefs.GetInt("cake2");
        breed.cake3 = PlayerPrefs.GetInt("cake3");
        breed.popcorn1 = PlayerPrefs.GetInt("popcorn1");
        breed.popcorn2 = PlayerPrefs.GetInt("popcorn2");
        breed.cua = PlayerPrefs.GetInt("cua");
        breed.riu = PlayerPrefs.GetInt("riu");
        breed.phaonho = PlayerPrefs.GetInt("phaonho");
        breed.phaoto = PlayerPrefs.GetInt("phaoto");
        breed.xeng = PlayerPrefs.GetInt("xeng");
        breed.vandai = PlayerPrefs.GetInt("vandai");
        breed.bangkeo = PlayerPrefs.GetInt("bangkeo");
        breed.dinhoc = PlayerPrefs.GetInt("dinhoc");
        breed.totalStorage = PlayerPrefs.GetInt("totalstorage");
        breed.totalBreed = PlayerPrefs.GetInt("totalbreed");
        // statebreed and statestorage are stored as strings, so they must hold text bool.Parse
        // accepts, such as True or False. GetString returns an empty string for a missing key, and
        // bool.Parse throws on that.
        breed.stateStorage = bool.Parse(PlayerPrefs.GetString("statebreed"));

        crop.numberLuaMi = PlayerPrefs.GetInt("luami");
        crop.numberCaRot = PlayerPrefs.GetInt("carrot");
        crop.numberNgo = PlayerPrefs.GetInt("ngo");
        crop.numberMia = PlayerPrefs.GetInt("mia");
        crop.numberDauTuong  = PlayerPrefs.GetInt("dautuong");
        crop.numberOaiHuong = PlayerPrefs.GetInt("oaihuong");
        crop.numberTao = PlayerPrefs.GetInt("tao");
        crop.numberAnhDao = PlayerPrefs.GetInt("anhdao");
        crop.numberCaCao = PlayerPrefs.GetInt("cacao");
        crop.numberCaPhe = PlayerPrefs.GetInt("caphe");
        crop.numberPhucBon = PlayerPrefs.GetInt("phucbon");
        crop.numberManXoi = PlayerPrefs.GetInt("mamxoi");
        crop.numberBulong = PlayerPrefs.GetInt("bulong");
        crop.numberNail = PlayerPrefs.GetInt("nail");
        crop.numberSmallWooden = PlayerPrefs.GetInt("smallwooden");
        crop.numberStoreFood = PlayerPrefs.GetInt("storage");
        crop.stateStoreFood = bool.Parse(PlayerPrefs.GetString("statestorage"));
        crop.totalFood = PlayerPrefs.GetInt("totalfood");
    }

    /// <summary>
    /// Writes state, goldVend and experience into the Car component first, and only then calls its
    /// LoadCar, so that method sees the restored values.
    /// </summary>
    void LoadCar()
    {
        car.GetComponent<Car>().state = bool.Parse(PlayerPrefs.GetString("Carstate"));
        car.GetComponent<Car>().goldVend = PlayerPrefs.GetInt("Cargold");
        car.GetComponent<Car>().experience = PlayerPrefs.GetInt("Carexperiece");
        car.GetComponent<Car>().LoadCar();
    }
    /// <summary>
    /// For each plot child i, Patch{i}enable decides visibility. A shown plot with state set gets
    /// its crop child, named by Patch{i}namechild, activated, timed and linked into its Dat
    /// component.
    /// </summary>
    void LoadPath()
    {
        for (int i = 0; i < path.transform.childCount; i++)
        {
           
            // The position is applied even to disabled plots. z is 0 because the two-argument
            // Vector3 constructor is used.
            path.gameObject.transform.GetChild(i).localPosition = new Vector3(PlayerPrefs.GetFloat("Patch" + i + "posx"), PlayerPrefs.GetFloat("Patch" + i + "posy", 0));
            path.gameObject.transform.GetChild(i).gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("Patch" + i + "enable")));
            if (bool.Parse(PlayerPrefs.GetString("Patch" + i + "enable")))
            {
                path.transform.GetChild(i).GetComponent<Dat>().state = bool.Parse(PlayerPrefs.GetString("Patch" + i + "state"));
                path.transform.GetChild(i).GetComponent<Dat>().statePlant = bool.Parse(PlayerPrefs.GetString("Patch" + i + "stateplant"));
                // FindChild searches direct children by the saved name. The name must exist under
                // the plot; otherwise the lookup yields null and .gameObject throws.
                if (bool.Parse(PlayerPrefs.GetString("Patch" + i + "state")))
                {
                    GameObject go = path.transform.GetChild(i).FindChild(PlayerPrefs.GetString("Patch" + i + "namechild")).gameObject;
                    go.SetActive(true);
                    go.GetComponent<FoodPlant>().timeStart = DateTime.Parse(PlayerPrefs.GetString("Patch" + i + "timestart"));
                    // Both the crop object and its FoodPlant are cached on Dat, so the plot can
                    // reach its growing crop.
                    path.transform.GetChild(i).gameObject.GetComponent<Dat>().go = go.gameObject;
                    path.transform.GetChild(i).gameObject.GetComponent<Dat>().foodplant = go.gameObject.GetComponent<FoodPlant>();
                }
            }
        }
    }

    /// <summary>
    /// For each enabled barn, the position and isState come from Barn{i} keys, then its animals
    /// come from Animal{i}{k} keys. The two indices join with no separator, so barn 0, animal 3
    /// reads Animal03enable.
    /// </summary>
    void LoadBarn()
    {
        for (int i = 0; i < barn.transform.childCount; i++)
        {
            GameObject go = barn.transform.GetChild(i).gameObject;
            go.gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("Barn" + i + "enable")));
            if (bool.Parse(PlayerPrefs.GetString("Barn" + i + "enable")))
            {
                float x = PlayerPrefs.GetFloat("Barn" + i + "posx");
                float y = PlayerPrefs.GetFloat("Barn" + i + "posy");
                go.transform.localPosition = new Vector3(x, y, 0);
                go.GetComponent<Barns>().isState = bool.Parse(PlayerPrefs.GetString("Barn" + i + "state"));
                // The last child of each barn is left out of the animal loop, so it is never
                // toggled or restored here.
                for (int k = 0; k < go.transform.childCount - 1; k++)
                {
                    GameObject gos = go.transform.GetChild(k).gameObject;
                    gos.gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("Animal" + i + k + "enable")));
                    if (bool.Parse(PlayerPrefs.GetString("Animal" + i + k + "enable")))
                    {
                        gos.GetComponent<Animals>().stateEnum = PlayerPrefs.GetString("Animal" + i + k + "enumstate");
                        gos.GetComponent<Animals>().timeStart = DateTime.Parse(PlayerPrefs.GetString("Animal" + i + k + "timestart"));
                        gos.GetComponent<Animals>().totalTime = PlayerPrefs.GetInt("Animal" + i + k + "totaltime");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike LoadBarn, this applies the saved position to every machine, enabled or not.
    /// </summary>
    void LoadMachines()
    {
        for (int i = 0; i < machines.transform.childCount; i++)
        {
            GameObject go = machines.transform.GetChild(i).gameObject;
            go.gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("Machines" + i + "enable")));
            float x = PlayerPrefs.GetFloat("Machines" + i + "posx");
            float y = PlayerPrefs.GetFloat("Machines" + i + "posy");
            go.transform.localPosition = new Vector3(x, y);
            if (bool.Parse(PlayerPrefs.GetString("Machines" + i + "enable")))
            {
                Machines myMachine = go.GetComponent<Machines>();
                // Fresh five-slot arrays replace whatever the component held. The k loop fills all
                // five from Machines{i}{k} keys before LoadStart runs, so LoadStart sees a
                // complete queue. For example, machine 2, slot 4 reads Machines24timeFood.
                myMachine.processFodd = new string[5];
                myMachine.timeFood = new int[5];
                myMachine.completedFood = new string[5];
                myMachine.numberOStart = PlayerPrefs.GetInt("Machines" + i + "numberstart");
                myMachine.isState = bool.Parse(PlayerPrefs.GetString("Machines" + i + "state"));
                myMachine.timeStart = DateTime.Parse(PlayerPrefs.GetString("Machines" + i + "timestart"));
                myMachine.prossed = PlayerPrefs.GetInt("Machines" + i + "process");
                myMachine.count = PlayerPrefs.GetInt("Machines" + i + "count");
                for (int k = 0; k < 5; k++)
                {
                    myMachine.processFodd[k] = PlayerPrefs.GetString("Machines" + i + k + "processFodd");
                    myMachine.timeFood[k] = PlayerPrefs.GetInt("Machines" + i + k + "timeFood");
                    myMachine.completedFood[k] = PlayerPrefs.GetString("Machines" + i + k + "completeFood");
                }
                myMachine.LoadStart();
            }
        }
    }

    /// <summary>
    /// Obstacles restore only their visibility from Objecthavoc{i}; no position is read for them.
    /// </summary>
    void LoadObjectHavoc()
    {
        for (int i = 0; i < objecthavoc.transform.childCount; i++)
        {
            GameObject go = objecthavoc.transform.GetChild(i).gameObject;
            go.gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("Objecthavoc" + i)));
        }
    }

    /// <summary>
    /// isStart and timeStart are set only for enabled trees; disabled ones keep their scene values.
    /// </summary>
    void LoadFruittree()
    {
        for (int i = 0; i < fruittree.transform.childCount; i++)
        {
            GameObject go = fruittree.transform.GetChild(i).gameObject;
            bool sates = bool.Parse(PlayerPrefs.GetString("Fruittree" + i + "enable"));
            go.gameObject.SetActive(sates);
            float x = PlayerPrefs.GetFloat("Fruittree" + i + "posx");
            float y = PlayerPrefs.GetFloat("Fruittree" + i + "posy");
            go.transform.localPosition = new Vector3(x, y, 0);

            if (sates)
            {
                go.GetComponent<FruitTrees>().isStart = sates;
                go.GetComponent<FruitTrees>().timeStart = DateTime.Parse(PlayerPrefs.GetString("Fruittree" + i + "timestart"));
            }
        }
    }
    /// <summary>
    /// Decorations restore visibility and position. The bare key TrangTri{i} holds the visibility
    /// flag.
    /// </summary>
    void LoadTrangTri()
    {
        for (int i = 0; i < trangtri.transform.childCount; i++)
        {
            GameObject go = trangtri.transform.GetChild(i).gameObject;
            go.gameObject.SetActive(bool.Parse(PlayerPrefs.GetString("TrangTri" + i)));

            float x = PlayerPrefs.GetFloat("TrangTri" + i + "posx");
            float y = PlayerPrefs.GetFloat("TrangTri" + i + "posy");
            go.gameObject.transform.localPosition = new Vector3(x, y, 0);
        }
    }
}
