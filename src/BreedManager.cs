/*
 * Holds the shared farm inventory as plain counters for animal products, feeds, crafted goods and
 * tools, and runs the storage board that shows them. Other scripts read and change the counters
 * directly. Every frame Update recomputes the stored total, refreshes the grid and capacity
 * labels, and restyles the three upgrade-part buttons. Capacity grows in steps of 25: buying one
 * of each part shows the check button, and CheckUpgrade spends the parts and raises totalStorage.
 */
using UnityEngine;

public class BreedManager : Singleton<BreedManager>
{

	/// <summary>
	/// Product counts, each raised by one per harvest in Animals.HarvestFoodFeed.
	/// </summary>
	public int suabo;
	public int trungga;
	public int thitlon;
	public int suade;
	public int thittho;	
	public int longcuu;
    public int ca;

    /// <summary>
    /// Feed stock per animal. Animals spends one unit per feeding, and Barns passes the count to
    /// Plan.
    /// </summary>
    public int taga, tabo, talon, tade, tatho, tacuu, taca;

    public int molasses, whitesugar, brownsugar, cream, cheese, butter, bread,wafers, biscuit, smack, beanie, sweater;
    public int cake1, cake2, cake3, popcorn1, popcorn2;

    /// <summary>
    /// vandai, bangkeo and dinhoc are the three upgrade parts and are left out of the stored total;
    /// the other five counts here are included.
    /// </summary>
    public int cua, riu, phaonho, phaoto, xeng, vandai, bangkeo, dinhoc;

    public int totalStorage;
	public int totalBreed;
	/// <summary>
	/// True while totalBreed is strictly below totalStorage, so 49 of 50 allows a harvest and 50 of
	/// 50 does not. Animals reads it before adding a product.
	/// </summary>
	public bool stateStorage;

	public GameObject panelFoodItemStorage;
	public GameObject panelFood;
	public GameObject panelUpgrade;

    public GameObject grid1, grid2, grid3;

	public GameObject buttBangade;
	public GameObject buttonBigWooden;
	public GameObject buttonScrew;
	public GameObject buttonCheck;

	public UILabel labelStorage; 
	public UILabel labelNameStorage;
	public UILabel labelBefor;
	public UILabel labelAfter;


	GameManager game;
	UiControl ui;


	// Use this for initialization
	void Start ()
	{
		game = Singleton<GameManager>.Instance;
		ui = Singleton<UiControl>.Instance;
	}
		
	// Update is called once per frame
	void Update ()
	{
		// Upgrade preview showing capacity now and after the +25 that CheckUpgrade applies, for
		// example 50 and 75.
		labelStorage.text = "" + totalBreed + " / " + totalStorage;
		labelBefor.text = "" + totalStorage;
		labelAfter.text = "" + (totalStorage + 25);
		ShowCheck ();
		TotalFood ();
		ShowFood ();
		// The check button shows only when each part count is exactly 1. ShowCheck turns off a
		// part's collider at 1, so each part is bought once per upgrade.
		if (vandai == 1 && bangkeo == 1 && dinhoc == 1) {
			buttonCheck.SetActive (true);
		} else {
			buttonCheck.SetActive (false);
		}


	}

	public void OnMouseUp ()
	{
		// Ignored while ui.isCheckUI is set; otherwise Breed is registered with the UI stack
		// before the board opens.
		if (!ui.isCheckUI) {					
			ui.ShowIsStack ("Breed");
			ShowBreedBoard();
		}
	}

	public void ShowBreedBoard ()
	{
		panelFoodItemStorage.SetActive (true);
		// The board always opens on the food page, as the silo board does.
		panelFood.SetActive (true);
		panelUpgrade.SetActive (false);
		labelNameStorage.text = " Food Storage ";
		Singleton<Plan>.Instance.UnLock ();
	}

	public void Exit ()
	{
		panelFoodItemStorage.SetActive (false);
	}

	public void ButtonUpgrade ()
	{
		// Switches the shared panel from the food page to the upgrade page and retitles it.
		labelNameStorage.text = " Silo Storage ";
		panelFood.SetActive (false);
		panelUpgrade.SetActive (true);
	}

	public void Bangdage ()
	{
		bangkeo++;
	}

	public void Screw ()
	{
		dinhoc++;
	}

	public void BuySmallWooden ()
	{
		vandai++;
	}

	public void CheckUpgrade ()
	{
		// Spends all three parts and adds 25 capacity. The parts are not rechecked here; the check
		// button appears only when all three are 1.
		dinhoc = 0;
		bangkeo = 0;
		vandai = 0;
		totalStorage += 25;
		Exit ();
	}

	public void  TotalFood ()
	{
		// Sums every stock counter except the three upgrade parts. It runs from Update, so
		// stateStorage is only as current as the last frame.
		totalBreed = suabo + trungga + suade + longcuu + thitlon + thittho + ca + taga + talon + tabo + tacuu + tatho + tade +
            molasses + whitesugar + brownsugar + cream + cheese + butter + bread + biscuit + wafers + smack + beanie + sweater +
            cake1 + cake2 + cake3 + popcorn1 + popcorn2 + cua + riu + phaonho + phaoto + xeng;
        if (totalBreed < totalStorage) {
			stateStorage = true;
		} else
			stateStorage = false;
	}

	void ShowFood ()
	{
		// Each grid child is one slot whose first child holds its count label, so these child
		// indices must match the slot order in the scene. For example, grid1 slot 0 shows taga and
		// slot 2 shows trungga.
		grid1.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ().text = "" + taga;
		grid1.transform.GetChild (2).GetChild (0).GetComponent<UILabel> ().text = "" + trungga;
        grid2.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "" + bread;

        grid1.transform.GetChild (1).GetChild (0).GetComponent<UILabel> ().text = "" + tabo;
		grid1.transform.GetChild (3).GetChild (0).GetComponent<UILabel> ().text = "" + suabo;
        grid2.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text = "" + wafers;
        grid2.transform.GetChild(2).GetChild(0).GetComponent<UILabel>().text = "" + cream;

        grid1.transform.GetChild (4).GetChild (0).GetComponent<UILabel> ().text = "" + talon;
		grid1.transform.GetChild (6).GetChild (0).GetComponent<UILabel> ().text = "" + thitlon;
        grid2.transform.GetChild(3).GetChild(0).GetComponent<UILabel>().text = "" + cheese;
        grid2.transform.GetChild(4).GetChild(0).GetComponent<UILabel>().text = "" + molasses;
        grid2.transform.GetChild(5).GetChild(0).GetComponent<UILabel>().text = "" + whitesugar;
        grid2.transform.GetChild(6).GetChild(0).GetComponent<UILabel>().text = "" + cake1;


        grid1.transform.GetChild (5).GetChild (0).GetComponent<UILabel> ().text = "" + tatho;
		grid1.transform.GetChild (7).GetChild (0).GetComponent<UILabel> ().text = "" + thittho;
        grid2.transform.GetChild(7).GetChild(0).GetComponent<UILabel>().text = "" + biscuit;
        grid2.transform.GetChild(8).GetChild(0).GetComponent<UILabel>().text = "" + popcorn1;
        grid2.transform.GetChild(9).GetChild(0).GetComponent<UILabel>().text = "" + brownsugar;
        grid2.transform.GetChild(10).GetChild(0).GetComponent<UILabel>().text = "" + cake2;

        grid1.transform.GetChild (8).GetChild (0).GetComponent<UILabel> ().text = "" + tacuu;
		grid1.transform.GetChild (10).GetChild (0).GetComponent<UILabel> ().text = "" + longcuu;
        grid2.transform.GetChild(11).GetChild(0).GetComponent<UILabel>().text = "" + butter;

        grid1.transform.GetChild (9).GetChild (0).GetComponent<UILabel> ().text = "" + tade;
		grid1.transform.GetChild (11).GetChild (0).GetComponent<UILabel> ().text = "" + suade;

		grid1.transform.GetChild (12).GetChild (0).GetComponent<UILabel> ().text = "" + ca;
        grid2.transform.GetChild(12).GetChild(0).GetComponent<UILabel>().text = "" + smack;
        grid2.transform.GetChild(13).GetChild(0).GetComponent<UILabel>().text = "" + popcorn2;
        grid2.transform.GetChild(14).GetChild(0).GetComponent<UILabel>().text = "" + beanie;
        grid2.transform.GetChild(15).GetChild(0).GetComponent<UILabel>().text = "" + cake3;
        grid2.transform.GetChild(16).GetChild(0).GetComponent<UILabel>().text = "" + sweater;

        grid3.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "" + cua;
        grid3.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text = "" + riu;
        grid3.transform.GetChild(2).GetChild(0).GetComponent<UILabel>().text = "" + phaonho;
        grid3.transform.GetChild(3).GetChild(0).GetComponent<UILabel>().text = "" + phaoto;
        grid3.transform.GetChild(4).GetChild(0).GetComponent<UILabel>().text = "" + xeng;


    }

	void ShowCheck ()
	{
		// At exactly 1 a part button loses its collider and both labels turn green. At any other
		// count it stays clickable, with a red first label and a black count.
		if (vandai == 1) {
			buttonBigWooden.gameObject.GetComponent<Collider> ().enabled = false;
			buttonBigWooden.transform.GetChild (0).GetComponent<UILabel> ().color = Color.green;
			buttonBigWooden.transform.GetChild (1).GetComponent<UILabel> ().color = Color.green;
			buttonBigWooden.transform.GetChild (1).GetComponent<UILabel> ().text = "" + vandai;
		} else {
			buttonBigWooden.gameObject.GetComponent<Collider> ().enabled = true;
			buttonBigWooden.transform.GetChild (0).GetComponent<UILabel> ().color = Color.red;
			buttonBigWooden.transform.GetChild (1).GetComponent<UILabel> ().color = Color.black;
			buttonBigWooden.transform.GetChild (1).GetComponent<UILabel> ().text = "" + vandai;
		}

		if (bangkeo == 1) {
			buttBangade.gameObject.GetComponent<Collider> ().enabled = false;
			buttBangade.transform.GetChild (0).GetComponent<UILabel> ().color = Color.green;
			buttBangade.transform.GetChild (1).GetComponent<UILabel> ().color = Color.green;
			buttBangade.transform.GetChild (1).GetComponent<UILabel> ().text = "" + bangkeo;
		} else {
			buttBangade.gameObject.GetComponent<Collider> ().enabled = true;
			buttBangade.transform.GetChild (0).GetComponent<UILabel> ().color = Color.red;
			buttBangade.transform.GetChild (1).GetComponent<UILabel> ().color = Color.black;
			buttBangade.transform.GetChild (1).GetComponent<UILabel> ().text = "" + bangkeo;
		}

		if (dinhoc == 1) {
			buttonScrew.gameObject.GetComponent<Collider> ().enabled = false;
			buttonScrew.transform.GetChild (0).GetComponent<UILabel> ().color = Color.green;
			buttonScrew.transform.GetChild (1).GetComponent<UILabel> ().color = Color.green;
			buttonScrew.transform.GetChild (1).GetComponent<UILabel> ().text = "" + dinhoc;
		} else {
			buttonScrew.gameObject.GetComponent<Collider> ().enabled = true;
			buttonScrew.transform.GetChild (0).GetComponent<UILabel> ().color = Color.red;
			buttonScrew.transform.GetChild (1).GetComponent<UILabel> ().color = Color.black;
			buttonScrew.transform.GetChild (1).GetComponent<UILabel> ().text = "" + dinhoc;
		}
	}
}
