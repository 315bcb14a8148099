/*
 * Turns a selection of a shop entry into a purchase attempt. Start caches the shared managers, and
 * OnSelect acts on every other selection. PathString picks a Resources folder from the object's
 * tag. DeterminedObject maps the object's name to an owned count, a cap and a price, and hands
 * them to BuyObject. The prefab loaded is that folder plus the object's own name, so the entry's
 * name must match a prefab file. For example, an object named "Cow" and tagged "Animal" loads
 * "Prefabs/Animals/Cow" at price 300.
 */
using UnityEngine;

public class BuyItem : MonoBehaviour {

	UiControl uiControl;
	GameManager game;
	BuyItemManager buy;
	Plan plan;

	/// <summary>
	/// Counts selections. It cycles 1, 2, 0, so only the first selection of each pair triggers a
	/// purchase.
	/// </summary>
	int click = 0;
	/// <summary>
	/// Set by PathString and kept between calls. A tag not listed there reuses the last folder, or
	/// null on the first call.
	/// </summary>
	string path;
	// Use this for initialization
	void Start () {
		// Cached once here; later purchases use these references without reading Instance again.
		buy = BuyItemManager.Instance;
		uiControl = UiControl.Instance;
		game = GameManager.Instance;
	    plan = Plan.Instance;
	}
	/// <summary>
	/// Acts only on odd selections. The first sets click to 1 and buys, and the second resets it to
	/// 0 without buying, so two selections in a row give one purchase attempt.
	/// </summary>
	void OnSelect()
	{
		
		click ++;
		if(click == 1)
		{
			// The return value is ignored; the call matters because it stores the folder in path
			// before DeterminedObject runs.
			PathString();
		    DeterminedObject ();
			
				

			
		}

		if(click ==2)
		{
			click =0;
		}
	}
	/// <summary>
	/// Matches the tag exactly and stores the folder in path as well as returning it. A tag not
	/// listed leaves path as it was.
	/// </summary>
	string PathString ()
	{
		switch (gameObject.tag) {
				
			case "TrangTri":
			path="Prefabs/TrangTri/";
				break;
				
			case "Chuong":
			path="Prefabs/Chuong/";
				
				break;
				
			case "Animal":
			path="Prefabs/Animals/";
				
				break;
				
			case "MayMocs":
			path="Prefabs/Machines/";
				
				break;
				
			case "FruitTree":
			path="Prefabs/FruitTree/";
				
				break;
				
			default:
				break;
			}	
		return path;
	}
	void DeterminedObject ()
	{
		// Pen and coop entries read their owned count and cap from the Chuong arrays, animals from
		// the Animal arrays and machines from the MayMoc arrays, at index 0 to 6 in case order.
		// Names not listed do nothing.
		switch (gameObject.name) {
				
			case "Patch":
			BuyObject(gameObject.name,buy.arrayNumberShopChuong[0],buy.arrayMaxShopChuong[0],1);
				
				break;
			case "ChickenCoop":
			BuyObject(gameObject.name,buy.arrayNumberShopChuong[1],buy.arrayMaxShopChuong[1],5);
				
				break;
			case "CowPen":
			BuyObject(gameObject.name,buy.arrayNumberShopChuong[2],buy.arrayMaxShopChuong[2],25);
				
				break;
			case "PigPen":
			BuyObject(gameObject.name,buy.arrayNumberShopChuong[3],buy.arrayMaxShopChuong[3],150);
				
				break;
			case "GoatPen":
			BuyObject(gameObject.name,buy.arrayNumberShopChuong[4],buy.arrayMaxShopChuong[4],1000);
				
				break;
			case "RabbitHutch":
			BuyObject(gameObject.name,buy.arrayNumberShopChuong[5],buy.arrayMaxShopChuong[5],300);
				
				break;
			case "SheepPen":
			BuyObject(gameObject.name,buy.arrayNumberShopChuong[6],buy.arrayMaxShopChuong[6],600);
				
				break;
				//Animal
				
				
			case "Chicken":
			BuyObject(gameObject.name,buy.arrayNumberShopAnimal[0],buy.arrayMaxShopAnimal[0],140);
				
				break;
				
			case "Cow":
			BuyObject(gameObject.name,buy.arrayNumberShopAnimal[1],buy.arrayMaxShopAnimal[1],300);
				
				break;
				
			case "Pig":
			BuyObject(gameObject.name,buy.arrayNumberShopAnimal[2],buy.arrayMaxShopAnimal[2],500);
				
				break;
				
			case "Goat":
			BuyObject(gameObject.name,buy.arrayNumberShopAnimal[3],buy.arrayMaxShopAnimal[3],1150);
				
				break;
				
			case "Rabbit":
			BuyObject(gameObject.name,buy.arrayNumberShopAnimal[4],buy.arrayMaxShopAnimal[4],650);
				
				break;
				
			case "Sheep":
			BuyObject(gameObject.name,buy.arrayNumberShopAnimal[5],buy.arrayMaxShopAnimal[5],800);
				
				break;
				
			case "Fish":
			BuyObject(gameObject.name,buy.arrayNumberShopAnimal[6],buy.arrayMaxShopAnimal[6],600);
				
				break;
				
				//MayMoc
				
				
			case "FeedMill":
			BuyObject(gameObject.name,buy.arrayNumberShopMayMoc[0],buy.arrayMaxShopMayMoc[0],1000);
				
				break;
			case "Bakery":
			BuyObject(gameObject.name,buy.arrayNumberShopMayMoc[1],buy.arrayMaxShopMayMoc[1],3000);
				
				break;
				
			case "DailyMaker":
			BuyObject(gameObject.name,buy.arrayNumberShopMayMoc[2],buy.arrayMaxShopMayMoc[2],2500);
				
				break;
				
			case "SugarMill":
			BuyObject(gameObject.name,buy.arrayNumberShopMayMoc[3],buy.arrayMaxShopMayMoc[3],3000);
				
				break;
			case "PieMaker":
			BuyObject(gameObject.name,buy.arrayNumberShopMayMoc[4],buy.arrayMaxShopMayMoc[4],4000);
				
				break;
				
			case "PopcornCart":
			BuyObject(gameObject.name,buy.arrayNumberShopMayMoc[5],buy.arrayMaxShopMayMoc[5],4200);
				
				break;
			case "Loom":
			BuyObject(gameObject.name,buy.arrayNumberShopMayMoc[6],buy.arrayMaxShopMayMoc[6],5000);
				
				break;
				
				
			//FruitTree
			
			case "AppleTree":
			// Fruit trees and decorations pass the constants 2 and 3, so the count check in
			// BuyObject (2 < 3) always passes and only gold limits the purchase.
			BuyObject(gameObject.name,2,3,160);
				
				break;
				
			case "RaspbenyTree":
			BuyObject(gameObject.name,2,3,220);
				
				break;
				
			case "BlacbenyTree":
			BuyObject(gameObject.name,2,3,530);
				
				break;
				
			case "CocoaTree":
			BuyObject(gameObject.name,2,3,550);
				
				break;
				
			case "CoffeeTree":
			BuyObject(gameObject.name,2,3,775);
				
				break;
				//Tang trang tri
				
			case "Sunflower":
				
			BuyObject(gameObject.name,2,3,50);
				
				break;
				
			case "BambooFence":
				
			BuyObject(gameObject.name,2,3,100);
				
				break;
				
			case "WhileBrick":
				
			BuyObject(gameObject.name,2,3,20);
				
				break;
				
			case "Scanecrow":
				
			BuyObject(gameObject.name,2,3,50);
				
				break;
				
			case "GravedPath":
				
			BuyObject(gameObject.name,2,3,100);
				
				break;
				
			case "BindAway":
				
			BuyObject(gameObject.name,2,3,150);
				
				break;
				
			case "Wheelbarrow":
				
			BuyObject(gameObject.name,2,3,150);
				
				break;
				
			case "Garden":
				
			BuyObject(gameObject.name,2,3,200);
				
				break;
				
			case "FlowerPor":
				
			BuyObject(gameObject.name,2,3,250);
				
				break;
				
			case "GardenFrame":
				
			BuyObject(gameObject.name,2,3,250);
				
				break;
				
			case "RoundPanteme":
				
			BuyObject(gameObject.name,2,3,300);
				
				break;
				
			case "StreetLight":
				
			BuyObject(gameObject.name,2,3,300);
				
				break;
				
			case "WoodPath":
				
			BuyObject(gameObject.name,2,3,350);
				
				break;
				
			case "WhiteFence":
				
			BuyObject(gameObject.name,2,3,350);
				
				break;
				
			case "Bench":
				
			BuyObject(gameObject.name,2,3,600);
				
				break;
				
			case "Fount":
				
			BuyObject(gameObject.name,2,3,600);
				
				break;
				
			case "GandenFrame":
				
			BuyObject(gameObject.name,2,3,850);
				
				break;
				
			case "Pamilion":
				
			BuyObject(gameObject.name,2,3,1000);
				
				break;
				
			default:
				break;
			}
	}
	/// <summary>
	/// Does nothing once nNumber has reached mNumber. Otherwise it loads and instantiates the
	/// prefab when gold is at least price (gold 300 buys a Cow priced exactly 300), and shows the
	/// buy-gold panel when gold is lower. The tab bar is moved down in both branches. The counts
	/// arrive as int copies, so they reflect the arrays at the moment of the call.
	/// </summary>
	void BuyObject(string nameObject, int nNumber,int mNumber,int price)
	{
	    if(nNumber<mNumber)
		{
			if(game.gold >= price)
			{
				// PathString runs again here and derives the same folder from the tag. If no
				// prefab exists at that path, Resources.Load returns null and Instantiate throws.
				GameObject obj = Instantiate(Resources.Load(PathString() +""+nameObject))as GameObject;
				// Instantiate gives the copy a "(Clone)" suffix; renaming it gives the new object
				// the plain item name.
				obj.name=gameObject.name;
				uiControl.MoveDownTabBar();
			}else
			{
				uiControl.MoveDownTabBar();
				buy.ShowPanelBuyGold();

			}
				
			
		}
	   
	}
}
