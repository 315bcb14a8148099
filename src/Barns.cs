/*
 * Turns a click on an animal pen into a Plan.BarnChanged call that carries the pen's name, its
 * ready flag, and the feed stock for that pen's animal, placed above and left of the pen.
 */
using UnityEngine;

public class Barns : MonoBehaviour
{
	/// <summary>
	/// Set true every frame by a child Animals in Finish, and cleared when that animal is
	/// harvested.
	/// </summary>
	public bool isState;
	public GameObject dialog;

	Plan plan;
	BreedManager breed;
	CameraManager camera;
	UiControl ui;

	public UILabel labelGa;
	public UILabel labelBo;
	public UILabel labelLon;
	public UILabel labelTho;
	public UILabel labelCuu;
	public UILabel labelDe;


	void Start ()
	{
		ui = Singleton<UiControl>.Instance;
		plan = Singleton<Plan>.Instance;
		camera = Singleton<CameraManager>.Instance;
		breed = Singleton<BreedManager>.Instance;
	}

	void OnMouseUp ()
	{
		if (!ui.isCheckUI) {
			switch (gameObject.name) {
			case ConstGame.CHUONG_GA:
				Harvert (breed.taga);
				break;
			case ConstGame.CHUONG_BO:
				Harvert (breed.tabo);
				break;
			case ConstGame.CHUONG_LON:
				Harvert (breed.talon);
				break;
			case ConstGame.CHUONG_THO:
				Harvert (breed.tatho);
				break;
			case ConstGame.CHUONG_CUU:
				Harvert (breed.tacuu);
				break;
			case ConstGame.CHUONG_DE:
				Harvert (breed.tade);
				break;
			case ConstGame.AO_CA:
				// The fish pond opens only from level 10; below that a fading Unlock Level 10
				// message appears.
				if (Singleton<GameManager>.Instance.level >= 10) {
					Harvert (breed.taca);
				} else {
					dialog.SetActive (true);
					dialog.gameObject.GetComponent<Dialog> ().name = "Unlock Level 10";
				}
				break;
			default:
				break;

			}
		}
	}

	void Harvert (int number)
	{
		if (isState) {
			plan.BarnChanged (gameObject.name, isState, number, new Vector2 (transform.position.x - 1.5f, transform.position.y + 2));		
		} else {
			plan.BarnChanged (gameObject.name, isState, number, new Vector2 (transform.position.x - 1.5f, transform.position.y + 2));
		}
	}
}
