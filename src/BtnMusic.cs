/*
 * Click messages and mouse presses both call ChangUIMusic on the main camera's ControlSoundMusic.
 */
using UnityEngine;

public class BtnMusic: MonoBehaviour {
	private void OnClick()
	{
		ControlSoundMusic sound= Camera.main.GetComponent<ControlSoundMusic>();
		sound.ChangUIMusic();
	}

	private void OnMouseDown(){
		ControlSoundMusic sound= Camera.main.GetComponent<ControlSoundMusic>();
		sound.ChangUIMusic();
	}
}
