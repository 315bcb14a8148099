/*
 * On release, tweens to 1.4 scale unless the UI flag is set; 0.2 s later Delay always tweens to
 * 1.2.
 */
using UnityEngine;

public class ScaleTo : MonoBehaviour {
	
	void OnMouseUp(){
		if (!Singleton<UiControl>.Instance.isCheckUI) {
			Vector3 scale = new Vector3 (1.4f, 1.4f, 1.4f);
			iTween.ScaleTo(gameObject, iTween.Hash("scale", scale, "time", 1f));
		}
		Invoke ("Delay", 0.2f);
	}
	
	void Delay(){
		Vector3 scale = new Vector3 (1.2f, 1.2f, 1.2f);
		iTween.ScaleTo(gameObject, iTween.Hash("scale", scale, "time", 1f));
	}

}
