/*
 * Shows the player's current stock counts in a menu panel. A mouse release on this object opens
 * the panel when UiControl's isCheckUI flag is false, fills every label from CropManager and
 * BreedManager, and refreshes MenuManager's check button. MenuManager calls ShowNumberOfFood again
 * after each load or refund, so the labels follow stock changes while the panel is open. The
 * labels hold only text: the counts are read fresh from the two managers on every refresh.
 */
using UnityEngine;

public class MenuFood : Singleton<MenuFood>
{

	/// <summary>
	/// Panel root. OnMouseUp and Exit only toggle its active flag.
	/// </summary>
	public GameObject menu;
	/// <summary>
	/// One label per stock count. Each is filled in ShowNumberOfFood from the manager field it is
	/// paired with there, so each must be assigned in the inspector for the refresh to run.
	/// </summary>
	public UILabel lbwheat;
	public UILabel lbcorn;
	public UILabel lbsugarcane;
	public UILabel lbcarrot;
	public UILabel lbsoybean;
	public UILabel lblavender;
	public UILabel lbapple;
	public UILabel lbraspbeny;
	public UILabel lbblacbenry;
	public UILabel lbcocoa;
	public UILabel lbcoffe;
	public UILabel lbbread;
	public UILabel lbwafers;
	public UILabel lbbiscuit;
	public UILabel lbmolasses;
	public UILabel lbwhitesugar;
	public UILabel lbbrowsugar;
	public UILabel lbcream;
	public UILabel lbcheese;
	public UILabel lbbutter;
	public UILabel lbsmack;
	public UILabel lbbeanie;
	public UILabel lbsweater;
	public UILabel lbcake1;
	public UILabel lbcack2;
	public UILabel lbcake3;
	public UILabel lbppopcorn1;
	public UILabel lbpopcorn2;
	public UILabel lbfleece;
	public UILabel lbdairycow;
	public UILabel lbegg;
	public UILabel lbpork;
	public UILabel lbrabbitmeat;
	public UILabel lbgoatmilk;
	public UILabel lbfish;

	/// <summary>
	/// Unity calls this when a mouse button is released over this object's collider. Nothing
	/// happens while isCheckUI is true. The labels are filled right after the panel is activated,
	/// so it opens with current counts. The check button is then set to match MenuManager's current
	/// slots.
	/// </summary>
	public void OnMouseUp()
	{
		if (!Singleton<UiControl>.Instance.isCheckUI)
		{
			Singleton<UiControl>.Instance.ShowIsStack("Menu");
			menu.gameObject.SetActive(true);
			ShowNumberOfFood();
			Singleton<MenuManager>.Instance.ShowButtonCheck();
			Singleton<Plan>.Instance.UnLock();
		}
	}

	/// <summary>
	/// Only hides the panel. Loaded slots and totals in MenuManager stay as they are.
	/// MenuManager.VenndItem calls this after a sale.
	/// </summary>
	public void Exit()
	{
		menu.gameObject.SetActive(false);
	}

	/// <summary>
	/// Each count becomes text by concatenation onto an empty string, so a count of 12 shows as
	/// "12". A new stock kind is shown only if it gets its own label field and a line here.
	/// </summary>
	public void ShowNumberOfFood()
	{
		lbwheat.text = string.Empty + Singleton<CropManager>.Instance.numberLuaMi;
		lbcorn.text = string.Empty + Singleton<CropManager>.Instance.numberNgo;
		lbsugarcane.text = string.Empty + Singleton<CropManager>.Instance.numberMia;
		lbcarrot.text = string.Empty + Singleton<CropManager>.Instance.numberCaRot;
		lbsoybean.text = string.Empty + Singleton<CropManager>.Instance.numberDauTuong;
		lblavender.text = string.Empty + Singleton<CropManager>.Instance.numberOaiHuong;
		lbapple.text = string.Empty + Singleton<CropManager>.Instance.numberTao;
		lbraspbeny.text = string.Empty + Singleton<CropManager>.Instance.numberAnhDao;
		lbblacbenry.text = string.Empty + Singleton<CropManager>.Instance.numberManXoi;
		lbcocoa.text = string.Empty + Singleton<CropManager>.Instance.numberCaCao;
		lbcoffe.text = string.Empty + Singleton<CropManager>.Instance.numberCaPhe;

		// From here on the counts come from BreedManager, the same fields MenuManager.Check takes
		// the non-crop goods from.
		lbbread.text = string.Empty + Singleton<BreedManager>.Instance.bread;
		lbwafers.text = string.Empty + Singleton<BreedManager>.Instance.wafers;
		lbbiscuit.text = string.Empty + Singleton<BreedManager>.Instance.biscuit;
		lbmolasses.text = string.Empty + Singleton<BreedManager>.Instance.molasses;
		lbwhitesugar.text = string.Empty + Singleton<BreedManager>.Instance.whitesugar;
		lbbrowsugar.text = string.Empty + Singleton<BreedManager>.Instance.brownsugar;
		lbcream.text = string.Empty + Singleton<BreedManager>.Instance.cream;
		lbcheese.text = string.Empty + Singleton<BreedManager>.Instance.cheese;
		lbbutter.text = string.Empty + Singleton<BreedManager>.Instance.butter;
		lbsmack.text = string.Empty + Singleton<BreedManager>.Instance.smack;
		lbbeanie.text = string.Empty + Singleton<BreedManager>.Instance.beanie;
		lbsweater.text = string.Empty + Singleton<BreedManager>.Instance.sweater;
		lbcake1.text = string.Empty + Singleton<BreedManager>.Instance.cake1;
		lbcack2.text = string.Empty + Singleton<BreedManager>.Instance.cake2;
		lbcake3.text = string.Empty + Singleton<BreedManager>.Instance.cake3;
		lbppopcorn1.text = string.Empty + Singleton<BreedManager>.Instance.popcorn1;
		lbpopcorn2.text = string.Empty + Singleton<BreedManager>.Instance.popcorn2;
		lbfleece.text = string.Empty + Singleton<BreedManager>.Instance.longcuu;
		lbdairycow.text = string.Empty + Singleton<BreedManager>.Instance.suabo;
		lbegg.text = string.Empty + Singleton<BreedManager>.Instance.trungga;
		lbpork.text = string.Empty + Singleton<BreedManager>.Instance.thitlon;
		lbrabbitmeat.text = string.Empty + Singleton<BreedManager>.Instance.thittho;
		lbgoatmilk.text = string.Empty + Singleton<BreedManager>.Instance.suade;
		lbfish.text = string.Empty + Singleton<BreedManager>.Instance.ca;
	}
}
