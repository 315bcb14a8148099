/*
 * Sends a press on BtYes or BtNo to the matching method of the Save singleton.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour
{
	void OnPress ()
	{
		switch (gameObject.name) {
		case ("BtYes"):
			Singleton<Save>.Instance.YesSave ();
			break;
		case ("BtNo"):
			Singleton<Save>.Instance.NoSave ();
			break;
		default:
			break;
		}	
	}
}
