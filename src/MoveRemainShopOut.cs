/*
 * Places a pen, machine, tree or decoration dragged out of the shop. The copy follows the cursor
 * each frame. On the frame of release it is removed if it overlaps any trigger. Otherwise
 * CheckGameObject picks a group object name and price from the copy's name. CloneObject finds that
 * group and shows the first inactive child with the same name at the drop spot. It then charges
 * gold and, for pens and machines, raises a shop count.
 */
using UnityEngine;

public class MoveRemainShopOut : MonoBehaviour {

	GameManager game;
	MoveRemainShopOut script;
	Animator animator;
	BuyItemManager buy;
	Plan plan;
	bool state;
	bool isMouseUp;

	bool isCollision;

	// Use this for initialization
	void Start () {
		game = Singleton<GameManager>.Instance;
		plan = Singleton<Plan>.Instance;
		buy = Singleton<BuyItemManager>.Instance;
		animator = transform.GetComponent<Animator> ();
		state = true;
		script = GetComponent<MoveRemainShopOut> ();
		// Mouse z is 0, so the copy starts 10 units in front of the camera under the cursor.
		gameObject.transform.localPosition = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z + 10));
	}

	// Update is called once per frame
	void Update () {
		if (state) {
			gameObject.transform.localPosition = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z + 10));
		}
		
		// True only in the frame of release, so the placement check runs once per release.
		if (Input.GetMouseButtonUp (0)) {
			// Set by trigger stay and cleared by exit, so any overlap at release discards the
			// copy.
			if (isCollision) {
				Destroy (gameObject);
			} else {
				CheckGameObject ();
			}
		}
	}

	void OnTriggerStay2D (Collider2D other) {
		if (other != null) {
			isCollision = true;
		}
	}

	void OnTriggerExit2D (Collider2D other) {
		isCollision = false;
	}

	void CheckGameObject(){
		// Maps name to group and price: "CowPen" goes under "Chuong" for 25 gold, "Loom" under
		// "MayMoc" for 5000. Unlisted names do nothing, so the copy stays.
		switch (gameObject.name) {
		case "Patch": 		
			CloneObject ("Dat", 1);
			break;
		case "ChickenCoop": 
			CloneObject ("Chuong", 5);
			break;
		case "CowPen": 		
			CloneObject ("Chuong", 25);
			break;
		case "PigPen": 		
			CloneObject ("Chuong", 150);
			break;
		case "GoatPen":		
			CloneObject ("Chuong", 1000);
			break;
		case "RabbitHutch": 
			CloneObject ("Chuong", 300);
			break;
		case "SheepPen": 	
			CloneObject ("Chuong", 600);
			break;
		case "FeedMill":	
			CloneObject ("MayMoc", 1000);
			break;
		case "Bakery": 	
			CloneObject ("MayMoc", 3000);
			break;
		case "Loom": 
			CloneObject ("MayMoc", 5000);
			break;
		case "PieMaker":
			CloneObject ("MayMoc", 4000);
			break;
		case "PopcornCart": 
			CloneObject ("MayMoc", 4200);
			break;
		case "DailyMaker": 
			CloneObject ("MayMoc", 2500);
			break;
		case "SugarMill": 
			CloneObject ("MayMoc", 3000);
			break;
		case "AppleTree": 
			CloneObject ("FruitTree", 160);
			break;
		case "RaspbenyTree":
			CloneObject ("FruitTree", 220);
			break;
		case "BlacbenyTree":
			CloneObject ("FruitTree", 530);
			break;
		case "CocoaTree":
			CloneObject ("FruitTree", 550);
			break;
		case "CoffeeTree":
			CloneObject ("FruitTree", 775);
			break;
		case "Sunflower":
			CloneObject ("TrangTri", 50);
			break;
		case "BambooFence":
			CloneObject ("TrangTri", 100);
			break;
		case "WhileBrick":
			CloneObject ("TrangTri",20);
			break;
		case "Scanecrow":
			CloneObject ("TrangTri", 50);
			break;
		case "GravedPath":
			CloneObject ("TrangTri", 100);
			break;
		case "BindAway":
			CloneObject ("TrangTri", 150);
			break;
		case "Wheelbarrow":
			CloneObject ("TrangTri", 150);
			break;
		case "Garden":
			CloneObject ("TrangTri", 200);
			break;
		case "FlowerPor":
			CloneObject ("TrangTri", 250);
			break;
		case "GardenFrame":
			CloneObject ("TrangTri", 250);
			break;
		case "RoundPanteme":
			CloneObject ("TrangTri", 300);
			break;
		case "StreetLight":
			CloneObject ("TrangTri", 300);
			break;
		case "WoodPath":
			CloneObject ("TrangTri", 350);
			break;
		case "WhiteFence":
			CloneObject ("TrangTri", 350);
			break;
		case "Bench":
			CloneObject ("TrangTri", 600);
			break;
		case "Fount":
			CloneObject ("TrangTri", 600);
			break;
		case "GandenFrame":
			CloneObject ("TrangTri", 850);
			break;
		case "Pamilion":
			CloneObject ("TrangTri", 1000);
			break;

		}
	}

	void CloneObject(string parent, int price){
		// The empty strings leave the name unchanged; GameObject.Find searches active objects by
		// that name.
		GameObject parentObject = GameObject.Find ("" + parent + "");
		transform.parent = parentObject.transform;
		// Reuses the first inactive child with the same name, moving it to the drop point and
		// removing the dragged copy; with no such child the copy is removed and nothing charged.
		Destroy (gameObject);
		GameObject free = null;
		foreach (Transform child in parentObject.transform) {
			if (child.gameObject.activeSelf == false) {
				// A group holds several kinds, so the child must share the dragged copy's name.
				if(child.name == gameObject.name){
					free = child.gameObject;
					break;
				}
			}
		}
		if (free == null) {
			return;
		}
		free.SetActive (true);
		// Reparenting above kept the copy's world position, so its localPosition is now in the
		// group's space, the same space as free.
		free.transform.localPosition = gameObject.transform.localPosition;
		game.gold -= price;
		// Pens use arrayNumberShopChuong 0 to 6 in switch order; machines use
		// arrayNumberShopMayMoc with their own indices (Loom 6, DailyMaker 2). Trees and
		// decorations charge gold but touch no count.
		switch (gameObject.name) {
		    case "Patch":
			      buy.arrayNumberShopChuong [0]++;
			break;
		    case "ChickenCoop":
			      buy.arrayNumberShopChuong [1]++;
			break;
		    case "CowPen":
			     buy.arrayNumberShopChuong [2]++;
			break;
		    case "PigPen":
			     buy.arrayNumberShopChuong [3]++;
			break;
		    case "GoatPen":
			     buy.arrayNumberShopChuong [4]++;
			break;
		    case "RabbitHutch":
			     buy.arrayNumberShopChuong [5]++;
			break;
		    case "SheepPen":
			     buy.arrayNumberShopChuong [6]++;
			break;
		    case "FeedMill":
			     buy.arrayNumberShopMayMoc [0]++;
			break;
		    case "Bakery":
			     buy.arrayNumberShopMayMoc [1]++;
			break;
		    case "Loom":
			     buy.arrayNumberShopMayMoc [6]++;
			break;
		    case "PieMaker":
			     buy.arrayNumberShopMayMoc [4]++;
			break;
		    case "PopcornCart":
			     buy.arrayNumberShopMayMoc [5]++;
			break;
		    case "DailyMaker":
			     buy.arrayNumberShopMayMoc [2]++;
			break;
		    case "SugarMill":
			     buy.arrayNumberShopMayMoc [3]++;
			break;
		}
	}

}
