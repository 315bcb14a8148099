/*
 * Chooses a food object's sprite once, in Start, from its exact GameObject name. A name not listed
 * keeps the renderer's existing sprite.
 */
using UnityEngine;

public class Food : MonoBehaviour {
	/// <summary>
	/// Feeds use indices 0 to 5, processed goods use 6 to 19 and Fish Feed uses 20. The array
	/// therefore needs at least 21 entries for every listed name to resolve.
	/// </summary>
	public Sprite[] spriteFood;
	SpriteRenderer spriteRender;
	// Use this for initialization
	void Start () {
		// Needs a SpriteRenderer on the same object. The name is read only here, so renaming the
		// object later does not change the sprite.
		spriteRender = gameObject.GetComponent<SpriteRenderer>();
		switch (gameObject.name) {
				case "Chicken Feed":
						spriteRender.sprite = spriteFood [0];
						break;	
				case "Cow Feed":
						spriteRender.sprite = spriteFood [1];
						break;
				case "Pig Feed":
						spriteRender.sprite = spriteFood [2];
						break;
				case "Goat Feed":
						spriteRender.sprite = spriteFood [3];
						break;
				case "Rabbit Feed":
						spriteRender.sprite = spriteFood [4];
						break;
				case "Sheep Feed":
						spriteRender.sprite = spriteFood [5];
						break;
				case "Fish Feed":
						spriteRender.sprite = spriteFood [20];
						break;
		
				case "Molasses":
						spriteRender.sprite = spriteFood [6];
						break;
				case "White Sugar":
						spriteRender.sprite = spriteFood [7];
						break;
				case "Brown Sugar":
						spriteRender.sprite = spriteFood [8];
						break;
				case "Bread":
						spriteRender.sprite = spriteFood [9];
						break;
				case "Wafers":
						spriteRender.sprite = spriteFood [10];
						break;
				case "Biscuit":
						spriteRender.sprite = spriteFood [11];
						break;
				case "Smack":
						spriteRender.sprite = spriteFood [12];
						break;
				case "Beanie":
						spriteRender.sprite = spriteFood [13];
						break;
				case "Sweater":
						spriteRender.sprite = spriteFood [14];
						break;	
				case "Cake 1":
						spriteRender.sprite = spriteFood [15];
						break;
				case "Cake 2":
						spriteRender.sprite = spriteFood [16];
						break;
				case "Cake 3":
						spriteRender.sprite = spriteFood [17];
						break;
				case "Popcorn 1":
						spriteRender.sprite = spriteFood [18];
						break;
				case "Popcorn 2":
						spriteRender.sprite = spriteFood [19];
						break;
		}
	}
}
