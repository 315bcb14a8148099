/*
 * Handles planting and harvesting on one plot. A click asks Plan to show the plot's options or to
 * start a cut. A dragged item entering the trigger either plants a crop, when stock allows, or
 * harvests a ready crop. state marks the plot as planted and statePlant marks it as ready; CutTree
 * clears both, and TrongCay sets state.
 */
using UnityEngine;

public class Dat : MonoBehaviour {
	/// <summary>
	/// True once TrongCay has shown a crop child; cleared by CutTree.
	/// </summary>
	public bool state;

	public bool statePlant;
	Plan plan;
	public GameObject dialog;
	public GameObject go;
	public FoodPlant foodplant;
	GameManager gameManger;
	CropManager cropManager;
	BuyItemManager buy;
	UiControl ui;
	FlashItem flash;
	CameraManager camera;
	Vector3 pos;

	// Use this for initialization
	void Start () {
     
		flash = FlashItem.Instance;
		ui = UiControl.Instance;
		buy = BuyItemManager.Instance;
		plan = Plan.Instance;
	 	gameManger = GameManager.Instance;
	    cropManager = CropManager.Instance;
	    camera = CameraManager.Instance;
	}
	
	/// <summary>
	/// Ignored while ui.isCheckUI is set, which Item sets while its icon is being dragged. Each
	/// branch passes Plan a point 1.5 left of and 2 above the plot's world position.
	/// </summary>
	void OnMouseUp () {
		if(!ui.isCheckUI)
		{
			if(!state)
			{
				pos = new Vector3(transform.localPosition.x-0.5f,transform.localPosition.y+1f);
				plan.Dat(0,gameObject,0,false,0,new Vector2(transform.position.x-1.5f,transform.position.y+2f));
			}
			else
			{
				if(statePlant)
				{
					pos = new Vector3(transform.localPosition.x-0.5f,transform.localPosition.y+1f);
					plan.Cut(new Vector2(transform.position.x-1.5f,transform.position.y+2f));
				}
				else
				{
					// A growing crop passes its end time and total time from the child's
					// FoodPlant, and passes the crop child rather than the plot.
					plan.Dat(foodplant.timeEnd,go,foodplant.totalTime,true,1,new Vector2(transform.position.x-1.5f,transform.position.y+2f));
				}
			}
		}

	}
	/// <summary>
	/// Planting runs only on an empty plot and matches the entering collider's name. With stock
	/// above zero it shows the crop, takes one from stock and calls Plan with mode 1; otherwise it
	/// opens the food purchase for that crop. For example, numberNgo 1 plants Corn and leaves 0, so
	/// the next Corn opens the shop.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other)
	{
		if(!state)
		{
			switch (other.name) {
					
				case "Wheat":
				if(cropManager.numberLuaMi>0)
				{
					TrongCay(other.name);
					-- cropManager.numberLuaMi;
					plan.Dat(0,gameObject,0,false,1,new Vector2(transform.position.x-1.5f,transform.position.y+2f));
						
				}
				else
				{
					buy.SelectFood("Wheat",1,"Null",0);
				}
					break;
						
				case "Carrot":
				if(cropManager.numberCaRot>0)
				{
					TrongCay(other.name);
					-- cropManager.numberCaRot;
					plan.Dat(0,gameObject,0,false,1,new Vector2(transform.position.x-1.5f,transform.position.y+2f));
						
				}
				else
				{
					buy.SelectFood("Carrot",1,"Null",0);
				}
						break;
						
				case "Corn":
				if(cropManager.numberNgo>0)
				{
					TrongCay(other.name);
					-- cropManager.numberNgo;
					plan.Dat(0,gameObject,0,false,1,new Vector2(transform.position.x-1.5f,transform.position.y+2f));
						
				}
				else
				{
					buy.SelectFood("Corn",1,"Null",0);
				}
						break;
						
				case "Sugarcane":
				if(cropManager.numberMia>0)
				{
					TrongCay(other.name);
					-- cropManager.numberMia;
					plan.Dat(0,gameObject,0,false,1,new Vector2(transform.position.x-1.5f,transform.position.y+2f));
						
				}
				else
				{
					buy.SelectFood("Sugarcane",1,"Null",0);
				}
						break;
						
				case "Soybean":
				if(cropManager.numberDauTuong>0)
				{
					TrongCay(other.name);
					-- cropManager.numberDauTuong;
					plan.Dat(0,gameObject,0,false,1,new Vector2(transform.position.x-1.5f,transform.position.y+2f));
						
				}
				else
				{
					buy.SelectFood("Soybean",1,"Null",0);
				}
						break;
						
				case "Lavender":
				if(cropManager.numberOaiHuong>0)
				{
					TrongCay(other.name);
					-- cropManager.numberOaiHuong;
					plan.Dat(0,gameObject,0,false,1,new Vector2(transform.position.x-1.5f,transform.position.y+2f));
						
				}
				else
				{
					buy.SelectFood("Lavender",1,"Null",0);
				}
						break;
				default:
						break;
				}
		}
			// Runs after the planting switch, whatever state holds. Harvesting needs a ready crop
			// and room in storage. Experience and produce are credited by the child's name, so go
			// must still hold the crop child here.
			if(statePlant && other.name =="Cut")
			{
				if(cropManager.stateStoreFood)
				{
					CutTree();
					gameManger.CreatExperience(go.name);
					cropManager.CreateNumberFoodPlant(go.name);
				}
				else
				{
					cropManager.ShowBroadFoodStorage();
					dialog.SetActive(true);
					dialog.gameObject.GetComponent<Dialog>().name="Warehouses full of food";
				}
			}
	}



	/// <summary>
	/// The child must be named exactly as the crop; otherwise FindChild returns null and
	/// .gameObject throws.
	/// </summary>
	void TrongCay (string name)
	{
		go = transform.FindChild(""+name+"").gameObject;
		go.SetActive(true);
		foodplant = go.GetComponent<FoodPlant>();
		state = true;

	}
	/// <summary>
	/// go stays assigned after being hidden, so go.name is still available to the harvest flash and
	/// to the calls that follow in OnTriggerEnter2D.
	/// </summary>
	void CutTree ()
	{
		state = false;
		statePlant = false;
		go.SetActive(false);
		flash.FlashStar(transform.position);
		flash.FlashHavert(transform.position,go.name);



	}
}
