/*
 * Saves the farm's state into XML files. Each save loads the existing file, clears its root
 * element, rebuilds the children from live game data and writes the document back. SaveScene
 * writes the counters held by the game, shop, breed and crop managers, which Start caches, into
 * DataGame.xml under the streaming assets folder. The private save methods each walk the direct
 * children of one scene container and write one element per child, in hierarchy order, to a file
 * under the data or Resources folder. They write only when that file already exists. test and
 * readFile fetch a text file through a URL inside a coroutine and leave its text in result.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using System.IO;
using UnityEngine.UI;
using System.Linq;
using AudioToolkit;
using System;

/// <summary>
/// The public GameObject fields are scene containers that this class only reads. Each save method
/// walks the direct children of one of them, so adding, removing or reordering children changes
/// which element in a file describes which object.
/// </summary>
public class SaveGame : Singleton<SaveGame>
{
    /// <summary>
    /// Receives the text downloaded by readFile. It stays empty until the first request completes.
    /// </summary>
    public string result = string.Empty;
    /// <summary>
    /// objecHavoc, machines, fruittree, barn, trangtri and path are read by SaveObjectHavoc,
    /// SaveMayMoc, SaveFruitTree, SaveChuong, SaveTrangTri and SavePath respectively.
    /// </summary>
    public GameObject objecHavoc, machines, fruittree, barn, trangtri, path;
    /// <summary>
    /// Sibling index of the machine being written. SaveMayMoc resets it to -1 and advances it once
    /// for every child, active or not.
    /// </summary>
    int count;
    /// <summary>
    /// Index of the current barn among all children of the barn container. SaveChuong resets it to
    /// -1 at the start of each call.
    /// </summary>
    private int count1;
    /// <summary>
    /// Index of the current child within one barn. It restarts at -1 for each barn, so it never
    /// carries over between barns.
    /// </summary>
    private int count2;
    /// <summary>
    /// The four manager references are cached by Start. SaveDateGame reads every value it writes
    /// through them.
    /// </summary>
    private BreedManager breed;
    private CropManager crop;
    private GameManager game;
    private BuyItemManager buy;
    /// <summary>
    /// test sets this to a jar URL and SaveDateGame sets it to the DataGame.xml path, and readFile
    /// acts on whichever was set last. The other save methods declare local variables of the same
    /// name, so they leave this field untouched.
    /// </summary>
    public string filePath;
    public SaveGame()
    {
    }
    /// <summary>
    /// Until this runs, breed, crop, game and buy are null, and SaveScene would throw
    /// NullReferenceException on its first manager read.
    /// </summary>
    void Start()
    {
        breed = BreedManager.Instance;
        crop = CropManager.Instance;
        game = GameManager.Instance;
        buy = BuyItemManager.Instance;
       

    }
    /// <summary>
    /// Writes only the manager counters to DataGame.xml. The container layouts are written by the
    /// private methods further down, which this method does not call.
    /// </summary>
    public void SaveScene()
    {
        SaveDateGame();
    }
    public string test(string name)
    {
        filePath = "jar:file://" + Application.dataPath + "!/assets/" + name;
        StartCoroutine(readFile());
        return result;
    }
    /// <summary>
    /// Picks its branch from the form of filePath: a string containing a scheme separator is
    /// downloaded, and anything else is treated as a local file path and written to.
    /// </summary>
    IEnumerator readFile() 
    {
        // A path built by test always contains "://", so calls made through test always take the
        // download branch.
        if (filePath.Contains("://")) 
        {
            // Yielding the WWW object suspends the coroutine until the request is done, so text is
            // read only after the download has ended.
            WWW www = new WWW(filePath);
            yield return www;
            result = www.text;
        }
        else {
            // File.WriteAllText creates the file or replaces its whole content with the text of
            // this newly constructed TextAsset.
            TextAsset tex = new TextAsset();
            string bytes = tex.text;
            File.WriteAllText(filePath, bytes); 
        
        }
       
    }
    /// <summary>
    /// Rebuilds DataGame.xml on every call; only the root element kept from the file on disk
    /// survives. Element names are written exactly as spelled here, so a reader must use the same
    /// names. Every value is stored as text through string concatenation.
    /// </summary>
    void SaveDateGame()
    {
        // The same file that LoadGame.test reads at start.
        filePath = Application.streamingAssetsPath + "/DataGame.xml";
        XmlDocument xmldoc = new XmlDocument();
        // With no resolver, Load does not fetch external DTDs or entities that the file refers to.
        xmldoc.XmlResolver = null;
        // Load needs the file to exist and parse. If it throws, the method stops before anything
        // is cleared, and the file on disk keeps its old content.
        xmldoc.Load(filePath);
        XmlElement root = xmldoc.DocumentElement; 
        
        // RemoveAll drops the root's attributes and all of its child nodes. Every element below is
        // therefore appended to an empty root, and no value from a previous save survives.
        root.RemoveAll();

        XmlElement level = xmldoc.CreateElement("level");
        root.AppendChild(level);
        // Concatenating with string.Empty calls ToString on the value, so a level of 12 becomes
        // <level>12</level>. Every value in this method is converted the same way.
        level.InnerText = string.Empty + game.level;

        XmlElement gold = xmldoc.CreateElement("gold");
        root.AppendChild(gold);
        gold.InnerText = string.Empty + game.gold;


        // The ruby count is stored under the element name rubu.
        XmlElement rubu = xmldoc.CreateElement("rubu");
        root.AppendChild(rubu);
        rubu.InnerText = string.Empty + game.ruby;

        // The element names are experiece here and hasexperiece next; a reader has to look them up
        // with exactly these spellings.
        XmlElement experience = xmldoc.CreateElement("experiece");
        root.AppendChild(experience);
        experience.InnerText = string.Empty + game.experience;


        XmlElement hasexper = xmldoc.CreateElement("hasexperiece");
        root.AppendChild(hasexper);
        hasexper.InnerText = string.Empty + game.hasExperienced;

        // Mchuong, Manimal and Mmaymoc each hold seven children, E1 to E7, taken from indexes 0 to
        // 6 of the matching arrayMaxShop array, so En always holds index n-1. Each array needs at
        // least seven entries or the indexing throws IndexOutOfRangeException, and entries past
        // index 6 are not written.
        XmlElement eChuongMuaSale = xmldoc.CreateElement("Mchuong");

        root.AppendChild(eChuongMuaSale);
        XmlElement eChuong1 = xmldoc.CreateElement("E1");

        eChuongMuaSale.AppendChild(eChuong1);
        eChuong1.InnerText = string.Empty + buy.arrayMaxShopChuong[0];

        XmlElement eChuong2 = xmldoc.CreateElement("E2");

        eChuongMuaSale.AppendChild(eChuong2);
        eChuong2.InnerText = string.Empty + buy.arrayMaxShopChuong[1];

        XmlElement eChuong3 = xmldoc.CreateElement("E3");

        eChuongMuaSale.AppendChild(eChuong3);
        eChuong3.InnerText = string.Empty + buy.arrayMaxShopChuong[2];

        XmlElement eChuong4 = xmldoc.CreateElement("E4");

        eChuongMuaSale.AppendChild(eChuong4);
        eChuong4.InnerText = string.Empty + buy.arrayMaxShopChuong[3];

        XmlElement eChuong5 = xmldoc.CreateElement("E5");

        eChuongMuaSale.AppendChild(eChuong5);
        eChuong5.InnerText = string.Empty + buy.arrayMaxShopChuong[4];

        XmlElement eChuong6 = xmldoc.CreateElement("E6");

        eChuongMuaSale.AppendChild(eChuong6);
        eChuong6.InnerText = string.Empty + buy.arrayMaxShopChuong[5];

        XmlElement eChuong7 = xmldoc.CreateElement("E7");

        eChuongMuaSale.AppendChild(eChuong7);
        eChuong7.InnerText = string.Empty + buy.arrayMaxShopChuong[6];

        // Same seven-slot layout, filled from arrayMaxShopAnimal.
        XmlElement eAnimalMuaSale = xmldoc.CreateElement("Manimal");

        root.AppendChild(eAnimalMuaSale);
        XmlElement eAnimal1 = xmldoc.CreateElement("E1");

        eAnimalMuaSale.AppendChild(eAnimal1);
        eAnimal1.InnerText = string.Empty + buy.arrayMaxShopAnimal[0];

        XmlElement eAnimal2 = xmldoc.CreateElement("E2");

        eAnimalMuaSale.AppendChild(eAnimal2);
        eAnimal2.InnerText = string.Empty + buy.arrayMaxShopAnimal[1];

        XmlElement eAnimal3 = xmldoc.CreateElement("E3");

        eAnimalMuaSale.AppendChild(eAnimal3);
        eAnimal3.InnerText = string.Empty + buy.arrayMaxShopAnimal[2];

        XmlElement eAnimal4 = xmldoc.CreateElement("E4");

        eAnimalMuaSale.AppendChild(eAnimal4);
        eAnimal4.InnerText = string.Empty + buy.arrayMaxShopAnimal[3];

        XmlElement eAnimal5 = xmldoc.CreateElement("E5");

        eAnimalMuaSale.AppendChild(eAnimal5);
        eAnimal5.InnerText = string.Empty + buy.arrayMaxShopAnimal[4];

        XmlElement eAnimal6 = xmldoc.CreateElement("E6");

        eAnimalMuaSale.AppendChild(eAnimal6);
        eAnimal6.InnerText = string.Empty + buy.arrayMaxShopAnimal[5];

        XmlElement eAnimal7 = xmldoc.CreateElement("E7");

        eAnimalMuaSale.AppendChild(eAnimal7);
        eAnimal7.InnerText = string.Empty + buy.arrayMaxShopAnimal[6];

        // Same seven-slot layout, filled from arrayMaxShopMayMoc.
        XmlElement eMayMocMuaSale = xmldoc.CreateElement("Mmaymoc");

        root.AppendChild(eMayMocMuaSale);
        XmlElement eMayMoc1 = xmldoc.CreateElement("E1");

        eMayMocMuaSale.AppendChild(eMayMoc1);
        eMayMoc1.InnerText = string.Empty + buy.arrayMaxShopMayMoc[0];

        XmlElement eMayMoc2 = xmldoc.CreateElement("E2");

        eMayMocMuaSale.AppendChild(eMayMoc2);
        eMayMoc2.InnerText = string.Empty + buy.arrayMaxShopMayMoc[1];

        XmlElement eMayMoc3 = xmldoc.CreateElement("E3");

        eMayMocMuaSale.AppendChild(eMayMoc3);
        eMayMoc3.InnerText = string.Empty + buy.arrayMaxShopMayMoc[2];

        XmlElement eMayMoc4 = xmldoc.CreateElement("E4");

        eMayMocMuaSale.AppendChild(eMayMoc4);
        eMayMoc4.InnerText = string.Empty + buy.arrayMaxShopMayMoc[3];

        XmlElement eMayMoc5 = xmldoc.CreateElement("E5");

        eMayMocMuaSale.AppendChild(eMayMoc5);
        eMayMoc5.InnerText = string.Empty + buy.arrayMaxShopMayMoc[4];

        XmlElement eMayMoc6 = xmldoc.CreateElement("E6");

        eMayMocMuaSale.AppendChild(eMayMoc6);
        eMayMoc6.InnerText = string.Empty + buy.arrayMaxShopMayMoc[5];

        XmlElement eMayMoc7 = xmldoc.CreateElement("E7");

        eMayMocMuaSale.AppendChild(eMayMoc7);
        eMayMoc7.InnerText = string.Empty + buy.arrayMaxShopMayMoc[6];

        // Nchuong, Nanimal and Nmaymoc repeat the E1 to E7 layout with the arrayNumberShop arrays.
        // The file therefore holds two seven-value groups per category: one from the Max arrays
        // and one from the Number arrays, with the same child names E1 to E7 in both.
        XmlElement eChuongMua = xmldoc.CreateElement("Nchuong");

        root.AppendChild(eChuongMua);
        XmlElement eChuongg1 = xmldoc.CreateElement("E1");

        eChuongMua.AppendChild(eChuongg1);
        eChuongg1.InnerText = string.Empty + buy.arrayNumberShopChuong[0];

        XmlElement eChuongg2 = xmldoc.CreateElement("E2");

        eChuongMua.AppendChild(eChuongg2);
        eChuongg2.InnerText = string.Empty + buy.arrayNumberShopChuong[1];

        XmlElement eChuongg3 = xmldoc.CreateElement("E3");

        eChuongMua.AppendChild(eChuongg3);
        eChuongg3.InnerText = string.Empty + buy.arrayNumberShopChuong[2];

        XmlElement eChuongg4 = xmldoc.CreateElement("E4");

        eChuongMua.AppendChild(eChuongg4);
        eChuongg4.InnerText = string.Empty + buy.arrayNumberShopChuong[3];

        XmlElement eChuongg5 = xmldoc.CreateElement("E5");

        eChuongMua.AppendChild(eChuongg5);
        eChuongg5.InnerText = string.Empty + buy.arrayNumberShopChuong[4];

        XmlElement eChuongg6 = xmldoc.CreateElement("E6");

        eChuongMua.AppendChild(eChuongg6);
        eChuongg6.InnerText = string.Empty + buy.arrayNumberShopChuong[5];

        XmlElement eChuongg7 = xmldoc.CreateElement("E7");

        eChuongMua.AppendChild(eChuongg7);
        eChuongg7.InnerText = string.Empty + buy.arrayNumberShopChuong[6];

        // Seven slots from arrayNumberShopAnimal, indexes 0 to 6 into E1 to E7.
        XmlElement eAnimalMua = xmldoc.CreateElement("Nanimal");

        root.AppendChild(eAnimalMua);
        XmlElement eAnimalMua1 = xmldoc.CreateElement("E1");

        eAnimalMua.AppendChild(eAnimalMua1);
        eAnimalMua1.InnerText = string.Empty + buy.arrayNumberShopAnimal[0];

        XmlElement eAnimalMua2 = xmldoc.CreateElement("E2");

        eAnimalMua.AppendChild(eAnimalMua2);
        eAnimalMua2.InnerText = string.Empty + buy.arrayNumberShopAnimal[1];

        XmlElement eAnimalMua3 = xmldoc.CreateElement("E3");

        eAnimalMua.AppendChild(eAnimalMua3);
        eAnimalMua3.InnerText = string.Empty + buy.arrayNumberShopAnimal[2];

        XmlElement eAnimalMua4 = xmldoc.CreateElement("E4");

        eAnimalMua.AppendChild(eAnimalMua4);
        eAnimalMua4.InnerText = string.Empty + buy.arrayNumberShopAnimal[3];

        XmlElement eAnimalMua5 = xmldoc.CreateElement("E5");

        eAnimalMua.AppendChild(eAnimalMua5);
        eAnimalMua5.InnerText = string.Empty + buy.arrayNumberShopAnimal[4];

        XmlElement eAnimalMua6 = xmldoc.CreateElement("E6");

        eAnimalMua.AppendChild(eAnimalMua6);
        eAnimalMua6.InnerText = string.Empty + buy.arrayNumberShopAnimal[5];

        XmlElement eAnimalMua7 = xmldoc.CreateElement("E7");

        eAnimalMua.AppendChild(eAnimalMua7);
        eAnimalMua7.InnerText = string.Empty + buy.arrayNumberShopAnimal[6];

        // Seven slots from arrayNumberShopMayMoc, indexes 0 to 6 into E1 to E7.
        XmlElement eMayMocMua = xmldoc.CreateElement("Nmaymoc");

        root.AppendChild(eMayMocMua);
        XmlElement eMayMocMua1 = xmldoc.CreateElement("E1");

        eMayMocMua.AppendChild(eMayMocMua1);
        eMayMocMua1.InnerText = string.Empty + buy.arrayNumberShopMayMoc[0];

        XmlElement eMayMocMua2 = xmldoc.CreateElement("E2");

        eMayMocMua.AppendChild(eMayMocMua2);
        eMayMocMua2.InnerText = string.Empty + buy.arrayNumberShopMayMoc[1];

        XmlElement eMayMocMua3 = xmldoc.CreateElement("E3");

        eMayMocMua.AppendChild(eMayMocMua3);
        eMayMocMua3.InnerText = string.Empty + buy.arrayNumberShopMayMoc[2];

        XmlElement eMayMocMua4 = xmldoc.CreateElement("E4");

        eMayMocMua.AppendChild(eMayMocMua4);
        eMayMocMua4.InnerText = string.Empty + buy.arrayNumberShopMayMoc[3];

        XmlElement eMayMocMua5 = xmldoc.CreateElement("E5");

        eMayMocMua.AppendChild(eMayMocMua5);
        eMayMocMua5.InnerText = string.Empty + buy.arrayNumberShopMayMoc[4];

        XmlElement eMayMocMua6 = xmldoc.CreateElement("E6");

        eMayMocMua.AppendChild(eMayMocMua6);
        eMayMocMua6.InnerText = string.Empty + buy.arrayNumberShopMayMoc[5];

        XmlElement eMayMocMua7 = xmldoc.CreateElement("E7");

        eMayMocMua.AppendChild(eMayMocMua7);
        eMayMocMua7.InnerText = string.Empty + buy.arrayNumberShopMayMoc[6];

        //BreedManager
        XmlElement eSuabo = xmldoc.CreateElement("suabo");

        // From suabo down to statebreed, every value comes from the breed manager, each written as
        // a direct child of the root with no grouping element.
        root.AppendChild(eSuabo);
        eSuabo.InnerText = string.Empty + breed.suabo;

        XmlElement eTrungga = xmldoc.CreateElement("trungga");

        root.AppendChild(eTrungga);
        eTrungga.InnerText = string.Empty + breed.trungga;

        XmlElement eThitlon = xmldoc.CreateElement("thitlon");

        root.AppendChild(eThitlon);
        eThitlon.InnerText = string.Empty + breed.thitlon;

        XmlElement eSuade = xmldoc.CreateElement("suade");

        root.AppendChild(eSuade);
        eSuade.InnerText = string.Empty + breed.suade;

        XmlElement eThittho = xmldoc.CreateElement("thittho");

        root.AppendChild(eThittho);
        eThittho.InnerText = string.Empty + breed.thittho;

        XmlElement eLongcuu = xmldoc.CreateElement("longcuu");

        root.AppendChild(eLongcuu);
        eLongcuu.InnerText = string.Empty + breed.longcuu;

        XmlElement eTaga = xmldoc.CreateElement("taga");

        root.AppendChild(eTaga);
        eTaga.InnerText = string.Empty + breed.taga;

        XmlElement eTabo = xmldoc.CreateElement("tabo");

        root.AppendChild(eTabo);
        eTabo.InnerText = string.Empty + breed.tabo;

        XmlElement eTalon = xmldoc.CreateElement("talon");

        root.AppendChild(eTalon);
        eTalon.InnerText = string.Empty + breed.talon;

        XmlElement eTade = xmldoc.CreateElement("tade");

        root.AppendChild(eTade);
        eTade.InnerText = string.Empty + breed.tade;

        XmlElement eTatho = xmldoc.CreateElement("tatho");

        root.AppendChild(eTatho);
        eTatho.InnerText = string.Empty + breed.tatho;

        XmlElement eTacuu = xmldoc.CreateElement("tacuu");

        root.AppendChild(eTacuu);
        eTacuu.InnerText = string.Empty + breed.tacuu;

        XmlElement eTaca = xmldoc.CreateElement("taca");

        root.AppendChild(eTaca);
        eTaca.InnerText = string.Empty + breed.taca;

        XmlElement eCa = xmldoc.CreateElement("ca");

        root.AppendChild(eCa);
        eCa.InnerText = string.Empty + breed.ca;

        XmlElement eMolasses = xmldoc.CreateElement("molasses");

        root.AppendChild(eMolasses);
        eMolasses.InnerText = string.Empty + breed.molasses;

        XmlElement eWhiteSugar = xmldoc.CreateElement("whitesugar");

        root.AppendChild(eWhiteSugar);
        eWhiteSugar.InnerText = string.Empty + breed.whitesugar;

        XmlElement eBrownSugar = xmldoc.CreateElement("brownsugar");

        root.AppendChild(eBrownSugar);
        eBrownSugar.InnerText = string.Empty + breed.brownsugar;

        XmlElement eCream = xmldoc.CreateElement("cream");

        root.AppendChild(eCream);
        eCream.InnerText = string.Empty + breed.cream;

        XmlElement eCheese = xmldoc.CreateElement("cheese");

        root.AppendChild(eCheese);
        eCheese.InnerText = string.Empty + breed.cheese;

        XmlElement eButter = xmldoc.CreateElement("butter");

        root.AppendChild(eButter);
        eButter.InnerText = string.Empty + breed.butter;

        XmlElement eBread = xmldoc.CreateElement("bread");

        root.AppendChild(eBread);
        eBread.InnerText = string.Empty + breed.bread;

        // The wafers field is written under wafers, but the two after it use different names:
        // biscuit goes to bicuit and smack goes to smacke.
        XmlElement eWaffers = xmldoc.CreateElement("wafers");

        root.AppendChild(eWaffers);
        eWaffers.InnerText = string.Empty + breed.wafers;

        XmlElement eBiscuit = xmldoc.CreateElement("bicuit");

        root.AppendChild(eBiscuit);
        eBiscuit.InnerText = string.Empty + breed.biscuit;

        XmlElement eSmack = xmldoc.CreateElement("smacke");

        root.AppendChild(eSmack);
        eSmack.InnerText = string.Empty + breed.smack;

        XmlElement eBeanie = xmldoc.CreateElement("beanie");

        root.AppendChild(eBeanie);
        eBeanie.InnerText = string.Empty + breed.beanie;

        XmlElement eSweater = xmldoc.CreateElement("sweater");

        root.AppendChild(eSweater);
        eSweater.InnerText = string.Empty + breed.sweater;

        XmlElement eCake1 = xmldoc.CreateElement("cake1");

        root.AppendChild(eCake1);
        eCake1.InnerText = string.Empty + breed.cake1;

        XmlElement eCake2 = xmldoc.CreateElement("cake2");

        root.AppendChild(eCake2);
        eCake2.InnerText = string.Empty + breed.cake2;

        XmlElement eCake3 = xmldoc.CreateElement("cake3");

        root.AppendChild(eCake3);
        eCake3.InnerText = string.Empty + breed.cake3;

        XmlElement ePopCorn1 = xmldoc.CreateElement("popcorn1");

        root.AppendChild(ePopCorn1);
        ePopCorn1.InnerText = string.Empty + breed.popcorn1;

        XmlElement ePopCorn2 = xmldoc.CreateElement("popcorn2");

        root.AppendChild(ePopCorn2);
        ePopCorn2.InnerText = string.Empty + breed.popcorn2;

        XmlElement eCua = xmldoc.CreateElement("cua");

        root.AppendChild(eCua);
        eCua.InnerText = string.Empty + breed.cua;

        XmlElement eRiu = xmldoc.CreateElement("riu");

        root.AppendChild(eRiu);
        eRiu.InnerText = string.Empty + breed.riu;

        XmlElement ePhaoNho = xmldoc.CreateElement("phaonho");

        root.AppendChild(ePhaoNho);
        ePhaoNho.InnerText = string.Empty + breed.phaonho;

        XmlElement ePhaoTo = xmldoc.CreateElement("phaoto");

        root.AppendChild(ePhaoTo);
        ePhaoTo.InnerText = string.Empty + breed.phaoto;

        XmlElement eXeng = xmldoc.CreateElement("xeng");

        root.AppendChild(eXeng);
        eXeng.InnerText = string.Empty + breed.xeng;

        XmlElement eVanDai = xmldoc.CreateElement("vandai");

        root.AppendChild(eVanDai);
        eVanDai.InnerText = string.Empty + breed.vandai;

        XmlElement eBangKeo = xmldoc.CreateElement("bangkeo");

        root.AppendChild(eBangKeo);
        eBangKeo.InnerText = string.Empty + breed.bangkeo;

        XmlElement eDinhOc = xmldoc.CreateElement("dinhoc");

        root.AppendChild(eDinhOc);
        eDinhOc.InnerText = string.Empty + breed.dinhoc;

        // totalstorage and totalbreed hold breed.totalStorage and breed.totalBreed.
        XmlElement eTotalStorage = xmldoc.CreateElement("totalstorage");

        root.AppendChild(eTotalStorage);
        eTotalStorage.InnerText = string.Empty + breed.totalStorage;

        XmlElement eTotalBreed = xmldoc.CreateElement("totalbreed");

        root.AppendChild(eTotalBreed);
        eTotalBreed.InnerText = string.Empty + breed.totalBreed;

        // The element statebreed carries breed.stateStorage. The crop manager's storage state goes
        // to statestore further down, so the two similar values sit under different names.
        XmlElement eStateStore = xmldoc.CreateElement("statebreed");

        root.AppendChild(eStateStore);
        eStateStore.InnerText = string.Empty + breed.stateStorage;

        // From luami on, values come from the crop manager's number fields, one root child per
        // crop.
        XmlElement eLuaMi = xmldoc.CreateElement("luami");

        root.AppendChild(eLuaMi);
        eLuaMi.InnerText = string.Empty + crop.numberLuaMi;

        XmlElement eCaRot = xmldoc.CreateElement("carot");

        root.AppendChild(eCaRot);
        eCaRot.InnerText = string.Empty + crop.numberCaRot;

        XmlElement eNgo = xmldoc.CreateElement("ngo");

        root.AppendChild(eNgo);
        eNgo.InnerText = string.Empty + crop.numberNgo;

        XmlElement eMia = xmldoc.CreateElement("mia");

        root.AppendChild(eMia);
        eMia.InnerText = string.Empty + crop.numberMia;

        XmlElement eDauTuong = xmldoc.CreateElement("dautuong");

        root.AppendChild(eDauTuong);
        eDauTuong.InnerText = string.Empty + crop.numberDauTuong;

        XmlElement eOaiHuong = xmldoc.CreateElement("oaihuong");

        root.AppendChild(eOaiHuong);
        eOaiHuong.InnerText = string.Empty + crop.numberOaiHuong;

        XmlElement eTao = xmldoc.CreateElement("tao");

        root.AppendChild(eTao);
        eTao.InnerText = string.Empty + crop.numberTao;

        XmlElement eAnhDao = xmldoc.CreateElement("anhdao");

        root.AppendChild(eAnhDao);
        eAnhDao.InnerText = string.Empty + crop.numberAnhDao;

        XmlElement eCaCao = xmldoc.CreateElement("cacao");

        root.AppendChild(eCaCao);
        eCaCao.InnerText = string.Empty + crop.numberCaCao;

        // numberCaPhe is stored as cafe, and numberManXoi below is stored as mamxoi.
        XmlElement eCaPhe = xmldoc.CreateElement("cafe");

        root.AppendChild(eCaPhe);
        eCaPhe.InnerText = string.Empty + crop.numberCaPhe;

        XmlElement ePhucBon = xmldoc.CreateElement("phucbon");

        root.AppendChild(ePhucBon);
        ePhucBon.InnerText = string.Empty + crop.numberPhucBon;

        XmlElement eManXoi = xmldoc.CreateElement("mamxoi");

        root.AppendChild(eManXoi);
        eManXoi.InnerText = string.Empty + crop.numberManXoi;

        XmlElement eBulong = xmldoc.CreateElement("bulong");

        root.AppendChild(eBulong);
        eBulong.InnerText = string.Empty + crop.numberBulong;

        XmlElement eNail = xmldoc.CreateElement("nail");

        root.AppendChild(eNail);
        eNail.InnerText = string.Empty + crop.numberNail;

        XmlElement eSmallWooden = xmldoc.CreateElement("smallwooden");

        root.AppendChild(eSmallWooden);
        eSmallWooden.InnerText = string.Empty + crop.numberSmallWooden;

        // storage holds crop.numberStoreFood, statestore holds crop.stateStoreFood and totalfood
        // holds crop.totalFood. The breed manager's counterparts are under totalstorage and
        // statebreed above.
        XmlElement eStorage = xmldoc.CreateElement("storage");

        root.AppendChild(eStorage);
        eStorage.InnerText = string.Empty + crop.numberStoreFood;

        XmlElement eStateStorage = xmldoc.CreateElement("statestore");

        root.AppendChild(eStateStorage);
        eStateStorage.InnerText = string.Empty + crop.stateStoreFood;

        XmlElement eTotalStoreFood = xmldoc.CreateElement("totalfood");

        root.AppendChild(eTotalStoreFood);
        eTotalStoreFood.InnerText = string.Empty + crop.totalFood;
        // Writes the whole document back once it has been built in memory.
        xmldoc.Save(filePath);
    }
    /// <summary>
    /// Writes one State element per direct child of objecHavoc, holding that child's own active
    /// flag; for example, three children that are active, inactive and active give True, False,
    /// True. No name or index is stored, so position in the list is the only link back to the
    /// object. Nothing is written if the file does not exist.
    /// </summary>
    void SaveObjectHavoc()
    {
        // This local path shadows the filePath field, which keeps its previous value.
        string filePath = Application.dataPath + "/Data/ObjectHavoc.xml";
        XmlDocument xmldoc = new XmlDocument();
        xmldoc.XmlResolver = null;
        if (File.Exists(filePath))
        {
            xmldoc.Load(filePath);
            XmlElement root = xmldoc.DocumentElement; // Lấy ra thẻ gốc
            root.RemoveAll();

            foreach (Transform obj in objecHavoc.transform)
            {
                XmlElement eState = xmldoc.CreateElement("State");

                root.AppendChild(eState);
                // activeSelf is the object's own flag and does not depend on whether a parent is
                // inactive.
                eState.InnerText = string.Empty + obj.gameObject.activeSelf;
            }
            // Saving happens only inside the existence check, so the file is rewritten in place
            // with its original root element.
            xmldoc.Save(filePath);
        }
    }
    /// <summary>
    /// Writes a machines element for each active direct child of the machines container. Each
    /// element holds the child's name, its sibling index, its local position and the Machines
    /// component's production data. The Resources asset must exist and parse before the file is
    /// even checked: a missing asset leaves myData null, and reading its text throws
    /// NullReferenceException.
    /// </summary>
    void SaveMayMoc()
    {
        count = -1;
        // Resources.Load names its asset without a file extension; the file behind it is written.
        TextAsset myData = (TextAsset)Resources.Load("Machines");
        string filePath = Application.dataPath + "/Resources/Machines.xml";
        XmlDocument xmldoc = new XmlDocument();
        xmldoc.XmlResolver = null;
        // The Load call further down replaces this parsed content entirely. The file on disk
        // therefore decides the root element that is kept and saved.
        xmldoc.LoadXml(myData.text);
        // Without an existing file, the method returns without writing anything.
        if (File.Exists(filePath))
        {
            xmldoc.Load(filePath);
            XmlElement root = xmldoc.DocumentElement; // Lấy ra thẻ gốc
            root.RemoveAll();

            foreach (Transform obj in machines.transform)
            {
                // The counter advances before the active check, so thutu is the index among all
                // children. For example, children that are active, inactive and active give
                // entries with thutu 0 and 2 and nothing for index 1.
                count++;
                if (obj.gameObject.activeSelf)
                {
                    XmlElement eMachines = xmldoc.CreateElement("machines");
                    XmlElement eName = xmldoc.CreateElement("name");

                    eName.InnerText = string.Empty + obj.name;
                    XmlElement eState = xmldoc.CreateElement("state");

                    // The state element always reads True here, because only active children reach
                    // this branch.
                    eState.InnerText = string.Empty + obj.gameObject.activeSelf;
                    XmlElement eCount = xmldoc.CreateElement("thutu");

                    eCount.InnerText = string.Empty + count;
                    XmlElement ePosition = xmldoc.CreateElement("position");

                    XmlElement eX = xmldoc.CreateElement("x");
                    // Only x and y of the local position are stored; z is not written.
                    eX.InnerText = string.Empty + obj.transform.localPosition.x;
                    XmlElement eY = xmldoc.CreateElement("y");
                    eY.InnerText = string.Empty + obj.transform.localPosition.y;
                    ePosition.AppendChild(eX);
                    ePosition.AppendChild(eY);
                    XmlElement eNumberStart = xmldoc.CreateElement("numberstart");

                    // GetComponent is called again for each value, and every active child must
                    // carry a Machines component or these lines throw NullReferenceException.
                    eNumberStart.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().numberOStart;
                    // The sanimation element carries Machines.isState.
                    XmlElement eAnimal = xmldoc.CreateElement("sanimation");

                    eAnimal.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().isState;
                    XmlElement eTimeStart = xmldoc.CreateElement("timestart");

                    eTimeStart.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().timeStart;
                    XmlElement eProcess = xmldoc.CreateElement("process");

                    eProcess.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().prossed;
                    XmlElement eCountt = xmldoc.CreateElement("count");

                    eCountt.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().count;
                    XmlElement eFoodName = xmldoc.CreateElement("foodname");

                    // processFodd, completedFood and timeFood each need at least five entries.
                    // Slots 0 to 4 go to nfood1 to nfood5, ctime1 to ctime5 and mtime1 to mtime5,
                    // and any further entries are not saved.
                    XmlElement eNFood1 = xmldoc.CreateElement("nfood1");
                    eNFood1.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().processFodd[0];
                    XmlElement eNFood2 = xmldoc.CreateElement("nfood2");
                    eNFood2.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().processFodd[1];
                    XmlElement eNFood3 = xmldoc.CreateElement("nfood3");
                    eNFood3.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().processFodd[2];
                    XmlElement eNFood4 = xmldoc.CreateElement("nfood4");
                    eNFood4.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().processFodd[3];
                    XmlElement eNFood5 = xmldoc.CreateElement("nfood5");
                    eNFood5.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().processFodd[4];
                    eFoodName.AppendChild(eNFood1);
                    eFoodName.AppendChild(eNFood2);
                    eFoodName.AppendChild(eNFood3);
                    eFoodName.AppendChild(eNFood4);
                    eFoodName.AppendChild(eNFood5);
                    XmlElement eFoodComplete = xmldoc.CreateElement("foodcomplete");

                    XmlElement eComplete1 = xmldoc.CreateElement("ctime1");
                    eComplete1.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().completedFood[0];
                    XmlElement eComplete2 = xmldoc.CreateElement("ctime2");
                    eComplete2.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().completedFood[1];
                    XmlElement eComplete3 = xmldoc.CreateElement("ctime3");
                    eComplete3.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().completedFood[2];
                    XmlElement eComplete4 = xmldoc.CreateElement("ctime4");
                    eComplete4.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().completedFood[3];
                    XmlElement eComplete5 = xmldoc.CreateElement("ctime5");
                    eComplete5.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().completedFood[4];
                    eFoodComplete.AppendChild(eComplete1);
                    eFoodComplete.AppendChild(eComplete2);
                    eFoodComplete.AppendChild(eComplete3);
                    eFoodComplete.AppendChild(eComplete4);
                    eFoodComplete.AppendChild(eComplete5);

                    XmlElement eTimeMade = xmldoc.CreateElement("timemake");

                    XmlElement eMTime1 = xmldoc.CreateElement("mtime1");
                    eMTime1.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().timeFood[0];
                    XmlElement eMTime2 = xmldoc.CreateElement("mtime2");
                    eMTime2.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().timeFood[1];
                    XmlElement eMTime3 = xmldoc.CreateElement("mtime3");
                    eMTime3.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().timeFood[2];
                    XmlElement eMTime4 = xmldoc.CreateElement("mtime4");
                    eMTime4.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().timeFood[3];
                    XmlElement eMTime5 = xmldoc.CreateElement("mtime5");
                    eMTime5.InnerText = string.Empty + obj.gameObject.GetComponent<Machines>().timeFood[4];
                    eTimeMade.AppendChild(eMTime1);
                    eTimeMade.AppendChild(eMTime2);
                    eTimeMade.AppendChild(eMTime3);
                    eTimeMade.AppendChild(eMTime4);
                    eTimeMade.AppendChild(eMTime5);

                    // Child order inside machines is name, state, thutu, position, numberstart,
                    // sanimation, timestart, process, count, foodname, foodcomplete, timemake.
                    eMachines.AppendChild(eName);
                    eMachines.AppendChild(eState);
                    eMachines.AppendChild(eCount);
                    eMachines.AppendChild(ePosition);
                    eMachines.AppendChild(eNumberStart);
                    eMachines.AppendChild(eAnimal);
                    eMachines.AppendChild(eTimeStart);
                    eMachines.AppendChild(eProcess);
                    eMachines.AppendChild(eCountt);
                    eMachines.AppendChild(eFoodName);
                    eMachines.AppendChild(eFoodComplete);
                    eMachines.AppendChild(eTimeMade);
                    root.AppendChild(eMachines);
                }
            }
            // Writes the rebuilt document over the existing file.
            xmldoc.Save(filePath);
        }
    }
    /// <summary>
    /// Writes a fruittree element for every direct child of the fruittree container, inactive ones
    /// included, with its local x and y, its active flag and FruitTrees.timeStart. GetComponent
    /// also finds components on inactive objects, so every child needs a FruitTrees component. The
    /// Resources asset must load and parse first, as in SaveMayMoc.
    /// </summary>
    void SaveFruitTree()
    {
        TextAsset myData = (TextAsset)Resources.Load("FruitTree");
        string filePath = Application.dataPath + "/Resources/FruitTree.xml";
        XmlDocument xmldoc = new XmlDocument();
        xmldoc.XmlResolver = null;
        xmldoc.LoadXml(myData.text);
        if (File.Exists(filePath))
        {

            xmldoc.Load(filePath);
            XmlElement root = xmldoc.DocumentElement; // Lấy ra thẻ gốc
            root.RemoveAll();
            foreach (Transform obj in fruittree.transform)
            {
                XmlElement eFruitTree = xmldoc.CreateElement("fruittree");
                XmlElement ePosition = xmldoc.CreateElement("position");

                XmlElement eX = xmldoc.CreateElement("x");
                eX.InnerText = string.Empty + obj.gameObject.transform.localPosition.x;
                XmlElement eY = xmldoc.CreateElement("y");
                eY.InnerText = string.Empty + obj.gameObject.transform.localPosition.y;

                ePosition.AppendChild(eX);
                ePosition.AppendChild(eY);
                XmlElement eState = xmldoc.CreateElement("state");

                eState.InnerText = string.Empty + obj.gameObject.activeSelf;
                // This element is named timeStart with a capital S, unlike the timestart used for
                // machines, barns and plots.
                XmlElement eTime = xmldoc.CreateElement("timeStart");

                eTime.InnerText = string.Empty + obj.gameObject.GetComponent<FruitTrees>().timeStart;
                // Child order inside fruittree is position, state, timeStart.
                eFruitTree.AppendChild(ePosition);
                eFruitTree.AppendChild(eState);
                eFruitTree.AppendChild(eTime);

                root.AppendChild(eFruitTree);
            }
            xmldoc.Save(filePath);
        }
    }
    /// <summary>
    /// Writes one barn element per direct child of the barn container, active or not, with the
    /// Animal-tagged children nested under childAnimal. posparent and poschild record the barn's
    /// index among all barns and the animal's index among all of that barn's children. Nothing is
    /// written unless both the Resources asset and the file exist.
    /// </summary>
    void SaveChuong()
    {
        count1 = -1;
        TextAsset myData = (TextAsset)Resources.Load("Barn");
        string filePath = Application.dataPath + "/Resources/Barn.xml";
        XmlDocument xmldoc = new XmlDocument();
        xmldoc.XmlResolver = null;
        xmldoc.LoadXml(myData.text);
        if (File.Exists(filePath))
        {
            xmldoc.Load(filePath);
            XmlElement root = xmldoc.DocumentElement; // Lấy ra thẻ gốc
            root.RemoveAll();
            foreach (Transform obj in barn.transform)
            {
                // count1 advances once per barn. count2 restarts at -1 for each barn, so the first
                // child of every barn gets index 0.
                count1++;
                count2 = -1;
                XmlElement eBarn = xmldoc.CreateElement("barn");
                XmlElement ePosition = xmldoc.CreateElement("positionB");

                XmlElement eX = xmldoc.CreateElement("x");
                eX.InnerText = string.Empty + obj.gameObject.transform.localPosition.x;
                XmlElement eY = xmldoc.CreateElement("y");
                eY.InnerText = string.Empty + obj.gameObject.transform.localPosition.y;

                ePosition.AppendChild(eX);
                ePosition.AppendChild(eY);
                XmlElement eState = xmldoc.CreateElement("state");

                // The state element holds Barns.isState, while enable below holds the object's own
                // active flag.
                eState.InnerText = string.Empty + obj.gameObject.GetComponent<Barns>().isState;
                XmlElement eEnable = xmldoc.CreateElement("enable");

                eEnable.InnerText = string.Empty + obj.gameObject.activeSelf;
                XmlElement eChildAnimal = xmldoc.CreateElement("childAnimal");
                foreach (Transform child in obj)
                {
                    // The counter advances before the tag check, so poschild also counts children
                    // that are not saved. For example, a barn at index 1 whose children are
                    // untagged, Animal, Animal writes two animals with posparent 1 and poschild 1
                    // and 2.
                    count2++;
                    // The comparison is an exact string match. Children with any other tag are
                    // counted but not saved, and inactive Animal children are still saved, with
                    // enableA False.
                    if (child.gameObject.tag == "Animal")
                    {
                        XmlElement eAnimal = xmldoc.CreateElement("animal");
                        XmlElement eEnableChild = xmldoc.CreateElement("enableA");

                        eEnableChild.InnerText = string.Empty + child.gameObject.activeSelf;
                        XmlElement ePositionchild = xmldoc.CreateElement("xA");
                        ePositionchild.InnerText = string.Empty + child.gameObject.transform.localPosition.x;
                        XmlElement ePositionchild1 = xmldoc.CreateElement("yA");
                        ePositionchild1.InnerText = string.Empty + child.gameObject.transform.localPosition.y;

                        XmlElement ePosParent = xmldoc.CreateElement("posparent");
                        ePosParent.InnerText = string.Empty + count1;

                        XmlElement ePosChild = xmldoc.CreateElement("poschild");
                        ePosChild.InnerText = string.Empty + count2;

                        XmlElement eEnumState = xmldoc.CreateElement("enumstate");
                        // Every Animal-tagged child must carry an Animals component or this line
                        // throws.
                        eEnumState.InnerText = string.Empty + child.gameObject.GetComponent<Animals>().stateEnum;
                        XmlElement eTimeStart = xmldoc.CreateElement("timestart");
                        eTimeStart.InnerText = string.Empty + child.gameObject.GetComponent<Animals>().timeStart;
                        XmlElement eTotalTime = xmldoc.CreateElement("totaltime");
                        eTotalTime.InnerText = string.Empty + child.gameObject.GetComponent<Animals>().totalTime;


                        // Order within animal is xA, yA, enableA, posparent, poschild, enumstate,
                        // timestart, totaltime.
                        eAnimal.AppendChild(ePositionchild);
                        eAnimal.AppendChild(ePositionchild1);
                        eAnimal.AppendChild(eEnableChild);
                        eAnimal.AppendChild(ePosParent);
                        eAnimal.AppendChild(ePosChild);
                        eAnimal.AppendChild(eEnumState);
                        eAnimal.AppendChild(eTimeStart);
                        eAnimal.AppendChild(eTotalTime);
                        eChildAnimal.AppendChild(eAnimal);

                    }
                }

                // childAnimal is appended first, before positionB, state and enable, and it is
                // written even when the barn has no Animal children.
                eBarn.AppendChild(eChildAnimal);
                eBarn.AppendChild(ePosition);
                eBarn.AppendChild(eState);
                eBarn.AppendChild(eEnable);
                root.AppendChild(eBarn);
            }
            xmldoc.Save(filePath);
        }
    }
    /// <summary>
    /// Writes a trangtri element for every direct child of the trangtri container, active or not,
    /// holding its local x and y and its active flag. No name or index is stored, so list order is
    /// the only link to each object.
    /// </summary>
    void SaveTrangTri()
    {
        TextAsset myData = (TextAsset)Resources.Load("TrangTri");
        string filePath = Application.dataPath + "/Resources/TrangTri.xml";
        XmlDocument xmldoc = new XmlDocument();
        xmldoc.XmlResolver = null;
        xmldoc.LoadXml(myData.text);
        if (File.Exists(filePath))
        {
            xmldoc.Load(filePath);
            XmlElement root = xmldoc.DocumentElement; // Lấy ra thẻ gốc
            root.RemoveAll();

            foreach (Transform obj in trangtri.transform)
            {
                XmlElement eTrangtri = xmldoc.CreateElement("trangtri");
                XmlElement ePosition = xmldoc.CreateElement("position");

                XmlElement eX = xmldoc.CreateElement("x");
                eX.InnerText = string.Empty + obj.gameObject.transform.localPosition.x;
                XmlElement eY = xmldoc.CreateElement("y");
                eY.InnerText = string.Empty + obj.gameObject.transform.localPosition.y;
                ePosition.AppendChild(eX);
                ePosition.AppendChild(eY);
                XmlElement eState = xmldoc.CreateElement("state");

                eState.InnerText = string.Empty + obj.gameObject.activeSelf;

                // Child order inside trangtri is position, then state.
                eTrangtri.AppendChild(ePosition);
                eTrangtri.AppendChild(eState);
                root.AppendChild(eTrangtri);
            }
            xmldoc.Save(filePath);
        }
    }
    /// <summary>
    /// Writes a path element for every direct child of the path container. Each element holds the
    /// child's local x and y, its Dat component's state and statePlant, its active flag, and the
    /// name and FoodPlant.timeStart of one active grandchild. Every child needs a Dat component.
    /// </summary>
    void SavePath()
    {
        TextAsset myData = (TextAsset)Resources.Load("Path");
        string filePath = Application.dataPath + "/Resources/Path.xml";
        XmlDocument xmldoc = new XmlDocument();
        xmldoc.XmlResolver = null;
        xmldoc.LoadXml(myData.text);
        if (File.Exists(filePath))
        {
            xmldoc.Load(filePath);
            XmlElement root = xmldoc.DocumentElement; // Lấy ra thẻ gốc
            root.RemoveAll();
            foreach (Transform obj in path.transform)
            {
                XmlElement ePath = xmldoc.CreateElement("path");
                XmlElement ePosition = xmldoc.CreateElement("position");

                XmlElement eX = xmldoc.CreateElement("x");
                eX.InnerText = string.Empty + obj.gameObject.transform.localPosition.x;
                XmlElement eY = xmldoc.CreateElement("y");
                eY.InnerText = string.Empty + obj.gameObject.transform.localPosition.y;
                ePosition.AppendChild(eX);
                ePosition.AppendChild(eY);
                // Here the enable element carries the active flag and the next element, state,
                // carries Dat.state. This differs from trangtri and fruittree, where state holds
                // the active flag.
                XmlElement eState = xmldoc.CreateElement("enable");

                eState.InnerText = string.Empty + obj.gameObject.activeSelf;
                XmlElement ePathState = xmldoc.CreateElement("state");

                ePathState.InnerText = string.Empty + obj.gameObject.GetComponent<Dat>().state;
                XmlElement ePathPlant = xmldoc.CreateElement("statetree");

                ePathPlant.InnerText = string.Empty + obj.transform.GetComponent<Dat>().statePlant;
                // namechild and timestart start with no text and are filled only from an active
                // grandchild. With none active, both are written as empty elements; with several,
                // the last active one wins because each pass overwrites InnerText.
                XmlElement eNameChild = xmldoc.CreateElement("namechild");
                XmlElement eTimeChild = xmldoc.CreateElement("timestart");
                foreach (Transform child in obj.transform)
                {
                    if (child.gameObject.activeSelf)
                    {
                        eNameChild.InnerText = string.Empty + child.gameObject.name;
                        // An active grandchild must carry a FoodPlant component.
                        eTimeChild.InnerText = string.Empty + child.gameObject.GetComponent<FoodPlant>().timeStart;
                    }
                }

                // Child order inside path is position, state, enable, statetree, namechild,
                // timestart.
                ePath.AppendChild(ePosition);
                ePath.AppendChild(ePathState);
                ePath.AppendChild(eState);
                ePath.AppendChild(ePathPlant);
                ePath.AppendChild(eNameChild);
                ePath.AppendChild(eTimeChild);
                root.AppendChild(ePath);
            }
            // Writes the rebuilt document over the existing Path.xml.
            xmldoc.Save(filePath);
        }
    }
}
