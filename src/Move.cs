/*
 * Lets the player hold a sprite to pick it up and move it, and refuses a drop that overlaps
 * another trigger. A press records the start position and the cursor offset, and spawns a
 * MoveFlash child. Once the drag's hold count passes 2, the sprite follows the cursor, drawn on
 * top, with the shared GizmosController flag set. On release it snaps back if an overlap was seen,
 * then restores its order and removes the flash.
 */
using UnityEngine;
using UnityEngine.UI;

public class Move : MonoBehaviour
{
	
	private Vector3 screenPoint;
	private Vector3 offset;
	private float yPos;
	private Vector3 curPosition;
	private Vector3 curScreenPoint;
	/// <summary>
	/// Position at press; release returns the sprite here when check is set.
	/// </summary>
	private Vector3 scanPos;

	/// <summary>
	/// True only while a move is under way; it gates the tint and both trigger handlers.
	/// </summary>
	private bool state;
	private bool check;
	float count;
	
	/// <summary>
	/// Cached in Start so release can undo the drag's sortingOrder of 100.
	/// </summary>
	private int sortingOrder;

	GameObject go;


	void Start()
	{

		sortingOrder = GetComponent<SpriteRenderer> ().sortingOrder;
	}
	
	void Update()
	{
		if (state) {
			if (check) {
				GetComponent<SpriteRenderer> ().GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 0.5f);
			} else {
				GetComponent<SpriteRenderer> ().GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
			}
		}
	}

	void OnMouseDown()
	{
		scanPos = gameObject.transform.position;
		screenPoint = Camera.main.WorldToScreenPoint(scanPos);//首帧的屏幕坐标 
		offset = scanPos - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); //物体坐标-鼠标世界坐标，得到偏移量  

		
		go = (GameObject)Instantiate(Resources.Load ("Prefabs/MoveFlash"));		
		go.transform.position = new Vector3 (transform.position.x, transform.position.y + 1f, transform.position.z);
		go.transform.parent = gameObject.transform;
		go.name = " MoveFlash";
		// Each press starts its own hold.
		count = 0;
	}

	void OnMouseDrag()
	{
		if(!Singleton<UiControl>.Instance.isCheckUI){
 
			
			// Grows per drag call, not per second: about 100 drag frames of one press before count
			// passes 2 and the move begins.
			count += 0.02f;
			
			if (count > 2) {
				state = true;
				Singleton<GizmosController>.Instance.state = true;
				GetComponent<SpriteRenderer> ().sortingOrder = 100;

				curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
				// Adding the press offset keeps the grabbed point under the cursor instead of
				// jumping the pivot to it.
				curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
				transform.position = curPosition;
			} 
		}
	}

	void OnMouseUp()
	{
		if(!Singleton<UiControl>.Instance.isCheckUI){

			if (state) {
				state = false;
				count = 0;
				if (check) {
					gameObject.transform.position = scanPos;
					// Leaving the overlap by snapping back sends no exit while state is false.
					check = false;
					GetComponent<SpriteRenderer> ().GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
				} else {
					transform.position = curPosition;
				}
			}

			// Cleared on every release outside UI mode, even if the hold never reached the move.
			Singleton<GizmosController>.Instance.state = false;
		}
		transform.GetComponent<SpriteRenderer> ().sortingOrder = sortingOrder;
		Destroy (go.gameObject);
	}

	void OnTriggerStay2D(Collider2D other)
	{
		if (state) {
			// A "Chuong" sprite may overlap "Animal" objects without being blocked; any other
			// overlap blocks.
			if (gameObject.tag == "Chuong") {
				if (other.gameObject.tag != "Animal") {
					check = true;
				}
			} else {
				check = true;
			}
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		if (state) {
				check = false;
		}	
	}

}
