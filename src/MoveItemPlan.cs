/*
 * OnPressUI spawns a named Item; if item is set, it links Plan's item and sets the UI flag.
 * OnClickUI clears the flag and destroys that instance.
 */
using UnityEngine;

public class MoveItemPlan : MonoBehaviour {
	/// <summary>
	/// Holds only the latest spawn, which OnClickUI destroys.
	/// </summary>
	GameObject go;
	public GameObject item;

	public void OnPressUI(string name){
		
		go = (GameObject)Instantiate (Resources.Load ("Prefabs/Item/Item"));
		go.name = name;
		if (item != null) {
			go.GetComponent<Item>().item = Singleton<Plan>.Instance.item.gameObject;
			Singleton<UiControl>.Instance.isCheckUI = true;
		}
	}
		
	public void OnClickUI(){
		
		
		Singleton<UiControl>.Instance.isCheckUI = false;
		
		Destroy (go);
		
	}
}
