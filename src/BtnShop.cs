/*
 * Opens the shop through UiControl when the NGUI button is clicked.
 */
using UnityEngine;

public class BtnShop : MonoBehaviour
{
    UiControl ui;
    void Start()
    {
        ui = Singleton<UiControl>.Instance;
    }
    void OnClick()
    {
        ui.Shop();
    }
}
