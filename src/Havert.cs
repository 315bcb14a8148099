/*
 * Shows a harvested or crafted product as a sprite, flies it to one of two storage objects in the
 * scene and then removes it. Start caches the renderer and both storage objects, then calls
 * ChangedItem. ChangedItem matches the GameObject's name to pick a sprite from one of the
 * Inspector-filled arrays and starts a two-second iTween move. Destroy is scheduled for the same
 * two seconds, so the object disappears as it arrives. Every case reads the renderer and the
 * storage objects, so Start must set them before ChangedItem runs.
 */
using UnityEngine;

public class Havert : MonoBehaviour {

	/// <summary>
	/// Move targets, looked up by name in Start; plain crops go to storageFood and everything else
	/// goes to storageItem.
	/// </summary>
	GameObject storageFood;
	GameObject storageItem;

	/// <summary>
	/// Sprite sets filled in the Inspector and read at fixed positions in ChangedItem, so each
	/// array must reach its highest index: foodPlant, animals and foodMill need 7 entries,
	/// foodSugar, foodDaily, foodBackery, foodLoom and foodPie need 3, and foodPopcorn needs 2. A
	/// shorter array throws IndexOutOfRangeException, but only when a name that reaches the missing
	/// index is handled.
	/// </summary>
	public Sprite[] foodPlant;
	public Sprite[] animals;
	public Sprite[] foodMill;
	public Sprite[] foodBackery;
	public Sprite[] foodDaily;
	public Sprite[] foodSugar;
	public Sprite[] foodPie;
	public Sprite[] foodPopcorn;
	public Sprite[] foodLoom;
	
	SpriteRenderer spriteRender;
	// Use this for initialization
	void Start () {
		// Needs a SpriteRenderer on this object; without one, every matched case fails when it
		// assigns the sprite.
		spriteRender = GetComponent<SpriteRenderer> ();
		// Both storage objects must be active in the scene when Start runs; GameObject.Find
		// returns null otherwise, and the .gameObject access then throws before ChangedItem is
		// reached.
		storageFood = GameObject.Find ("Nhaluongthuc").gameObject;
		storageItem = GameObject.Find ("Nhathucpham").gameObject;
		ChangedItem ();
		// Counted from Start, so it matches the tween's two seconds. It is scheduled even when no
		// case matches, so an unrecognised item shows its existing sprite, stays still for two
		// seconds and vanishes.
		Destroy (gameObject, 2);
	}
	
	/// <summary>
	/// Names must match exactly, including case and spaces, as in "Chicken Feed" or "Cake 1". The
	/// cases differ only in the sprite and the target; every tween uses the same time and easing.
	/// </summary>
	void ChangedItem () {
		switch (gameObject.name) {
		// The crops read foodPlant indices 0 to 4 and are the only items sent to storageFood.
		case "Wheat":
			spriteRender.sprite = foodPlant [0];
			// The target position is read once, here, so the object heads for where the storage
			// stood at Start even if the storage moves later. easeInSine starts slow and speeds up
			// toward the end.
			iTween.MoveTo(gameObject, iTween.Hash("position", storageFood.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Corn":
			spriteRender.sprite = foodPlant [1];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageFood.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Sugarcane":
			spriteRender.sprite = foodPlant [2];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageFood.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Carrot":
			spriteRender.sprite = foodPlant [3];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageFood.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Soybean":
			spriteRender.sprite = foodPlant [4];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageFood.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		// Lavender takes foodPlant[6], so index 5 is never read, and it goes to storageItem rather
		// than storageFood like the other crops.
		case "Lavender":
			spriteRender.sprite = foodPlant [6];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		// The animal products read animals at indices 0 to 6.
		case "Chicken":
			spriteRender.sprite = animals [0];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Cow":
			spriteRender.sprite = animals [1];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Pig":
			spriteRender.sprite = animals [3];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Goat":
			spriteRender.sprite = animals [5];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Rabbit":
			spriteRender.sprite = animals [2];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Sheep":
			spriteRender.sprite = animals [4];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Fish":
			spriteRender.sprite = animals [6];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		// The feeds use foodMill indices 0 through 6, but not in the order the cases are listed:
		// Fish Feed takes 2 and Goat Feed takes 6.
		case "Chicken Feed":
			spriteRender.sprite = foodMill [0];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Cow Feed":
			spriteRender.sprite = foodMill [1];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Goat Feed":
			spriteRender.sprite = foodMill [6];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Pig Feed":
			spriteRender.sprite = foodMill [3];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Rabbit Feed":
			spriteRender.sprite = foodMill [4];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Sheep Feed":
			spriteRender.sprite = foodMill [5];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Fish Feed":
			spriteRender.sprite = foodMill [2];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		// Each remaining group of processed goods reads its own array at indices 0, 1 and 2 in
		// case order. Popcorn has only two cases, so foodPopcorn needs just two sprites.
		case "Molasses":
			spriteRender.sprite = foodSugar[0];
			iTween.MoveTo(gameObject, iTween.Hash("position",storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "White Sugar":
			spriteRender.sprite = foodSugar[1];
			iTween.MoveTo(gameObject, iTween.Hash("position",storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Brown Sugar":
			spriteRender.sprite = foodSugar[2];
			iTween.MoveTo(gameObject, iTween.Hash("position",storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Cream":
			spriteRender.sprite = foodDaily [0];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Cheese":
			spriteRender.sprite = foodDaily [1];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Butter":
			spriteRender.sprite = foodDaily [2];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Bread":
			spriteRender.sprite = foodBackery [0];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Wafers":
			spriteRender.sprite = foodBackery [1];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Biscuit":
			spriteRender.sprite = foodBackery [2];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Smack":
			spriteRender.sprite = foodLoom [0];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Beanie":
			spriteRender.sprite = foodLoom [1];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Sweater":
			spriteRender.sprite = foodLoom [2];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Cake 1":
			spriteRender.sprite = foodPie [0];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Cake 2":
			spriteRender.sprite = foodPie [1];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Cake 3":
			spriteRender.sprite = foodPie [2];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Popcorn 1":
			spriteRender.sprite = foodPopcorn [0];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		case "Popcorn 2":
			spriteRender.sprite = foodPopcorn [1];
			iTween.MoveTo(gameObject, iTween.Hash("position", storageItem.transform.position, "time", 2, "easetype",iTween.EaseType.easeInSine));
			break;
		}
	}
}
