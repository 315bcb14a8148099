/*
 * Either NGUI's click event or Unity's mouse-down on the collider opens Save's exit panel.
 */
using UnityEngine;

public class BtnPause : MonoBehaviour
{
    Save save;
    void Start()
    {
        save = Singleton<Save>.Instance;
    }
    void OnClick()
    {
        save.ShowPanelExit();
        print("click");
    }
    void OnMouseDown()
    {
        save.ShowPanelExit();
        print("mouse down");
    }
}
