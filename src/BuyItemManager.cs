/*
 * Runs the purchase panel, whose first three children are the gold page (0), the food page (1) and
 * the ruby page (2). ShowPanel shows one of these pages and hides the other two. SelectFood fills
 * the food page with up to two item names and amounts and remembers them. BuyFood then spends the
 * shown price in ruby to credit those amounts to CropManager or BreedManager counters through
 * AddFood, or switches to the ruby page when the player has too little. The gold and ruby buttons only add to
 * GameManager and close the panel.
 */
using UnityEngine;

public class BuyItemManager : Singleton<BuyItemManager>
{
    GameManager game;
    CropManager crop;
    BreedManager breed;
    /// <summary>
    /// Per-slot shop limits and counts, written by RewardManager on level-up. Each array must be
    /// long enough for the indexes RewardManager writes, which go up to 6.
    /// </summary>
    public int[] arrayMaxShopChuong;
    public int[] arrayMaxShopAnimal;
    public int[] arrayMaxShopMayMoc;
    public int[] arrayNumberShopChuong;
    public int[] arrayNumberShopAnimal;
    public int[] arrayNumberShopMayMoc;
    public GameObject panelBuy;
    public GameObject food1;
    public GameObject food2;
    public UILabel labelFood1;
    public UILabel labelFood2;
    public UILabel labelprice;
    string nameFood1;
    string nameFood2;
    int numberFood1;
    int numberFood2;
    int price;
    // Use this for initialization
	void Start () {
        game = Singleton<GameManager>.Instance;
        crop = Singleton<CropManager>.Instance;
        breed = Singleton<BreedManager>.Instance;
	}

    /// <summary>
    /// The string "Null" marks a missing second item. Example: SelectFood("Wheat", 3, "Corn", 2)
    /// shows 3 wheat and 2 corn with a price of 5.
    /// </summary>
    public void SelectFood(string foodN1, int number1, string foodN2, int number2)
    {                
        nameFood1 = foodN1;
        numberFood1 = number1;
        ShowPanel(1);
        food1.GetComponent<UISprite>().spriteName = "" + foodN1;
        labelFood1.text = "" + number1;        
        price = number1 + number2;
        labelprice.text = "" + price;
        // A second item needs both a name other than "Null" and a positive amount. Otherwise its
        // slot is hidden and nameFood2 is set to "Null", so BuyFood skips it.
        if (foodN2 != "Null" && number2 > 0)
        {
            food2.gameObject.SetActive(true);
            food2.GetComponent<UISprite>().spriteName = "" + foodN2;
            labelFood2.text = "" + number2;
            nameFood2 = foodN2;
            numberFood2 = number2;
        }
        else
        {
            food2.gameObject.SetActive(false);
            nameFood2 = "Null";
        }   
    }
    public void ShowPanelBuyGold()
    {
        ShowPanel(0);        
    }
    public void ShowPanelBuyRuby()
    {
        ShowPanel(2);        
    }
    /// <summary>
    /// page is the index of the child to show, and panelBuy must have at least three children. Any
    /// page outside 0..2 hides all three.
    /// </summary>
    private void ShowPanel(int page)
    {
        panelBuy.SetActive(true);
        for (int i = 0; i < 3; i++)
        {
            if (i == page)
            {
                panelBuy.transform.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                panelBuy.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
    public void ExitBuy()
    {
        panelBuy.SetActive(false);
    }
    /// <summary>
    /// Each pack button adds a fixed amount to GameManager's gold or ruby and then closes the
    /// panel.
    /// </summary>
    public void Buy1000()
    {
        game.gold += 1000;
        ExitBuy();
    }
    public void Buy2000()
    {
        game.gold += 2000;
        ExitBuy();
    }
    public void Buy3000()
    {
        game.gold += 3000;
        ExitBuy();
    }
    public void BuyeRuby()
    {
        game.ruby += 5;
        ExitBuy();
    }
    void BuyFoodTree()
    {
    }   
    /// <summary>
    /// Uses the names and amounts saved by the last SelectFood call, so SelectFood must run first.
    /// When ruby is below the price, nothing is credited and the ruby page opens instead.
    /// </summary>
    public void BuyFood()
    {
        if (game.ruby>=price)
        {
            AddFood(nameFood1, numberFood1);
            if (nameFood2 != "Null")
            {
                AddFood(nameFood2, numberFood2);
            }
            game.ruby -= price;
            panelBuy.SetActive(false);
        }
        else
        {
            ShowPanel(2);
        }
    }   
    /// <summary>
    /// Maps a display name to its counter on CropManager or BreedManager, and names not listed are
    /// ignored. Example: AddFood("Cow Feed", 5) raises breed.tabo by 5.
    /// </summary>
    void AddFood(string name, int number)
    {
        switch (name)
        {
            case "Wheat":
                crop.numberLuaMi+=number;
                break;
            case "Corn":
                crop.numberNgo += number;
                break;
            case "Sugarcane":
                crop.numberMia += number;
                break;
            case "Carrot":
                crop.numberCaRot += number;
                break;
            case "Soybean":
                crop.numberDauTuong += number;
                break;
            case "Lavender":
                crop.numberOaiHuong += number;
                break;
            case "Chicken Feed":
                breed.taga += number;
                break;
            case "Cow Feed":
                breed.tabo += number;
                break;
            case "Goat Feed":
                breed.tade += number;
                break;
            case "Pig Feed":
                breed.talon += number;
                break;
            case "Rabbit Feed":
                breed.tatho += number;
                break;
            case "Sheep Feed":
                breed.tacuu += number;
                break;
            case "Fish Feed":
                breed.taca += number;
                break;
            case "Saw":
                breed.cua += number;
                break;
            case "Poleax":
                breed.riu += number;
                break;
            case "Shovel":
                breed.xeng += number;
                break;
            case "Gunpowder":
                breed.phaoto += number;
                break;
            case "Firework":
                breed.phaonho += number;
                break;
            case "Egg":
                breed.trungga += number;
                break;
            case "Dairy Cow":
                breed.suabo += number;
                break;
            case "Pork":
                breed.thitlon += number;
                break;
            case "Rabbit Meat":
                breed.thittho += number;
                break;
            case "Fleece":
                breed.longcuu += number;
                break;
            case "Goat Milk":
                breed.suade += number;
                break;
        }
    }

}
