/*
 * Forwards each NGUI click on this object to MyAdvertisement.RateGoogle.
 */
using UnityEngine;

public class ButtonRate : MonoBehaviour {

	void OnClick () {
		MyAdvertisement.RateGoogle ();
	}
	
}
