/*
 * Forwards each NGUI click on this object to MyAdvertisement.ShareFace.
 */
using UnityEngine;

public class ButtonShare : MonoBehaviour {

	void OnClick () {
		MyAdvertisement.ShareFace ();
	}
	
}
