/*
 * Activates boardBuy when OnClick receives a name equal to the Wait singleton's nContainer.
 */
using UnityEngine;

public class ButtonAdd : MonoBehaviour {
	private Wait wait;
	public Transform  boardBuy;
	// Use this for initialization
	void Start () {
		wait = Singleton<Wait>.Instance;
	}
	public void OnClick(string name){
		if (wait.nContainer == name) {
			boardBuy.gameObject.SetActive(true);
		}
	}
}
