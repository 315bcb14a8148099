/*
 * Clears MenuManager.isDelete, then calls Check with the parent's name and -1.
 */
using UnityEngine;

public class Vend : MonoBehaviour {

	void OnClick()
	{
		Singleton<MenuManager>.Instance.isDelete = false;
		Singleton<MenuManager>.Instance.Check(transform.parent.gameObject.name,-1);
	}

}
