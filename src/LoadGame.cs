/*
 * Restores a saved farm from XML into the scene and into the game's manager singletons. Start
 * caches the GameManager, BreedManager, CropManager and BuyItemManager instances, then calls
 * LoadDataGame. LoadDataGame reads DataGame.xml from the streaming assets folder and writes
 * counters and shop limits into those managers. LoadScene reads six XML text assets from Resources
 * and, record by record, enables, places and sets up children of the six assigned parent objects.
 * Each loader parses a record into fields shared on the class, so a value that a record omits
 * keeps whatever the previous record set.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Xml;
using System;
using System.Collections.Generic;
using System.Linq;

public class LoadGame : MonoBehaviour {

	/// <summary>
	/// Holds the text that readFile last read; test returns it as the save data.
	/// </summary>
	public string result = string.Empty;
	/// <summary>
	/// Only LoadDataGame and Link use this document. Each scene loader declares a local XmlDocument
	/// with the same name, which hides this field inside that method.
	/// </summary>
	XmlDocument xmlDoc = new XmlDocument();

	/// <summary>
	/// Parents whose children the loaders address by index, so the order of children in the
	/// hierarchy must match the indices the XML implies.
	/// </summary>
	public GameObject objectHavoc;
	public GameObject objectmachines;
	public GameObject objectfruittree;
	public GameObject objectchuong;
	public GameObject objectdat;
	public GameObject objecttrangtri;

	
	private GameManager game;
	private BreedManager breed;
	private CropManager crop;
	private BuyItemManager buy;

	/// <summary>
	/// Child index for LoadObjectHavoc. It starts at -1 because it is incremented before each use.
	/// </summary>
	int countO = -1;
	string name;
	bool state;

	int thutu;
	/// <summary>
	/// Scratch values for the current machines record. They are not cleared between records, so a
	/// tag missing from one record inherits the previous record's value.
	/// </summary>
	Vector3 posM = new Vector3();
	int numberstart;
	bool sanimation;
	DateTime timestart;
	int process;
	int countM = 0;
	/// <summary>
	/// Five slots each, filled from nfood1..nfood5, ctime1..ctime5 and mtime1..mtime5.
	/// </summary>
	string[] foodName = new string[5];
	string[] foodComplete = new string[5];
	int[] timemake = new int[5];
	 
	/// <summary>
	/// Scratch values for LoadFruitTree records. They carry over between records in the same way as
	/// the machine fields.
	/// </summary>
	Vector3 posF = new Vector3();
	bool stateF;
	DateTime timestartF;

	int countF = 0;

	/// <summary>
	/// Scratch values for LoadTrangTri records.
	/// </summary>
	bool stateT;
	Vector3 posT = new Vector3();
	int countT = 0;

	/// <summary>
	/// Scratch values for LoadPath records. namechild also carries over when a record omits it.
	/// </summary>
	bool stateP;
	bool enable;
	bool statetree;
	string namechild;
	DateTime timestartP;
	int countP = 0;
	Vector3 posP = new Vector3();

	/// <summary>
	/// Scratch values for LoadChuong. The C fields describe a barn and the CA fields describe one
	/// animal inside a barn.
	/// </summary>
	Vector3 posC = new Vector3();
	Vector3 posCA = new Vector3();
	int countC = 0;
	int countCA = 0;
	bool stateC;
	bool stateCA;
	int countparent;
	int countchild;
	string stateenum;
	int totatime;
	DateTime timestartCA;

	private void Awake ()
	{
		
	}
	// Use this for initialization
	void Start () {
		// The singletons must be cached before LoadDataGame runs, because it writes straight into
		// these fields and would dereference null otherwise.
		game = Singleton<GameManager>.Instance;
		breed = Singleton<BreedManager>.Instance;
		crop = Singleton<CropManager>.Instance;
		buy = Singleton<BuyItemManager>.Instance;
		LoadDataGame ();
	}
	/// <summary>
	/// Each loader below touches its own parent object, so the order between them is free.
	/// </summary>
	public void LoadScene ()
	{
		LoadObjectHavoc();
		LoadMachines ();
		LoadFruitTree ();
		LoadTrangTri ();
		LoadPath ();
		LoadChuong ();

	}
	public string filePath;
	public string test(string name)
	{
		// For example, the name "DataGame" gives streamingAssetsPath followed by "/DataGame.xml".
		filePath = Application.streamingAssetsPath + "/" + name + ".xml";
		// StartCoroutine runs the coroutine at once up to its first yield. The local-file branch
		// has no yield, so result is already filled when this returns.
		StartCoroutine (readFile ());
		return result;
	}

	IEnumerator readFile()
	{
		// A "://" in the path marks a URL, such as the jar: form streaming assets take inside an
		// Android package, which File cannot open, so WWW fetches it instead.
		if (filePath.Contains ("://")) {
			WWW www = new WWW (filePath);
			yield return www;
			result = www.text;
		} else {
			result = File.ReadAllText (filePath);
		}
	}


	IEnumerator Link (string name)
	{
		string file = "jar:file://" + Application.dataPath + "!/assets/" + name;
		WWW link = new WWW(file);
		yield return link;
		xmlDoc.Load (link.text);
	}

	public void LoadDataGame ()
	{
		// LoadXml throws XmlException if the returned text is not well-formed XML.
		xmlDoc.LoadXml(test("DataGame"));
		XmlNodeList xmlnodelist = xmlDoc.GetElementsByTagName ("Data");
		// The XPath "Data" from the document node matches only a root element named Data. With any
		// other root name, the loop body never runs.
		foreach (XmlElement data in xmlDoc.SelectNodes("Data")) {

			// Every element read below must exist and parse. A missing element makes
			// SelectSingleNode return null and the InnerText access throws. Non-numeric text makes
			// int.Parse throw FormatException. Either way, fields assigned before the failing line
			// keep their new values.
			game.level = int.Parse (data.SelectSingleNode ("level").InnerText);
			game.gold = int.Parse (data.SelectSingleNode ("gold").InnerText);
			// Element names are matched exactly as written, so the save file must use "rubu",
			// "experiece" and "hasexperiece" to fill ruby, experience and hasExperienced.
			game.ruby = int.Parse (data.SelectSingleNode ("rubu").InnerText);
			game.experience = int.Parse (data.SelectSingleNode ("experiece").InnerText);
			game.hasExperienced = int.Parse (data.SelectSingleNode ("hasexperiece").InnerText);
			breed.suabo = int.Parse (data.SelectSingleNode ("suabo").InnerText);
			breed.trungga = int.Parse (data.SelectSingleNode ("trungga").InnerText);
			breed.suade = int.Parse (data.SelectSingleNode ("suade").InnerText);
			breed.thitlon = int.Parse (data.SelectSingleNode ("thitlon").InnerText);
			breed.thittho = int.Parse (data.SelectSingleNode ("thittho").InnerText);
			breed.longcuu = int.Parse (data.SelectSingleNode ("longcuu").InnerText);
			breed.taga = int.Parse (data.SelectSingleNode ("taga").InnerText);
			breed.tabo = int.Parse (data.SelectSingleNode ("tabo").InnerText);
			breed.talon = int.Parse (data.SelectSingleNode ("talon").InnerText);
			breed.tade = int.Parse (data.SelectSingleNode ("tade").InnerText);
			breed.tatho = int.Parse (data.SelectSingleNode ("tatho").InnerText);
			breed.tacuu = int.Parse (data.SelectSingleNode ("tacuu").InnerText);
			breed.taca = int.Parse (data.SelectSingleNode ("taca").InnerText);
			breed.ca = int.Parse (data.SelectSingleNode ("ca").InnerText);
			breed.molasses = int.Parse (data.SelectSingleNode ("molasses").InnerText);
			breed.whitesugar = int.Parse (data.SelectSingleNode ("whitesugar").InnerText);
			breed.brownsugar = int.Parse (data.SelectSingleNode ("brownsugar").InnerText);
			breed.cream = int.Parse (data.SelectSingleNode ("cream").InnerText);
			breed.cheese = int.Parse (data.SelectSingleNode ("cheese").InnerText);
			breed.butter = int.Parse (data.SelectSingleNode ("butter").InnerText);
			breed.bread = int.Parse (data.SelectSingleNode ("bread").InnerText);
			breed.wafers = int.Parse (data.SelectSingleNode ("wafers").InnerText);
			// The fields biscuit and smack read the elements "bicuit" and "smacke".
			breed.biscuit = int.Parse (data.SelectSingleNode ("bicuit").InnerText);
			breed.smack = int.Parse (data.SelectSingleNode ("smacke").InnerText);
			breed.beanie = int.Parse (data.SelectSingleNode ("beanie").InnerText);
			breed.sweater = int.Parse (data.SelectSingleNode ("sweater").InnerText);
			breed.cake1 = int.Parse (data.SelectSingleNode ("cake1").InnerText);
			breed.cake2 = int.Parse (data.SelectSingleNode ("cake2").InnerText);
			breed.cake3 = int.Parse (data.SelectSingleNode ("cake3").InnerText);
			breed.popcorn1 = int.Parse (data.SelectSingleNode ("popcorn1").InnerText);
			breed.popcorn2 = int.Parse (data.SelectSingleNode ("popcorn2").InnerText);
			breed.cua = int.Parse (data.SelectSingleNode ("cua").InnerText);
			breed.riu = int.Parse (data.SelectSingleNode ("riu").InnerText);
			breed.phaonho = int.Parse (data.SelectSingleNode ("phaonho").InnerText);
			breed.phaoto = int.Parse (data.SelectSingleNode ("phaoto").InnerText);
			breed.xeng = int.Parse (data.SelectSingleNode ("xeng").InnerText);
			breed.vandai = int.Parse (data.SelectSingleNode ("vandai").InnerText);
			breed.bangkeo = int.Parse (data.SelectSingleNode ("bangkeo").InnerText);
			breed.dinhoc = int.Parse (data.SelectSingleNode ("dinhoc").InnerText);

			breed.totalStorage = int.Parse (data.SelectSingleNode ("totalstorage").InnerText);
			breed.totalBreed = int.Parse (data.SelectSingleNode ("totalbreed").InnerText);
			// bool.Parse accepts only "True" or "False", ignoring case and surrounding whitespace;
			// any other text throws.
			breed.stateStorage = bool.Parse (data.SelectSingleNode ("statebreed").InnerText);

			crop.numberLuaMi = int.Parse (data.SelectSingleNode ("luami").InnerText);
			crop.numberCaRot = int.Parse (data.SelectSingleNode ("carot").InnerText);
			crop.numberNgo = int.Parse (data.SelectSingleNode ("ngo").InnerText);
			crop.numberMia = int.Parse (data.SelectSingleNode ("mia").InnerText);
			crop.numberDauTuong = int.Parse (data.SelectSingleNode ("dautuong").InnerText);
			crop.numberOaiHuong = int.Parse (data.SelectSingleNode ("oaihuong").InnerText);
			crop.numberTao = int.Parse (data.SelectSingleNode ("tao").InnerText);
			crop.numberAnhDao = int.Parse (data.SelectSingleNode ("anhdao").InnerText);
			crop.numberCaCao = int.Parse (data.SelectSingleNode ("cacao").InnerText);
			crop.numberCaPhe = int.Parse (data.SelectSingleNode ("cafe").InnerText);
			crop.numberPhucBon = int.Parse (data.SelectSingleNode ("phucbon").InnerText);
			// numberManXoi reads the element "mamxoi", and numberStoreFood reads "storage".
			crop.numberManXoi = int.Parse (data.SelectSingleNode ("mamxoi").InnerText);
			crop.numberBulong = int.Parse (data.SelectSingleNode ("bulong").InnerText);
			crop.numberNail = int.Parse (data.SelectSingleNode ("nail").InnerText);
			crop.numberSmallWooden = int.Parse (data.SelectSingleNode ("smallwooden").InnerText);
			crop.numberStoreFood = int.Parse (data.SelectSingleNode ("storage").InnerText);

			crop.totalFood = int.Parse (data.SelectSingleNode ("totalfood").InnerText);
			crop.stateStoreFood = bool.Parse (data.SelectSingleNode ("statestore").InnerText);
		}
		////chuong
		foreach (XmlNode node in xmlDoc.SelectNodes("Data/Mchuong")) {
			for (int k = 1; k < 8; k++) {
				// k runs from 1 to 7, so elements E1..E7 land in indices 0..6. For example, E3
				// goes to index 2. The target array needs at least seven slots.
				buy.arrayMaxShopChuong [k - 1] = int.Parse (node.SelectSingleNode ("E" + k + "").InnerText);
			}
		}

		////animal
		foreach (XmlNode node in xmlDoc.SelectNodes("Data/Manimal")) {
			for (int k = 1; k < 8; k++) {
				// The same E1..E7 to index 0..6 mapping, here for the animal shop limits.
				buy.arrayMaxShopAnimal [k - 1] = int.Parse (node.SelectSingleNode ("E" + k + "").InnerText);
			}
		}

		//maymoc
		foreach (XmlNode node in xmlDoc.SelectNodes("Data/Mmaymoc")) {
			for (int k = 1; k < 8; k++) {
				// The same mapping for the machine shop limits.
				buy.arrayMaxShopMayMoc [k - 1] = int.Parse (node.SelectSingleNode ("E" + k + "").InnerText);
			}
		}

		///chuong
		foreach (XmlNode node in xmlDoc.SelectNodes("Data/Nchuong")) {
			for (int k = 1; k < 8; k++) {
				// The N sections fill the per-shop count arrays, in the same way the M sections
				// fill the limit arrays.
				buy.arrayNumberShopChuong [k - 1] = int.Parse (node.SelectSingleNode ("E" + k + "").InnerText);
			}
		}

		foreach (XmlNode node in xmlDoc.SelectNodes("Data/Nanimal")) {
			for (int k = 1; k < 8; k++) {
				// Same E1..E7 mapping into the animal shop counts.
				buy.arrayNumberShopAnimal [k - 1] = int.Parse (node.SelectSingleNode ("E" + k + "").InnerText);
			}
		}

		foreach (XmlNode node in xmlDoc.SelectNodes("Data/Nmaymoc")) {
			for (int k = 1; k < 8; k++) {
				// Same E1..E7 mapping into the machine shop counts.
				buy.arrayNumberShopMayMoc [k - 1] = int.Parse (node.SelectSingleNode ("E" + k + "").InnerText);
			}
		}
	}

	public void LoadObjectHavoc ()
	{
		// Resources.Load returns null when no asset named ObjectHavoc exists, so reading text from
		// the cast result would throw.
		TextAsset textAsset = (TextAsset)Resources.Load("ObjectHavoc");
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textAsset.text);

		XmlNodeList nodeCar = xmlDoc.GetElementsByTagName("State");
		// countO is reset at each layout, so the first increment lands on index 0.
		countO = -1;
		foreach (XmlNode node in nodeCar)
		{
			countO += 1;
			bool states = bool.Parse(node.InnerText);
			// The n-th State element sets the visibility of the n-th child. More State elements
			// than children makes GetChild fail.
			objectHavoc.transform.GetChild (countO).gameObject.SetActive (states);
		}
	}
	public void LoadMachines ()
	{
		TextAsset textAsset = (TextAsset)Resources.Load("Machines");
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textAsset.text);

		// Each machines element describes one machine.
		XmlNodeList nodeCar = xmlDoc.GetElementsByTagName("machines");
		foreach (XmlNode node in nodeCar)
		{
			XmlNodeList xmlContent = node.ChildNodes;
			foreach (XmlNode nod in xmlContent)
			{
				// Child names not listed in the switch are ignored, so extra tags in a record do
				// no harm.
				switch (nod.Name)
				{
				case "thutu":
					thutu = int.Parse (nod.InnerText);
					break;
				case "state":
					state = bool.Parse (nod.InnerText);
					break;
				case "position":
					XmlNodeList modeldetail = nod.ChildNodes;
					foreach(XmlNode mod1 in modeldetail){
						if(mod1.Name == "x") {
							posM.x = float.Parse (mod1.InnerText);
						}
						if (mod1.Name == "y") {
							posM.y = float.Parse (mod1.InnerText);
						}
					}
					break;
				case "numberstart":
					numberstart = int.Parse (nod.InnerText);
					break;
				case "sanimation":
					sanimation = bool.Parse (nod.InnerText);
					break;
				case "timestart":
					// DateTime.Parse uses the current culture, so the stored text must be in a
					// format that culture accepts.
					timestart = DateTime.Parse (nod.InnerText);
					break;
				case "process":
					process = int.Parse (nod.InnerText);
					break;
				case "count":
					countM = int.Parse (nod.InnerText);
					break;
				case "foodname":
					XmlNodeList food1 = nod.ChildNodes;
					foreach(XmlNode fo in food1){
						if (fo.Name == "nfood1") {
							foodName[0] = fo.InnerText;
						}
						if (fo.Name == "nfood2") {
							foodName[1] = fo.InnerText;
						}
						if (fo.Name == "nfood3") {
							foodName[2] = fo.InnerText;
						}
						if (fo.Name == "nfood4") {
							foodName[3] = fo.InnerText;
						}
						if (fo.Name == "nfood5") {
							foodName[4] = fo.InnerText;
						}
					}
					break;
				case "foodcomplete":
					XmlNodeList complete = nod.ChildNodes;
					foreach(XmlNode fo in complete){
						if (fo.Name == "ctime1") {
							foodComplete[0] = fo.InnerText;
						}
						if (fo.Name == "ctime2") {
							foodComplete[1] = fo.InnerText;
						}
						if (fo.Name == "ctime3") {
							foodComplete[2] = fo.InnerText;
						}
						if (fo.Name == "ctime4") {
							foodComplete[3] = fo.InnerText;
						}
						if (fo.Name == "ctime5") {
							foodComplete[4] = fo.InnerText;
						}
					}
					break;
				case "timemake":
					XmlNodeList times1 = nod.ChildNodes;
					foreach(XmlNode fo in times1){
						if (fo.Name == "mtime1") {
							timemake[0] = int.Parse (fo.InnerText);
						}
						if (fo.Name == "mtime2") {
							timemake[1] = int.Parse (fo.InnerText);
						}
						if (fo.Name == "mtime3") {
							timemake[2] = int.Parse (fo.InnerText);
						}
						if (fo.Name == "mtime4") {
							timemake[3] = int.Parse (fo.InnerText);
						}
						if (fo.Name == "mtime5") {
							timemake[4] = int.Parse (fo.InnerText);
						}
					}
					break;
				}
			}
			// The machine is chosen by the thutu value rather than by record order. Two records
			// with the same thutu write to the same child, and the later one wins.
			GameObject go = objectmachines.transform.GetChild(thutu).gameObject;
			// Every listed machine is activated here; the record's state goes to isState rather
			// than controlling visibility.
			go.SetActive(true);
			go.transform.localPosition = posM;
			Machines mac = go.GetComponent<Machines>();
			mac.numberOStart = numberstart;
			mac.isState = state;
			mac.timeStart = timestart;
			mac.prossed = process;
			mac.count = countM;
			// Fresh arrays are created for each machine because foodName, timemake and
			// foodComplete are reused for the next record. Copying element by element keeps later
			// records from changing this machine's data.
			mac.processFodd = new string[5];
			mac.timeFood = new int[5];
			mac.completedFood = new string[5];
			for (int i = 0; i < 5; i++) {
				mac.processFodd [i] = foodName [i];
				mac.timeFood [i] = timemake [i];
				mac.completedFood [i] = foodComplete [i];
			}
		}
	}
	public void LoadFruitTree ()
	{
		// Reset so that the first fruittree record maps to child 0.
		countF = -1;
		TextAsset textAsset = (TextAsset)Resources.Load("FruitTree");
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textAsset.text);
		XmlNodeList nodeCar = xmlDoc.GetElementsByTagName("fruittree");
		foreach (XmlNode node in nodeCar)
		{
			countF += 1;
			XmlNodeList xmlContent = node.ChildNodes;
			foreach (XmlNode nod in xmlContent)
			{
				switch (nod.Name)
				{
				case "position":
					XmlNodeList modeldetail = nod.ChildNodes;
					foreach(XmlNode mod1 in modeldetail){
						if(mod1.Name == "x") {
							posF.x = float.Parse (mod1.InnerText);
						}
						if (mod1.Name == "y") {
							posF.y = float.Parse (mod1.InnerText);
						}
					}
					break;
				case "state":
					stateF = bool.Parse (nod.InnerText);
					break;
				case "timeStart":
					timestartF = DateTime.Parse (nod.InnerText);
					break;


				}

			}
			GameObject go = objectfruittree.gameObject.transform.GetChild(countF).gameObject;
			// The same state both shows or hides the tree and sets isStart on its FruitTrees
			// component.
			go.SetActive(stateF);
			go.transform.localPosition = posF;
			go.gameObject.GetComponent<FruitTrees>().isStart = stateF;
			go.gameObject.GetComponent<FruitTrees>().timeStart = timestartF;
		}
	}
	public void LoadTrangTri()
	{
		countT = -1;
		TextAsset textAsset = (TextAsset)Resources.Load("TrangTri");
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textAsset.text);
		XmlNodeList nodeCar = xmlDoc.GetElementsByTagName("trangtri");
		foreach (XmlNode node in nodeCar)
		{
			countT += 1;
			XmlNodeList xmlContent = node.ChildNodes;
			foreach (XmlNode nod in xmlContent)
			{
				switch (nod.Name)
				{
				case "position":
					XmlNodeList modeldetail = nod.ChildNodes;
					foreach(XmlNode mod1 in modeldetail){
						if(mod1.Name == "x") {
							posT.x = float.Parse (mod1.InnerText);
						}
						if (mod1.Name == "y") {
							posT.y = float.Parse (mod1.InnerText);
						}
					}
					break;
				case "state":
					stateT = bool.Parse (nod.InnerText);
					break;
				}
			}
			GameObject go = objecttrangtri.gameObject.transform.GetChild(countT).gameObject;
			// The position is set even when the decoration ends up inactive, so it is already
			// correct if it is enabled later.
			go.transform.localPosition = posT;
			go.gameObject.SetActive(stateT);
		}
	}
	public void LoadPath ()
	{
		TextAsset textAsset = (TextAsset)Resources.Load("Path");
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textAsset.text);
		// Reset so that the first path record maps to child 0 of objectdat.
		countP = -1;
		XmlNodeList nodeCar = xmlDoc.GetElementsByTagName("path");
		foreach (XmlNode node in nodeCar)
		{
			countP += 1;
			XmlNodeList xmlContent = node.ChildNodes;
			foreach (XmlNode nod in xmlContent)
			{
				switch (nod.Name)
				{
				case "position":
					XmlNodeList modeldetail = nod.ChildNodes;
					foreach(XmlNode mod1 in modeldetail){
						if(mod1.Name == "x") {
							posP.x = float.Parse (mod1.InnerText);
						}
						if (mod1.Name == "y") {
							posP.y = float.Parse (mod1.InnerText);
						}
					}
					break;
				case "state":
					stateP = bool.Parse (nod.InnerText);
					break;
				case "enable":
					enable = bool.Parse (nod.InnerText);
					break;
				case "statetree":
					statetree = bool.Parse (nod.InnerText);
					break;
				case "namechild":
					namechild = nod.InnerText;
					break;
				case "timestart":
					// An empty timestart is replaced by the current local time, so a plot with no
					// saved start begins timing from the load.
					if (nod.InnerText != string.Empty) {
						timestartP = DateTime.Parse (nod.InnerText);
					}
					else {
						timestartP = System.DateTime.Now;
					}
					break;
				}

			}
			GameObject go = objectdat.gameObject.transform.GetChild(countP).gameObject;
			// enable controls visibility, while state and statetree only set fields on the Dat
			// component.
			go.gameObject.SetActive(enable);
			go.gameObject.GetComponent<Dat>().state = stateP;
			go.gameObject.GetComponent<Dat>().statePlant = statetree;
			go.transform.localPosition = posP;
			// Only a child whose name equals namechild is activated and linked into Dat as go and
			// foodplant. If no child matches, those Dat fields stay as they were, and other
			// children are never deactivated here.
			if (namechild != string.Empty) {
				foreach (Transform t in go.transform)			{
					if (t.name == namechild) {
						t.gameObject.SetActive (true);
						go.GetComponent<Dat>().go = t.gameObject;
						t.gameObject.GetComponent<FoodPlant>().timeStart = timestartP;
						go.gameObject.GetComponent<Dat>().foodplant = t.gameObject.GetComponent<FoodPlant>();
					}
				}
			}
		}
	}

	public void LoadChuong ()
	{
		// Reset so that the first barn record maps to child 0 of objectchuong.
		countC = -1;
		TextAsset textAsset = (TextAsset)Resources.Load("Barn");
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textAsset.text);
		XmlNodeList nodeCar = xmlDoc.GetElementsByTagName("barn");
		GameObject go = objectchuong.gameObject;
		foreach (XmlNode node in nodeCar)
		{
			countC += 1;
			XmlNodeList xmlContent = node.ChildNodes;
			foreach (XmlNode nod in xmlContent)
			{
				// Reset for each child tag of a barn record, so inside childAnimal the counter
				// starts from 0 for each barn.
				countCA = -1;
				switch (nod.Name)
				{
				case "enable":
					// enable, state and positionB act on the barn as soon as they are met, so
					// their order within the record does not matter.
					go.transform.GetChild (countC).gameObject.SetActive (bool.Parse (nod.InnerText));
					break;
				case "state":
					go.transform.GetChild(countC).GetComponent<Barns>().isState = bool.Parse (nod.InnerText);
					break;
				case "positionB":
					XmlNodeList modeldetail = nod.ChildNodes;
					foreach(XmlNode mod1 in modeldetail){
						if(mod1.Name == "x") {
							posC.x = float.Parse (mod1.InnerText);
						}
						if (mod1.Name == "y") {
							posC.y = float.Parse (mod1.InnerText);
						}
					}
					// posC keeps the x or y of the previous barn when a positionB omits one of
					// them.
					go.transform.GetChild(countC).transform.localPosition = posC;
					break;
				case "childAnimal":
					XmlNodeList xmlAnouter = nod.ChildNodes;
					foreach (XmlNode nodC in xmlAnouter)
					{
						countCA += 1;
						XmlNodeList xmlCont = nodC.ChildNodes;
						foreach (XmlNode nodd in xmlCont)
						{
							switch (nodd.Name)
							{
							case "xA":
								posCA.x = float.Parse (nodd.InnerText);
								break;
							case "yA":
								posCA.y = float.Parse (nodd.InnerText);
								break;
							case "enableA":
								stateCA = bool.Parse (nodd.InnerText);
								break;
							case "posparent":
								countparent = int.Parse(nodd.InnerText);
								break;
							case "poschild":
								countchild = int.Parse(nodd.InnerText);
								break;
							case "enumstate":
								stateenum = nodd.InnerText;
								break;
							case "timestart":
								timestartCA = DateTime.Parse(nodd.InnerText);
								break;
							case "totaltime":
								totatime = int.Parse(nodd.InnerText);
								break;
							}
						}
						// The animal's target comes from posparent and poschild, not from the barn
						// counter. For example, posparent 2 and poschild 0 address the first child
						// of the third child of objectchuong. Tags an animal omits keep the
						// previous animal's values.
						go.gameObject.transform.GetChild(countparent).GetChild(countchild).gameObject.SetActive(stateCA);
						go.gameObject.transform.GetChild(countparent).GetChild(countchild).GetComponent<Animals>().timeStart = timestartCA;
						go.gameObject.transform.GetChild(countparent).GetChild(countchild).GetComponent<Animals>().stateEnum = stateenum;
						go.gameObject.transform.GetChild(countparent).GetChild(countchild).GetComponent<Animals>().totalTime = totatime;
					}
					break;
				}
			}

		}
	}
}
