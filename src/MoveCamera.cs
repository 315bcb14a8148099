/*
 * Pinch-zooms the camera with two touches while the UI flag is clear. The change in finger
 * distance since the last frame scales the orthographic size, clamped to 2 to 5, or the field of
 * view.
 */
using UnityEngine;

public class MoveCamera : MonoBehaviour {

	UiControl ui;
	Vector3 dragOrigin ;
	bool cameraDragging ;
	public float perspectiveZoomSpeed = 0.001f;
	public float orthoZoomSpeed = 0.001f ;
	float dragSpeed = 1;
	float outerLeft = -15f;
	float outerRight = 17f;


	// Use this for initialization
	void Start () {
		ui = Singleton<UiControl>.Instance;
	}

	// Update is called once per frame
	void Update () {
		if (!ui.isCheckUI) {
			if (Input.touchCount == 2) {
				Touch touchZero = Input.GetTouch (0);
				Touch touchOne = Input.GetTouch (1);
				
				Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
				Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
				
				float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
				float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
				
				// Positive when fingers close: 300 px apart last frame and 200 now gives 100,
				// adding 0.1 to the orthographic size at speed 0.001, which zooms out.
				float deltaMagDiff = prevTouchDeltaMag - touchDeltaMag;
				
				if (GetComponent<Camera> ().orthographic) {
					GetComponent<Camera> ().orthographicSize += deltaMagDiff * orthoZoomSpeed;
					// Keep the orthographic size between 2 and 5.
					GetComponent<Camera> ().orthographicSize = Mathf.Clamp (GetComponent<Camera> ().orthographicSize, 2f, 5); 
				} else {
					
					GetComponent<Camera> ().fieldOfView += deltaMagDiff * perspectiveZoomSpeed;
					// Clamp the field of view to make sure it's between 0 and 180.
					GetComponent<Camera> ().fieldOfView = Mathf.Clamp (GetComponent<Camera> ().fieldOfView, 0.1f, 179.9f);
				}
				
				
			}


			if (Input.GetMouseButtonUp (0)) {


			}
		}
	}
}
