/*
 * Moves and zooms the camera this script is attached to. With one touch and the UI not busy, a
 * press records the start point. On each later frame while the button is held, the camera moves
 * opposite to the finger's viewport offset from that start point, subject to per-axis limits. With
 * two touches it pinch-zooms, changing orthographic size or field of view by how much the gap
 * between the fingers changed since the last frame. Zooming is not blocked by the UI flag.
 */
using UnityEngine;

public class CameraManager : Singleton<CameraManager>
{
    UiControl ui;
    public float perspectiveZoomSpeed = 0.001f;       // The rate of change of the field of view in perspective mode.
    public float orthoZoomSpeed = 0.001f;        // The rate of change of the orthographic size in orthographic mode.
    Vector3 dragOrigin;
    private float dragSpeed = 1f;
    bool cameraDragging = false;
    float outerLeft = -15;
    float outerRight = 17;
	// Use this for initialization
	void Start () {
        ui = Singleton<UiControl>.Instance;
	}
	
	// Update is called once per frame
	void Update () {
	    if (!ui.isCheckUI)
	    {
            if (Input.touchCount == 1)
            {
                // GetMouseButtonDown is true only on the frame of the press. A new press therefore
                // resets dragOrigin, and the camera does not move on that frame.
                if (Input.GetMouseButtonDown(0))
                {
                    cameraDragging = true;
                    dragOrigin = Input.mousePosition;
                    return;
                }
                else if (cameraDragging)
                {
                    if (!Input.GetMouseButton(0)) return;

                    // The offset is measured from the press point, not from the last frame, so the
                    // camera keeps moving every frame while the finger stays away from where it
                    // started. A 0.1 viewport offset with dragSpeed 1 moves the camera 0.1 world
                    // units per frame.
                    Vector3 offset = Camera.main.ScreenToViewportPoint(Input.mousePosition -
                                                                       dragOrigin);                    
                    Vector3 moveX = new Vector3((offset.x) * dragSpeed, 0, 0);
                    Vector3 moveY = new Vector3(0, (offset.y) * dragSpeed, 0);
                    // Each limit is tested on the current position before the step is taken. A
                    // finger moving right (positive x) moves the camera left while x > -15, and a
                    // finger moving left moves it right while x < 12 (outerRight - 5).
                    if (moveX.x > 0)
                    {
                        if (transform.position.x > outerLeft)
                        {
                            transform.Translate(-moveX, Space.World);
                        }
                    }
                    else
                    {
                        if (transform.position.x < outerRight-5)
                        {
                            transform.Translate(-moveX, Space.World);
                        }
                    }
                    // The vertical limits reuse the same fields. The camera moves down while y >
                    // -9 (outerLeft + 6) and up while y < 16 (outerRight - 1).
                    if (moveY.y > 0)
                    {
                        if (transform.position.y > outerLeft+6)
                        {
                            transform.Translate(-moveY, Space.World);
                        }
                    }
                    else
                    {
                        if (transform.position.y < outerRight-1)
                        {
                            transform.Translate(-moveY, Space.World);
                        }
                    }
                }
            }
	    }
            if (Input.touchCount == 2)
            {
                // Store both touches.
                Touch touchZero = Input.GetTouch(0);
                Touch touchOne = Input.GetTouch(1);

                // Find the position in the previous frame of each touch.
                Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
                Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

                // Find the magnitude of the vector (the distance) between the touches in each frame.
                float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
                float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

                // Find the difference in the distances between each frame.
                float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

                // ... change the orthographic size based on the change in distance between the touches.
                if (GetComponent<Camera>().orthographic)
                {
                    // The difference is positive when the fingers move together, so pinching in
                    // enlarges the view. Example: a gap shrinking from 300 to 200 pixels adds 100
                    // × 0.001 = 0.1 to the size, which is then clamped to 2–5.
                    GetComponent<Camera>().orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
                    GetComponent<Camera>().orthographicSize = Mathf.Clamp(GetComponent<Camera>().orthographicSize, 2f, 5f);
                }
                else
                {
                    
                    // Perspective cameras apply the same rule to field of view, clamped to
                    // 0.1–179.9 degrees.
                    GetComponent<Camera>().fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
                    GetComponent<Camera>().fieldOfView = Mathf.Clamp(GetComponent<Camera>().fieldOfView, 0.1f, 179.9f);
                }
            }
	}
}
