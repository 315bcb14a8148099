/*
 * Main menu buttons. Play loads scene index 1, and Share and Rate call MyAdvertisement. Exit opens
 * a confirmation panel whose Quit and NoQuit buttons either end the app or close the panel.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    public GameObject panelExit;
    // Use this for initialization
    void Start()
    {
        MyAdvertisement.a();
    }
    void Update()
    {
        // GetKey stays true on every frame the key is held, so the panel check keeps Exit from
        // running again once the panel is open.
        if (Input.GetKey(KeyCode.Escape))
        {
            if (!panelExit.activeSelf)
            {
                Exit();
            }
        }
    }
    public void Share()
    {
        MyAdvertisement.ShareFace();
    }
    public void Rate()
    {
        MyAdvertisement.RateGoogle();
    }
    public void Play()
    {
        Application.LoadLevel(1);
    }
    public void Exit()
    {
        panelExit.SetActive(true);
        MyAdvertisement.ShowFullWhenExit();
        MyAdvertisement.ShowQuangCao();
    }
    public void Quit()
    {
        Application.Quit();
    }
    public void NoQuit()
    {
        panelExit.SetActive(false);
    }
}
