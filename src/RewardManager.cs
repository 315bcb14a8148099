/*
 * Grants the level-up rewards. GameManager calls RewardGame with the new level. Each case adds
 * gold or ruby, raises item counts on CropManager and BreedManager, or raises shop limits on
 * BuyItemManager, and then ShowReward opens the reward panel with up to five text lines. Level 0
 * marks a new game: it only records the start time and then asks GameManager to check the level.
 * Levels from 21 upward grant nothing and open no panel, except level 26.
 */
using UnityEngine;
using System;
public class RewardManager : Singleton<RewardManager>
{
    GameManager game;
    CropManager crop;
    BreedManager breed;
    BuyItemManager buy;
    public GameObject panelReward;
    public UILabel item1;
    public UILabel item2;
    public UILabel item3;
    public UILabel item4;
    public UILabel item5;
    /// <summary>
    /// Set when a new game starts and saved to PlayerPrefs as text under "TimeBegin".
    /// </summary>
    public DateTime timeBegin;
    // Use this for initialization
	void Start () {
        game = Singleton<GameManager>.Instance;
        crop = Singleton<CropManager>.Instance;
        breed = Singleton<BreedManager>.Instance;
        buy = Singleton<BuyItemManager>.Instance;
	}

    /// <summary>
    /// Pass an empty string for unused lines. All five labels are always overwritten, so text from
    /// an earlier reward never remains. The panel is registered with UiControl under "Reward"
    /// before it is shown.
    /// </summary>
    public void ShowReward(string name1, string name2, string name3, string name4, string name5)
    {
        Singleton<UiControl>.Instance.ShowIsStack("Reward");
        panelReward.SetActive(true);
        item1.text = "" + name1;
        item2.text = "" + name2;
        item3.text = "" + name3;
        item4.text = "" + name4;
        item5.text = "" + name5;
    }
    public void ButtonExit()
    {
        panelReward.SetActive(false);
    }
    public void RewardGame(int level)
    {
        switch (level)
        {
            case 0:
                timeBegin = DateTime.Now;
                // Stored in DateTime's default text form.
                PlayerPrefs.SetString("TimeBegin",""+timeBegin);
                PlayerPrefs.Save();
                // CheckLevel raises level to 1 when experience meets hasExperienced, which
                // re-enters RewardGame with case 1.
                game.CheckLevel();
                break;
            case 1:
                // game.level is already 1 here because CheckLevel increments it before calling.
                // This is the only case that writes the level to PlayerPrefs.
                PlayerPrefs.SetInt("Level", game.level);
                PlayerPrefs.Save();                
                // Gold and ruby are assigned rather than added, so this level sets the starting
                // balance regardless of earlier values.
                game.gold = 1000;
                game.ruby = 30;
                // Every index written in these cases must exist in BuyItemManager's arrays. The
                // highest index used is 6 in each of the three max arrays.
                buy.arrayNumberShopChuong[0] = 6;
                buy.arrayMaxShopChuong[0] = 6;
                crop.numberLuaMi += 6;
                ShowReward("Gold: 1000", "Ruby: 30", "Patch: 6", "Wheat: 6", "");
                break;
            case 2:
                buy.arrayMaxShopChuong[1] = 1;
                buy.arrayMaxShopAnimal[0] = 5;
                buy.arrayMaxShopMayMoc[0] = 1;
                breed.taga += 5;                
                crop.numberNgo += 3;
                // Level 2 also sends Car home and adds 85 to its goldVend.
                Singleton<Car>.Instance.StartGoHome();
                Singleton<Car>.Instance.goldVend += 85;
                ShowReward("Chicken Crop: 1", "Chicken: 5", "Mil: 1", "Chicken Feed: 5","Corn: 3");
                break;
            case 3:
                game.ruby += 5;
                game.gold += 500;
                breed.xeng += 5;
                ShowReward("Ruby: 5", "Gold: 500", "Shovel:5","","");
                break;
            case 4:
                breed.cua += 3;
                breed.riu += 3;
                game.ruby += 2;
                ShowReward("Saw: 3", "Ruby: 2", "Poleax:3","","");
                break;
            case 5:
                crop.numberDauTuong += 3;
                buy.arrayMaxShopMayMoc[1] = 1;                
                game.ruby += 2;
                ShowReward("2: Ruby", "3: Soybean", "1: Backery", "","");
                break;
            case 6:
                game.ruby += 2;
                crop.numberMia += 3;
                ShowReward("Ruby: 2", "Sugarcane: 3", "", "", "");
                break;
            case 7:
                breed.riu += 3;
                game.ruby += 2;
                breed.tabo += 5;
                // Some limits are assigned a fixed value, while others are incremented and so add
                // to whatever the array already held.
                buy.arrayMaxShopChuong[2]++;
                buy.arrayMaxShopAnimal[1] += 5;
                ShowReward("Ruby: 2", "Poleax: 3", "Cow Feed: 5", "Cow Shep: 1", "Cow: 5");
                break;
            case 8:
                breed.phaonho += 3;
                game.ruby += 2;
                buy.arrayMaxShopMayMoc[5] = 1;                
                // Patch limit trace: level 1 sets index 0 to 6, level 8 adds 6 for 12, and level
                // 14 adds 9 for 21.
                buy.arrayMaxShopChuong[0] += 6;
                ShowReward("Ruby: 2", "Firework: 3", "PopcornMacker: 1", "Patch: 6", "");
                break;
            case 9:
                crop.numberCaRot += 3;
                breed.phaonho += 3;
                game.ruby += 2;
                ShowReward("Ruby: 2", "Firework: 3", "Carrot: 3", "", "");
                break;
            case 10:                
                breed.bangkeo += 1;
                buy.arrayMaxShopMayMoc[2] = 1;                
                buy.arrayMaxShopChuong[3]++;
                buy.arrayMaxShopAnimal[2] += 5;
                buy.arrayMaxShopAnimal[6] += 5;
                ShowReward("Bandage: 1", "DailyMacker: 1", "Pigsty: 1", "Pig: 5", "Fish: 5");
                break;
            case 11:
                breed.cua += 2;
                game.ruby += 4;
                ShowReward("Ruby: 4", "Saw: 2", "", "", "");
                break;
            case 12:
                buy.arrayMaxShopMayMoc[3] = 1;
                breed.phaoto += 3;                
                ShowReward("Gunpowder: 3", "SugarMill: 1", "", "", "");
                break;
            case 13:
                buy.arrayMaxShopMayMoc[4] = 1;
                breed.bangkeo += 2;
                ShowReward("Bandage: 2", "PieMacker: 1", "", "", "");
                break;
            case 14:
                breed.dinhoc += 1;
                game.gold += 100;
                buy.arrayMaxShopChuong[0] += 9;
                ShowReward("Nail: 1", "Gold: 100", "Patch: 9", "", "");
                break;
            case 15:
                game.ruby += 10;
                breed.vandai += 2;
                buy.arrayMaxShopChuong[5]++;
                buy.arrayMaxShopAnimal[4] += 5;
                ShowReward("Ruby: 10", "SmallWooden: 2", "RabbitHutch: 1", "Rabbit: 5", "");
                break;
            case 16:
                breed.phaoto += 2;
                game.ruby += 4;
                ShowReward("Gunpowder: 2", "Ruby: 4", "", "", "");
                break;
            case 17:
                breed.riu += 5;
                game.gold += 200;                
                ShowReward("Gold: 200", "Poleax: 5", "", "", "");
                break;
            case 18:
                breed.bangkeo += 3;
                game.ruby += 4;
                ShowReward("Bandage: 3", "Ruby: 4", "", "", "");
                break;
            case 19:
                breed.xeng += 2;
                ShowReward("Showvel: 2", "", "", "", "");
                break;
            case 20:                
                crop.numberOaiHuong += 3;
                buy.arrayMaxShopMayMoc[6] = 1;
                buy.arrayMaxShopChuong[6]++;
                buy.arrayMaxShopAnimal[5] += 5;
                ShowReward("Lavender: 3", "Loom: 1", "Sheep Shep: 1", "Sheep: 5", "");
                break;
            // Levels 21 to 25 and every level from 27 on, including anything past 46, take these
            // empty cases. They change nothing and show no panel.
            case 21:
                break;
            case 22:
                break;
            case 23:
                break;
            case 24:                
                break;
            case 25:
                break;
            case 26:
                buy.arrayMaxShopChuong[4]++;
                buy.arrayMaxShopAnimal[3] += 5;
                ShowReward("GoatShep: 1", "Goat: 5","","","");
                break;
            case 27:
                break;
            case 28:
                break;                
            case 29:                
                break;
            case 30:                
                break;
            case 31:
                break;
            case 32:
                break;
            case 33:
                break;
            case 34:
                break;
            case 35:
                break;
            case 36:
                break;
            case 37:
                break;
            case 38:
                break;
            case 39:
                break;
            case 40:
                break;
            case 41:
                break;
            case 42:
                break;
            case 43:
                break;
            case 44:
                break;
            case 45:
                break;
            case 46:
                break;
            default:
                break;
        }
    }
}
