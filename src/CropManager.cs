/*
 * Keeps crop counts and upgrade-part counts for the storage silo and drives its board UI. Each
 * frame Update recomputes totalFood and the fullness flag, restyles the three part buttons, and
 * shows buttonCheck only while numberBulong, numberNail and numberSmallWooden are each exactly 1.
 * A mouse release opens the board unless UiControl.isCheckUI is set. BtUpgrade switches the board
 * to the upgrade panel, and CheckUpgrade spends the three parts for 25 more capacity and closes
 * the board. Other scripts add crops through CreateNumberFoodPlant or by writing the public
 * counters directly.
 */
using UnityEngine;

public class CropManager : Singleton <CropManager>
{
	public int numberLuaMi;
	public int numberCaRot;
	public int numberNgo;
	public int numberMia;
	public int numberDauTuong;
	public int numberOaiHuong;

	public int numberTao;
	public int numberAnhDao;
	public int numberCaCao;
	public int numberManXoi;
	public int numberPhucBon;
	public int numberCaPhe;

	public int numberBulong;
	public int numberNail;
	public int numberSmallWooden;

	/// <summary>
	/// Storage capacity: it is the denominator on the board and grows by 25 with each upgrade.
	/// </summary>
	public int numberStoreFood;
	/// <summary>
	/// True only while totalFood is below numberStoreFood - 2; see TotalFood.
	/// </summary>
	public bool stateStoreFood;
	public int totalFood;

	public GameObject boardstorage;
	public UILabel totalandnumber;
	public UILabel labelPage;
	public UILabel labelBefor;
	public UILabel labelAfter;
	public GameObject panelFood;
	public GameObject panelUpgrade;

	public GameObject luami;
	public GameObject ngo;
	public GameObject carot;
	public GameObject mia;
	public GameObject dautuong;
	public GameObject oaihuong;
	public GameObject tao;
	public GameObject anhdao;
	public GameObject mamxoi;
	public GameObject cacoa;
	public GameObject cafe;
	public GameObject buttonBullong;
	public GameObject buttonNail;
	public GameObject buttonSmallWooden;
	public GameObject buttonCheck;

	private GameManager game;
	private UiControl ui;

	// Use this for initialization
	void Start () {
		// The singletons are read in Start because Unity runs Awake on every active object, which
		// is where Singleton sets Instance, before any Start.
		game = Singleton<GameManager>.Instance;
		// The board starts hidden until OnMouseUp or ShowBroadFoodStorage opens it.
		boardstorage.SetActive(false);
		ui =  Singleton<UiControl>.Instance;
	}
	
	// Update is called once per frame
	void Update () {
		TotalFood();
		UpdateItemStorage();
		// UpdateItemStorage has just disabled each buy button's collider once its count reached 1.
		if(numberSmallWooden == 1 && numberNail == 1 && numberBulong == 1)
		{
			buttonCheck.SetActive(true);
		}
		else
		{
			buttonCheck.SetActive(false);
		}
	}


	public void OnMouseUp()
	{
		// Ignored while isCheckUI is set; otherwise ShowIsStack is called with "Crop" before the
		// board opens.
		if(!ui.isCheckUI)
		{
			ui.ShowIsStack("Crop");
			ShowBroadFoodStorage();
		}
	}
	//Show Broard
	public void ShowBroadFoodStorage()
	{
		boardstorage.SetActive(true);
		panelFood.SetActive(true);
		panelUpgrade.SetActive(false);
		labelPage.text="Silo Storage";
		// Example: 30 crops with capacity 50 reads "30 / 50"; totalFood is current because Update
		// recomputes it every frame.
		totalandnumber.text=""+totalFood+" / "+numberStoreFood;

		// Slot labels are written only here, so they show the counts as of opening and miss later
		// changes.
		UpdateFoodStorage();
		Singleton<Plan>.Instance.UnLock();
	}
	//Exit Broard
	public void Exit()
	{
		boardstorage.SetActive(false);

	}

	public void BuyBulong (){
		numberBulong+=1;
	}

	public void BuyNail(){
		numberNail+=1;
	}
	
	public void BuySmallWooden(){
		numberSmallWooden+=1;
	}

	public void CheckUpgrade(){
		numberBulong = 0 ;
		numberNail = 0;
		numberSmallWooden =0;
		// Capacity grows by a fixed 25, which matches the after-value BtUpgrade displays.
		numberStoreFood += 25;
		Exit();
	}

	// Tinh tong hoa ma
	public void TotalFood()
	{
		totalFood = numberLuaMi+numberCaRot+numberNgo+numberMia+numberDauTuong+numberOaiHuong+numberTao+numberAnhDao+numberCaPhe+numberManXoi+numberPhucBon+numberCaCao;

		// Example with capacity 50: a total of 47 gives true and 48 gives false; when true, a +2
		// from CreateNumberFoodPlant leaves the total at most 49, still under capacity.
		if(totalFood < numberStoreFood-2 )
		{
			stateStoreFood = true;
		}
		else{
			stateStoreFood = false;
		}
	}

	public void CreateNumberFoodPlant(string nameFood)
	{
		// Each recognised name adds 2; any other name changes no counter, but TotalFood still
		// runs, so totalFood and the flag are current at once instead of next frame.
		switch(nameFood)
		{
		case "Wheat":
			numberLuaMi+=2;
			break;
		case "Carrot":
			numberCaRot+=2;
			break;
		case "Corn":
			numberNgo+=2;
			break;
		case "Sugarcane":
			numberMia+=2;
			break;
		case "Soybean":
			numberDauTuong+=2;
			break;
		case "Lavender":
			numberOaiHuong +=2;
			break;
		}
		TotalFood();
	}
	public void BtUpgrade()
	{
		labelPage.text="Silo Upgrade";
		panelFood.SetActive(false);
		panelUpgrade.SetActive(true);
		labelBefor.text = ""+numberStoreFood;
		// Example: capacity 50 shows 50 before and 75 after.
		labelAfter.text = ""+(numberStoreFood +25);
	}

	void UpdateFoodStorage()
	{
		// Each slot object must have its count UILabel as child 0.
		luami.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = ""+ numberLuaMi;
		ngo.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = ""+ numberNgo;
		mia.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = ""+ numberMia;
		dautuong.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = ""+ numberDauTuong;
		carot.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = ""+ numberCaRot;
		oaihuong.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = ""+ numberOaiHuong;
		tao.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = ""+ numberTao;
		anhdao.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = ""+ numberAnhDao;
		mamxoi.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = ""+ numberManXoi;
		cacoa.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = ""+ numberCaCao;
		cafe.gameObject.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = ""+ numberCaPhe;
	}

	/// <summary>
	/// For each part, a count of 1 disables the collider so the button can't be clicked again and
	/// turns both labels green. Any other count leaves it clickable, with child 0 red and child 1
	/// black. Child 1 shows the count in both cases.
	/// </summary>
	void UpdateItemStorage()
	{
		//Buy bulong
		if(numberBulong == 1)
		{
			buttonBullong.gameObject.GetComponent<Collider>().enabled = false;
			buttonBullong.transform.GetChild(0).GetComponent<UILabel>().color= Color.green;
			buttonBullong.transform.GetChild(1).GetComponent<UILabel>().color= Color.green;
			buttonBullong.transform.GetChild(1).GetComponent<UILabel>().text = ""+numberBulong;
		}
		else
		{
			buttonBullong.gameObject.GetComponent<Collider>().enabled = true;
			buttonBullong.transform.GetChild(0).GetComponent<UILabel>().color= Color.red;
			buttonBullong.transform.GetChild(1).GetComponent<UILabel>().color= Color.black;
			buttonBullong.transform.GetChild(1).GetComponent<UILabel>().text = ""+numberBulong;
		}
		//Buy nail
		if(numberNail == 1)
		{
			buttonNail.gameObject.GetComponent<Collider>().enabled = false;
			buttonNail.transform.GetChild(0).GetComponent<UILabel>().color= Color.green;
			buttonNail.transform.GetChild(1).GetComponent<UILabel>().color= Color.green;
			buttonNail.transform.GetChild(1).GetComponent<UILabel>().text = ""+numberNail;
		}
		else
		{
			buttonNail.gameObject.GetComponent<Collider>().enabled = true;
			buttonNail.transform.GetChild(0).GetComponent<UILabel>().color= Color.red;
			buttonNail.transform.GetChild(1).GetComponent<UILabel>().color= Color.black;
			buttonNail.transform.GetChild(1).GetComponent<UILabel>().text = ""+numberNail;
		}
		//Buy small wooden
		if(numberSmallWooden == 1)
		{
			buttonSmallWooden.gameObject.GetComponent<Collider>().enabled = false;
			buttonSmallWooden.transform.GetChild(0).GetComponent<UILabel>().color= Color.green;
			buttonSmallWooden.transform.GetChild(1).GetComponent<UILabel>().color= Color.green;
			buttonSmallWooden.transform.GetChild(1).GetComponent<UILabel>().text = ""+numberSmallWooden;
		}
		else
		{
			buttonSmallWooden.gameObject.GetComponent<Collider>().enabled = true;
			buttonSmallWooden.transform.GetChild(0).GetComponent<UILabel>().color= Color.red;
			buttonSmallWooden.transform.GetChild(1).GetComponent<UILabel>().color= Color.black;
			buttonSmallWooden.transform.GetChild(1).GetComponent<UILabel>().text = ""+numberSmallWooden;
		}

	}
}
