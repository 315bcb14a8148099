/*
 * Drives a temporary drag icon that follows the mouse while it exists. It holds
 * UiControl.isCheckUI true, so clicks on plots are ignored, and it destroys itself on the first
 * left-button release. Its sprite is chosen once from its GameObject name. Names such as Wheat,
 * Corn and Cut are the same strings Dat matches against a colliding object's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class Item : MonoBehaviour {
	public GameObject item;
	public Sprite[] foodPlant;
	public Sprite cut;
	public Sprite thuhoach;
	public Sprite[] animals;
	public Sprite[] foodBackery;
	public Sprite[] foodDaily;
	public Sprite[] foodSugar;
	public Sprite[] foodPie;
	public Sprite[] foodPopcorn;
	public Sprite[] foodLoom;
	public Sprite[] foodObject;
	SpriteRenderer spriteRender;
	/// <summary>
	/// Set true in Start and never changed in this file, so the icon follows the mouse every frame
	/// until it is destroyed.
	/// </summary>
	bool state;
	// Use this for initialization
	void Start () {
		spriteRender = GetComponent<SpriteRenderer>() ;
		state = true;
		UiControl.Instance.isCheckUI = true;
		// Input.mousePosition has z 0, so adding 10 asks ScreenToWorldPoint for the point 10 units
		// in front of the main camera. The same placement is repeated each frame in Update.
		gameObject.transform.localPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,Input.mousePosition.z+10));	
		ChangedItem();

	}
	
	// Update is called once per frame
	void Update () {
		if(state)
		{
			gameObject.transform.localPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,Input.mousePosition.z+10));
		}

		// GetMouseButtonUp is true only on the frame the button is released. The flag is cleared
		// before Destroy, so plots accept clicks again once the icon is gone.
		if(Input.GetMouseButtonUp(0))

		{
		    

			UiControl.Instance.isCheckUI = false;	
			Destroy(gameObject);
		}
	}
	/// <summary>
	/// Feed names share the animals sprites with the matching TA entries; for example, Cow Feed and
	/// TAbo both use animals[2]. A name not listed leaves the renderer's default sprite.
	/// </summary>
	void  ChangedItem ()
	{
		switch (gameObject.name) {
				case "Wheat":
						spriteRender.sprite = foodPlant [0];
						break;
						
				case "Corn":
						spriteRender.sprite = foodPlant [1];
						
						break;
				case "Sugarcane":
						spriteRender.sprite = foodPlant [2];
						
						break;
				case "Carrot":
						spriteRender.sprite = foodPlant [3];
						
						break;
				case "Soybean":
						spriteRender.sprite = foodPlant [4];
						
						break;

				case "Lavender":
						spriteRender.sprite = foodPlant [6];
						
						break;

				case "Cut":
						spriteRender.sprite = cut;
						
						break;

				case "ThuHoach":
						spriteRender.sprite = thuhoach;
						
						break;
				case "TAga":
						spriteRender.sprite = animals[0];
						break;
				case "TAbo":
						spriteRender.sprite = animals[2];
						break;
				case "TAde":
						spriteRender.sprite = animals[5];
						break;
				case "TAlon":
						spriteRender.sprite = animals[3];
						break;
				case "TAtho":
						spriteRender.sprite = animals[1];
						break;
				case "TAcuu":
						spriteRender.sprite = animals[4];
						break;
				case "TAca":
						spriteRender.sprite = animals[6];
						break;

				case "Chicken Feed":
						spriteRender.sprite = animals[0];
						break;	
				case "Cow Feed":
						spriteRender.sprite = animals[2];
						break;
				case "Goat Feed":
						spriteRender.sprite = animals[5];
						break;
				case "Pig Feed":
						spriteRender.sprite = animals[3];
						break;
				case "Rabbit Feed":
						spriteRender.sprite = animals[1];
						break;
				case "Sheep Feed":
						spriteRender.sprite = animals[4];
						break;
	    		case "Fish Feed":
						spriteRender.sprite = animals[6];
						break;

				case "Molasses":
						spriteRender.sprite = foodSugar[0];
						break;	
				case "White Sugar":
						spriteRender.sprite = foodSugar[1];
						break;
				case "Brown Sugar":
						spriteRender.sprite = foodSugar[2];
						break;

				case "Cream":
						spriteRender.sprite = foodDaily[0];
						break;
				case "Cheese":
						spriteRender.sprite = foodDaily[1];
						break;
				case "Butter":
						spriteRender.sprite = foodDaily[2];
						break;

				case "Bread":
						spriteRender.sprite = foodBackery[0];
						break;
				case "Wafers":
						spriteRender.sprite = foodBackery[1];
						break;
				case "Biscuit":
						spriteRender.sprite = foodBackery[2];
						break;
				case "Smack":
						spriteRender.sprite = foodLoom[0];
						break;
				case "Beanie":
						spriteRender.sprite = foodLoom[1];
						break;
				case "Sweater":
						spriteRender.sprite = foodLoom[2];
						break;	
				case "Cake 1":
						spriteRender.sprite = foodPie[0];
						break;
				case "Cake 2":
						spriteRender.sprite = foodPie[1];
						break;
				case "Cake 3":
						spriteRender.sprite = foodPie[2];
						break;
				case "Popcorn 1":
						spriteRender.sprite = foodPopcorn[0];
						break;
				case "Popcorn 2":
						spriteRender.sprite = foodPopcorn[1];
						break;

				// Tool entries use foodObject indices 0 to 3, so that array needs at least four
				// sprites.
				case "Saw":
						spriteRender.sprite = foodObject[0];
						break;
				case "Poleax":
						spriteRender.sprite = foodObject[1];
						break;
				case "Gunpowder":
						spriteRender.sprite = foodObject[3];
						break;
				case "Firework":
						spriteRender.sprite = foodObject[3];
						break;
				case "Shovel":
						spriteRender.sprite = foodObject[2];
						break;
						
		}
	}
}
