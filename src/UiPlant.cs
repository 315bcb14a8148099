/*
 * Activates crafted and plant item objects once the given level reaches each threshold. ShowItem
 * only turns objects on, so a repeated or lower level never hides anything. Tracing level 10:
 * corn, soybean, suggar, feedCow, wafers, carrot, feedPig and feedFish become active.
 */
using UnityEngine;

public class UiPlant : Singleton<UiPlant> {
	public GameObject corn,suggar,carrot,soybean,oaihuong,feedCow,feedPig,
	feedFish,feedRabbit,feedSheep,feedGoat;
	public GameObject whiteSugar,brownSugar,cheese,butter,beanie,sweather,wafers,
	biscuit,cake2,cake3,popcorn2;
	public void ShowItem(int level){
		if (level >= 2) {
			corn.SetActive(true);
		}
		if (level >= 5) {
			soybean.SetActive(true);
		}
		if (level >= 6) {
			suggar.SetActive(true);
		}
		if (level >= 7) {
			feedCow.SetActive(true);
		}
		if (level >= 8) {
			wafers.SetActive(true);
		}
		if (level >= 9) {
			carrot.SetActive(true);
		}
		if (level >= 10) {
			feedPig.SetActive(true);
			feedFish.SetActive (true);
		}
		if (level >= 11) {
			cheese.SetActive(true);
		}
		if (level >= 13) {
			whiteSugar.SetActive(true);
		}
		if (level >= 14) {
			biscuit.SetActive(true);
		}
		if (level >= 15) {
			feedRabbit.SetActive(true);
		}
		if(level >= 17){
			beanie.SetActive(true);
			brownSugar.SetActive(true);
		}
		if (level >= 18) {
			cake2.SetActive(true);
		}
		if(level >= 19)
		{
			butter.SetActive(true);
		}
		// The comparison is strict, so feedSheep and oaihuong appear at level 21, not 20.
		if (level > 20) {
			feedSheep.SetActive(true);
			oaihuong.SetActive (true);
		}
		if (level >= 26) {
			feedGoat.SetActive(true);
		}
		if (level >=27){
			popcorn2.SetActive(true);
		}
		if (level >= 28) {
			cake3.SetActive(true);
		}
		if (level >= 31) {
			sweather.SetActive (true);
		}
	}
}
