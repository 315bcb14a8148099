/*
 * Shows the first five children one at a time as a frame counter climbs, pausing while the UI flag
 * is set.
 */
using UnityEngine;

public class MoveFlash : MonoBehaviour {
	float count;
	// Use this for initialization
	void Start () {
		count = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (!Singleton<UiControl>.Instance.isCheckUI) {
			// At 0.02 per frame, child 0 appears near frame 76 and each next child about five
			// frames later.
			count += 0.02f;
			if (count > 1.5) {
				transform.GetChild (0).gameObject.SetActive (true);
			}
			
			if (count > 1.6) {
				transform.GetChild (1).gameObject.SetActive (true);
			}
			
			if (count > 1.7) {
				transform.GetChild (2).gameObject.SetActive (true);
			}
			
			if (count > 1.8) {
				transform.GetChild (3).gameObject.SetActive (true);
			}
			
			if (count > 1.9) {
				transform.GetChild (4).gameObject.SetActive (true);
			}
		}
	}
}
