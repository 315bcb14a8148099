/*
 * Click messages and mouse presses both call ChangUISound on the main camera's ControlSoundMusic;
 * clicks also print.
 */
using UnityEngine;

public class BtnSound: MonoBehaviour {
	private void OnClick()
	{
		ControlSoundMusic sound= Camera.main.GetComponent<ControlSoundMusic>();
		sound.ChangUISound();
		print("sound ");
	}
	
	private void OnMouseDown(){
		ControlSoundMusic sound= Camera.main.GetComponent<ControlSoundMusic>();
		sound.ChangUISound();
	}
}
