/*
 * Either NGUI's click event or Unity's mouse-down on the collider opens Save's exit panel; a press
 * that sends both toggles it once.
 */
using UnityEngine;

public class BtnPause : MonoBehaviour
{
    Save save;
    bool pressed;
    void Start()
    {
        save = Singleton<Save>.Instance;
    }
    void OnClick()
    {
        // The mouse-down of the same press has already toggled the panel.
        if (pressed)
        {
            pressed = false;
            return;
        }
        save.ShowPanelExit();
        print("click");
    }
    void OnMouseDown()
    {
        pressed = true;
        save.ShowPanelExit();
        print("mouse down");
    }
}
