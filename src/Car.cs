/*
 * Moves the vehicle through a fixed cycle of iTween paths and handles taps on it. MoveCarItem
 * sends it out along distance3 and then distance4, where it waits before taking distance5 back to
 * the start of distance1. StartGoHome runs distance1 and distance2 to bring it to the station,
 * where WaitStation re-enables taps. Each leg names the next one as an oncomplete string, so
 * renaming a method breaks the chain. A tap moves the pending goldVend and experience into
 * GameManager.
 */
using UnityEngine;
using System.Collections;


public class Car : Singleton<Car> {

	private SpriteRenderer spriteRender;
	/// <summary>
	/// Path waypoints for each leg; distance4 ends where distance5 begins, and distance5 ends where
	/// distance1 begins, so the legs join into a loop.
	/// </summary>
	private Vector3[] distance1 = new Vector3[3];
	private Vector3[] distance2 = new Vector3[2];
	private Vector3[] distance3 = new Vector3[2];
	private Vector3[] distance4 = new Vector3[3];
	private Vector3[] distance5 = new Vector3[3];
	private Vector3 rotation1 = new Vector3(0 ,0, 57);
	private Vector3 rotation2 = new Vector3(0 ,0, 0);
	private Vector3 rotation3 = new Vector3(0 ,0, 120);
	private Vector3 rotation4 = new Vector3(0 ,0, 0);
	public bool isMove = false;
	public Sprite[] sprite;
	public GameObject game;
	public bool state = false;
	public int goldVend = 0;
	public int experience = 0;
	
	// Use this for initialization
	void Start () {
		spriteRender = gameObject.GetComponent<SpriteRenderer>();

		distance1[0] = new Vector3(38.57f, 16.29f, 0);
		distance1[1] = new Vector3(20.48f, 6.75f, 0);
		distance1[2] = new Vector3(3.83f, -1.91f, 0);

		distance2[0] = new Vector3(2.78f, -1.75f, 0);
		distance2[1] = new Vector3(-0.51f, 0, 0);

		distance3[0] = new Vector3(-0.57f, -0.17f, 0);
		distance3[1] = new Vector3(2.4f, -1.71f, 0);

		distance4[0] = new Vector3(2.06f, -2.83f, 0);
		distance4[1] = new Vector3(-15.39f, -11.676f, 0);
		distance4[2] = new Vector3(-27.33f, -17.84f, 0);

		distance5[0] = new Vector3(-27.33f, -17.84f, 0);
		distance5[1] = new Vector3(55.3f, -42.2f, 0);
		distance5[2] = new Vector3(38.57f, 16.29f, 0);
	}

	/// <summary>
	/// Shows sprite[0] while a payout is pending and sprite[1] otherwise, then parks the car at the
	/// last point of distance2.
	/// </summary>
	public void LoadCar() {
		if(goldVend > 0){
			spriteRender.sprite = sprite[0];
		} else {
			spriteRender.sprite = sprite[1];
		}
		gameObject.transform.position = new Vector3(-0.51f, 0, 0);
	}
	public void StartGoHome() {
		MoveDistance1();
		state = true;
	}

	void OnMouseUp() {
		if(Singleton<UiControl>.Instance.isCheckUI == false){
			if(goldVend > 0){
				Singleton<GameManager>.Instance.gold += goldVend;
				Singleton<GameManager>.Instance.experience += experience;
				Singleton<GameManager>.Instance.CheckLevel();
				goldVend = 0;
				experience = 0;
				// The offsets i-2 run from -2 to 2, placing five stars on a diagonal through the
				// car.
				for (int i=0; i<5; i++){
					Singleton<FlashItem>.Instance.FlashStar(new Vector3(transform.position.x + i-2, transform.position.y + i-2, 0));
				}
				spriteRender.sprite = sprite[1];
			} else {
				Singleton<MenuFood>.Instance.OnMouseUp();
			}
		}
	}

	private void MoveDistance1() {
		game.transform.position = new Vector3(0, 0, 0);
		isMove = true;
		spriteRender.sprite = sprite[0];
		// Taps are ignored while driving; in this class only WaitStation turns the collider back
		// on.
		gameObject.GetComponent<Collider2D>().enabled = false;
		iTween.RotateTo(gameObject, rotation1, 2);
		iTween.MoveTo(gameObject, iTween.Hash("path", distance1, "time", 10, "easetype", iTween.EaseType.linear, "oncomplete", "MoveDistance2"));
	}
	
	private void MoveDistance2() {
		iTween.RotateTo(gameObject, rotation2, 2);
		iTween.MoveTo(gameObject, iTween.Hash("path", distance2, "time", 2, "easetype", iTween.EaseType.linear, "oncomplete", "WaitStation"));
	}
	
	private void WaitStation(){
		gameObject.GetComponent<Collider2D>().enabled = true;
		iTween.RotateTo(game, new Vector3(0, 0 ,0), 1);
		// Clears the flags that StartGoHome and MoveDistance1 set.
		state = false;
		isMove = false;
	}

	public void MoveCarItem() {
		MoveDistance3();
	}
	private void MoveDistance3() {
		game.transform.position = new Vector3(0, 0, 0);
		isMove = true;
		gameObject.GetComponent<Collider2D>().enabled = false;
		spriteRender.sprite = sprite[2];
		iTween.RotateTo(gameObject, rotation3, 2);
		iTween.MoveTo(gameObject, iTween.Hash("path", distance3, "time", 2, "easetype", iTween.EaseType.linear, "oncomplete", "MoveDistance4"));
	}

	private IEnumerator MoveDistance4() {
		iTween.RotateTo(gameObject, rotation4, 2);
		iTween.MoveTo(gameObject, iTween.Hash("path", distance4, "time", 10, "easetype", iTween.EaseType.linear));
		// isMove clears as soon as the outbound path starts, not when it ends.
		isMove = false;
		// The car stays at the end of distance4 for 120 seconds before heading back.
		yield return new WaitForSeconds(120);
		iTween.RotateTo(gameObject, rotation4, 2);
		// Completing distance5 calls MoveDistance1, which drives the car on to the station.
		iTween.MoveTo(gameObject, iTween.Hash("path", distance5, "time", 20, "easetype", iTween.EaseType.linear, "oncomplete", "MoveDistance1"));
	}
	
}
