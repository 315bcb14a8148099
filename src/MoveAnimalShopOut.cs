/*
 * Places an animal dragged out of the shop into a matching pen. The copy follows the cursor until
 * the first left-button release. At that point a point test at its position removes it if it is
 * over no collider. Otherwise the next trigger-stay call passes the touched object to
 * CheckGameObject, which picks the pen name and price from the animal's name. CloneAnimals then
 * reveals a slot, charges gold and raises the shop count.
 */
using UnityEngine;

public class MoveAnimalShopOut : MonoBehaviour {

	MoveAnimalShopOut script;
	BuyItemManager buy;
	Animator animator;
	Plan plan;
	GameManager game;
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
		script = GetComponent<MoveAnimalShopOut> ();
		// Input.mousePosition has z 0, so z + 10 puts the copy 10 units in front of the camera at
		// the cursor.
		gameObject.transform.localPosition = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z + 10));
	}

	// Update is called once per frame
	void Update () {
		// Set in Start and cleared on release, so the copy stops following once dropped.
		if (state) {
			gameObject.transform.localPosition = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z + 10));
		}
		
		if (Input.GetMouseButtonUp (0)) {
			isMouseUp = true;
			state = false;
			Vector3 mousePos2D = gameObject.transform.localPosition;
			// A zero direction makes this a point test: it only finds colliders under the drop
			// position.
			RaycastHit2D hit = Physics2D.Raycast(mousePos2D,Vector2.zero);
			if (hit.collider == null) {
				Destroy (gameObject);
			}
		}
	}

	void OnTriggerStay2D (Collider2D other) {
		
		// Overlaps during the drag are ignored; only after release does a touched object count as
		// the drop target.
		if (isMouseUp) {
			CheckGameObject (other.gameObject);
		}
	}

	void CheckGameObject(GameObject other)
	{

		// Unlisted names fall through, leaving the copy in place with nothing charged.
		switch (gameObject.name) {
		    case "Chicken":
			    CloneAnimals ("Chicken", "ChickenCoop", other, 140);
			    break;
		    case "Cow":
			    CloneAnimals ("Cow", "CowPen", other, 300);
			break;
		    case "Pig":
			    CloneAnimals ("Pig", "PigPen", other, 500);
			break;
		   case "Goat":
			    CloneAnimals ("Goat", "GoatPen", other, 1150);
			break;
		    case "Rabbit":
			    CloneAnimals ("Rabbit", "RabbitHutch", other, 650);
			break;
		    case "Sheep":
			    CloneAnimals ("Sheep", "SheepPen",other, 800);
			break;
		    case "Fish":
			    CloneAnimals ("Fish", "FishPond", other, 600);
			break;
		

		}
	}

	void CloneAnimals(string nameAnimals, string nameChuong , GameObject nameOther , int pirce){
		
		// Any object other than the matching pen, such as a wrong pen, just removes the copy.
		if (nameOther.name == nameChuong) {
			transform.parent = nameOther.transform;
			animator.SetTrigger ("Idle");
			// The pen pre-holds inactive animals; the first inactive one is shown in place of this
			// dragged copy, and gold is charged only then. With no free slot the copy is removed and
			// nothing is charged.
			Destroy (gameObject);
			GameObject free = null;
			foreach (Transform child in nameOther.transform) {
				if (child.gameObject.activeSelf == false) {
					free = child.gameObject;
					break;
				}
			}
			if (free == null) {
				return;
			}
			free.SetActive (true);
			game.gold -= pirce;
			// Destroy is deferred to the end of the frame, so the name is still readable; indices
			// 0 to 6 follow the order of the switch above.
			switch (gameObject.name) {
			case "Chicken":
				buy.arrayNumberShopAnimal [0]++;
				break;
			case "Cow":
				buy.arrayNumberShopAnimal [1]++;
				break;
			case "Pig":
				buy.arrayNumberShopAnimal [2]++;
				break;
			case "Goat":
				buy.arrayNumberShopAnimal [3]++;
				break;
			case "Rabbit":
				buy.arrayNumberShopAnimal [4]++;
				break;
			case "Sheep":
				buy.arrayNumberShopAnimal [5]++;
				break;
			case "Fish":
				buy.arrayNumberShopAnimal [6]++;
				break;
			}

		}else{
			Destroy (gameObject);
		}

	}

}
