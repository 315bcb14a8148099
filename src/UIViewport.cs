/*
 * Projects two world-space markers through a source camera every frame and sets this camera's
 * normalized viewport rect to the box between them. Orthographic size is scaled by that box's
 * height, so world scale stays the same as a full-screen camera of size fullSize.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to a camera will make it conform to the specified viewport,
/// with all the specified restrictions and properties. This is a very powerful script,
/// but is completely optional. Use it if you need to make a camera that will only draw
/// into a portion of the screen, or a camera that has a very specific set of properties.
/// </summary>

[AddComponentMenu("NGUI/UI/Viewport Camera")]
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	public Camera  sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so the bottom-right marker gives the rect's y and the height
			// is tl.y minus br.y.
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

			// For example, fullSize 1 with a rect half the screen tall gives size 0.5.
			float os = fullSize * rect.height;
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != os) mCam.orthographicSize = os;
		}
	}
}
