/*
 * Shows name on a white label that loses 0.01 alpha per frame and hides after about 90 frames.
 */
using UnityEngine;

public class Dialog : MonoBehaviour
{
	public string name;
	UILabel uilable;
	float tint;

	void OnEnable ()
	{
		tint = 1;
		uilable=gameObject.GetComponent<UILabel>();
	}

	void Update ()
	{
		tint = tint - 0.01f;
		uilable.text = name;
		uilable.color = new Color(1, 1, 1, tint);	
		if (tint<0.1) {		
			gameObject.SetActive(false);
		}
	}
}
