/*
 * Turns an animal name and a bool into an AudioController.PlayMusic cue, and toggles category
 * volumes between 0 and 1 for mute buttons. Recive picks the hungry-style cue when state is true
 * and the Finish cue when it is false, and it ignores names it does not list. The two static flags
 * hold mute state, start false in Start, and are flipped by each toggle before the volume is set
 * from the new value.
 */
using UnityEngine;

public class SoundManager : Singleton<SoundManager> {
	/// <summary>
	/// True means the Background category is at volume 0. Being static, the flag is shared and
	/// readable without the singleton.
	/// </summary>
	public static bool isBackground;
	public static bool isAnimal;

	void Start () {
		isBackground = false;
		isAnimal = false;
	}
	
	/// <summary>
	/// Matching is exact and case-sensitive. For example, Recive("Cow", true) plays "CowHungger",
	/// and Recive("Horse", true) does nothing.
	/// </summary>
	public void Recive(string name , bool state){
		switch (name) {
		case("Chicken"):{
			SoundChicken(state);
			break;
		}
		case("Cow"):{
			SoundCow(state);
			break;
		}
		case("Pig"):{
			SoundPig(state);
			break;
		}
		case("Goat"):{
			SoundGoat(state);
			break;
		}
		case("Sheep"):{
			SoundSheep(state);
			break;
		}
		}
	}
	private void SoundBackground(){
		print("da chay sound background!!!!!!!!!!!!!!1");
		AudioController.PlayMusic ("Background");
	}
	private void SoundCow(bool state){
		if (state) {
			AudioController.PlayMusic ("CowHungger");
		} else {
			AudioController.PlayMusic ("CowFinish");
		}
	}
	private void SoundPig(bool state){
		if (state) {
			AudioController.PlayMusic ("PigHungger");
		} else {
			AudioController.PlayMusic ("PigFinish");
		}
	}
	private void SoundSheep(bool state) {
		if (state) {
			AudioController.PlayMusic ("SheepHungger");
		} else {
			AudioController.PlayMusic ("SheepFinish");
		}
	}
	private void SoundGoat(bool state) {
		if (state) {
			AudioController.PlayMusic ("GoatHunger");
		} else {
			AudioController.PlayMusic ("GoatFinish");
		}
	}
	private void SoundChicken(bool state){
		if (state) {
			AudioController.PlayMusic ("ChickenHunger");
		} else {
			AudioController.PlayMusic ("ChickenFinish");
		}
	}

	//button mute sound
	public void MuteBackground(){
		// The first call after Start flips false to true and so sets the volume to 0. The next
		// call restores it to 1.
		isBackground = !isBackground;
		if (isBackground) {
			AudioController.SetCategoryVolume("Background",0);
		}
		else{
			AudioController.SetCategoryVolume("Background",1);
		}
	}
	public void MuteSoundAnimal(){
		// All five animal categories are set together from one flag, so they are always muted or
		// unmuted as a group.
		isAnimal = !isAnimal;
		if (isAnimal) {
			AudioController.SetCategoryVolume("Chicken",0);
			AudioController.SetCategoryVolume("Cow",0);
			AudioController.SetCategoryVolume("Pig",0);
			AudioController.SetCategoryVolume("Goat",0);
			AudioController.SetCategoryVolume("Sheep",0);
		}
		else{
			AudioController.SetCategoryVolume("Chicken",1);
			AudioController.SetCategoryVolume("Cow",1);
			AudioController.SetCategoryVolume("Pig",1);
			AudioController.SetCategoryVolume("Goat",1);
			AudioController.SetCategoryVolume("Sheep",1);
		}
	}
}
