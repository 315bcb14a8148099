/*
 * Marks UiControl as busy while this widget is pressed, so the camera and drag code ignore the
 * touch.
 */
using UnityEngine;

public class BlockClick : MonoBehaviour {
    UiControl ui;
    int count = 0;
	// Use this for initialization
	void Start () {
        ui = Singleton<UiControl>.Instance;
	}
	
    /// <summary>
    /// NGUI calls OnPress on press and again on release. The counter sets the flag on the first
    /// call, clears it on the second, and then starts over.
    /// </summary>
    void OnPress()
    {        
        count++;
        if (count == 1)
        {
            if (ui != null)
            {
                ui.isCheckUI = true;
            }
        }
        if (count == 2)
        {
            if (ui != null)
            {
                count = 0;
                ui.isCheckUI = false;
            }
        }
    }
    void Update()
    {
        // Any left-button release clears the flag, whatever the counter holds.
        if (Input.GetMouseButtonUp(0))
        {
            if (ui != null)
            {
                ui.isCheckUI = false;
            }
        }
    }
}
