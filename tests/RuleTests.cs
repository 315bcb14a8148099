/*
 * Checks the farm game's rules as xUnit facts, using helpers shared through GameTest. Most facts
 * start by building a farm with NewFarm or LevelTwo. They then set static counters on Game, Crop,
 * Breed and Buy, or component fields, directly. After that they drive the scene with scripted Do
 * steps (click, drag, press, release, key, wait, call). Assertions cover labels, sprite names,
 * child objects and the counters. Several facts exit to the menu and press Menu/Play, or go
 * through PlayerPrefs or the XML save, to prove state comes back after a reload.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, related cases grouped.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void Level_ThresholdRisesByBandAndOneLevelPerCheck()
    {
        NewFarm();
        // Sized 48 so the index equals the level for 2 to 47; index 1 is never written and stays
        // 0.
        var thresholds = new int[48];
        for (int level = 2; level <= 47; level++)
        {
            Game.experience = 100000;
            Game.CheckLevel();
            Assert.Equal((level, 0), (Game.level, Game.experience));
            thresholds[level] = Game.hasExperienced;
        }
        // steps[i] is the threshold increase for levels from bandStarts[i] up to the next band
        // start, e.g. levels 6 to 10 each add 40.
        int[] steps = { 20, 40, 60, 110, 200, 300, 500, 700 };
        int[] bandStarts = { 2, 6, 11, 16, 21, 26, 31, 36 };
        for (int level = 2; level <= 39; level++)
        {
            int band = Array.FindLastIndex(bandStarts, b => level >= b);
            // For level 2 the index falls back to 1, whose entry is 0, so the check becomes 0 + 20
            // == thresholds[2] - 10, i.e. 30. Level 3 then needs 30 + 20 = 50.
            Assert.Equal(thresholds[level - 1 == 1 ? 1 : level - 1] + steps[band], thresholds[level] + (level == 2 ? thresholds[1] - 10 : 0));
        }
        // Past the banded range: level 40 adds 900, levels 41 to 45 add 5000 between them, and 47
        // repeats 46.
        Assert.Equal(thresholds[39] + 900, thresholds[40]);
        Assert.Equal(thresholds[40] + 5000, thresholds[45]);
        Assert.Equal(thresholds[46], thresholds[47]);
        // One point short of the value recorded at level 47 leaves the level unchanged.
        Game.experience = thresholds[47] - 1;
        Game.CheckLevel();
        Assert.Equal(47, Game.level);
    }

    [Fact]
    public void Reward_LevelsOneToTwentyAndTwentySix()
    {
        NewFarm();
        // Expected first reward label for levels 1 to 20, indexed by level - 1.
        string[] first = { "Gold: 1000", "Chicken Crop: 1", "Ruby: 5", "Saw: 3", "2: Ruby", "Ruby: 2", "Ruby: 2", "Ruby: 2", "Ruby: 2", "Bandage: 1",
            "Ruby: 4", "Gunpowder: 3", "Bandage: 2", "Nail: 1", "Ruby: 10", "Gunpowder: 2", "Gold: 200", "Bandage: 3", "Showvel: 2", "Lavender: 3" };
        var reward = RewardManager.Instance;
        int ruby = Game.ruby;
        for (int level = 1; level <= 20; level++)
        {
            // Closing the panel before each reward makes the Shown check reflect only the current
            // level.
            reward.ButtonExit();
            reward.RewardGame(level);
            Assert.True(Shown("UI/PanelReward"));
            Assert.Equal(first[level - 1], Label("UI/PanelReward/Item1"));
        }
        Assert.Equal(30 + 5 + 2 + 2 + 2 + 2 + 2 + 2 + 4 + 10 + 4 + 4, Game.ruby);
        Assert.Equal(1000 + 500 + 100 + 200, Game.gold);
        // The two counters are compared as a sum, so the split of tool rewards between them does
        // not matter.
        Assert.Equal((6, 18), (Breed.bangkeo, Breed.xeng + Breed.riu));
        // Levels outside 1 to 20 show no panel, except 26, which is checked next.
        foreach (int level in new[] { 21, 25, 27, 46 })
        {
            reward.ButtonExit();
            reward.RewardGame(level);
            Assert.False(Shown("UI/PanelReward"));
        }
        reward.RewardGame(26);
        Assert.Equal("GoatShep: 1", Label("UI/PanelReward/Item1"));
        // Level 26's reward also sets every shop limit array: 21 and then 1s for pens, 5 for every
        // animal, 1 for every machine.
        Assert.Equal(new[] { 21, 1, 1, 1, 1, 1, 1 }, Buy.arrayMaxShopChuong);
        Assert.Equal(new[] { 5, 5, 5, 5, 5, 5, 5 }, Buy.arrayMaxShopAnimal);
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1 }, Buy.arrayMaxShopMayMoc);
    }

    [Fact]
    public void Storage_SiloKeepsMarginOfTwoAndBarnFillsToCapacity()
    {
        NewFarm();
        // The silo flag is recomputed within a short wait. 47 units of one crop set it true, and
        // 40 + 8 = 48 spread across two crops clear it, so crops are summed.
        Crop.numberLuaMi = 47;
        Do("wait 0.1");
        Assert.True(Crop.stateStoreFood);
        Crop.numberLuaMi = 40;
        Crop.numberPhucBon = 8;
        Do("wait 0.1");
        Assert.False(Crop.stateStoreFood);
        Breed.taga = 49;
        // These three counters are left out of totalBreed: with them at 5 each the total stays 49
        // from taga alone.
        Breed.vandai = Breed.bangkeo = Breed.dinhoc = 5;
        Do("wait 0.1");
        Assert.Equal(49, Breed.totalBreed);
        Assert.True(Breed.stateStorage);
        Breed.cake3 = 1;
        Do("wait 0.1");
        Assert.False(Breed.stateStorage);
    }

    [Fact]
    public void Truck_KindsAndUnitsAreCappedWithMessages()
    {
        LevelTwo();
        Crop.numberLuaMi = 20; Crop.numberNgo = 5; Crop.numberMia = 5; Crop.numberCaRot = 5; Crop.numberAnhDao = 2;
        Do("click Car");
        // Each Vend moves one unit into the truck and fills a new slot: wheat 20 to 19, corn 5 to
        // 4, raspberry 2 to 1.
        foreach (var good in new[] { "Wheat", "Corn", "RaspbenyTree" }) Do("click UI/MenuStall/Goods/" + good + "/Vend");
        Assert.Equal((19, 4, 1), (Crop.numberLuaMi, Crop.numberNgo, Crop.numberAnhDao));
        Assert.Equal("RaspbenyTree", Get<UISprite>("UI/MenuStall/Item3").spriteName);
        // A fourth kind is refused with a message and its count is left at 5, so the truck holds
        // at most three kinds.
        Do("click UI/MenuStall/Goods/Carrot/Vend");
        Assert.Equal(("Items exceed number", 5), (Label("UI/MenuStall/State"), Crop.numberCaRot));
        // Seven more wheat bring that slot to 8 and clear the message. The next click is refused,
        // leaving 20 - 8 = 12 wheat.
        for (int i = 0; i < 7; i++) Do("click UI/MenuStall/Goods/Wheat/Vend");
        Assert.Equal("", Label("UI/MenuStall/State"));
        Assert.Equal("8", Label("UI/MenuStall/Item1/Count"));
        Do("click UI/MenuStall/Goods/Wheat/Vend");
        Assert.Equal("Exceed number", Label("UI/MenuStall/State"));
        Assert.Equal(12, Crop.numberLuaMi);
        Do("click UI/MenuStall/BtnVend");
        // 8 wheat at 3, 1 corn at 4 and 1 raspberry at 25 give 53 gold.
        Assert.Equal(8 * 3 + 4 + 25, Get<Car>("Car").goldVend);
    }

    [Fact]
    public void Machines_QueueCapacityShortfallAndCollectingTheLastGood()
    {
        LevelTwo();
        CoopChickenMill();
        var mill = Get<Machines>("MayMoc/FeedMill");
        Crop.numberNgo = 10;
        Crop.numberDauTuong = 5;
        Do("click MayMoc/FeedMill", "drag \"" + Plan + "/MayMoc/FeedMill/Chicken Feed\" MayMoc/FeedMill");
        Get("UI/PlanRoot/Plan/MayMoc/FeedMill/Cow Feed").SetActive(true);
        // While the first job still holds the queue, a second drag is refused and uses no corn,
        // which stays at 8.
        Do("click MayMoc/FeedMill", "drag \"" + Plan + "/MayMoc/FeedMill/Cow Feed\" MayMoc/FeedMill");
        Assert.Equal((0, 8), (mill.prossed, Crop.numberNgo));
        mill.ChangedOStart();
        // After ChangedOStart the same drag is accepted, taking 2 corn and 1 soybean.
        Do("click MayMoc/FeedMill", "drag \"" + Plan + "/MayMoc/FeedMill/Cow Feed\" MayMoc/FeedMill");
        Assert.Equal((1, "Cow Feed", 6, 4), (mill.prossed, mill.processFodd[1], Crop.numberNgo, Crop.numberDauTuong));
        Assert.Equal(new[] { "wait2", "wait3", "wait0" }, Enumerable.Range(1, 3).Select(i => Get<UnityEngine.UI.Image>(Plan + "/Wait/Wait" + i + "/Icon").sprite.name));
        mill.ChangedOStart();
        Do("click MayMoc/FeedMill", "drag \"" + Plan + "/MayMoc/FeedMill/Chicken Feed\" MayMoc/FeedMill");
        // Each Finished shifts the queue forward and sets totalTime for the new head: 1500 after
        // the first, 1140 once only Chicken Feed remains.
        mill.Finished();
        Do("wait 0.1");
        Assert.Equal(("Cow Feed", "Chicken Feed", 1, 1500), (mill.processFodd[0], mill.processFodd[1], mill.prossed, mill.totalTime));
        mill.Finished();
        Do("wait 0.1");
        Assert.Equal(("Chicken Feed", 0, 1140), (mill.processFodd[0], mill.prossed, mill.totalTime));
        Assert.Equal((1, "Chicken Feed", "Cow Feed"), (mill.count, mill.completedFood[0], mill.completedFood[1]));
        // One click raises both feed counters and lowers count from 1 to 0. A Chicken Feed child
        // stays on the mill at index 1.
        Do("click MayMoc/FeedMill", "wait 0.1");
        Assert.Equal((5, 3, 0), (Breed.taga, Breed.tabo, mill.count));
        Assert.Equal("Chicken Feed", Get("MayMoc/FeedMill").transform.GetChild(1).name);
        Crop.numberNgo = 1; Crop.numberDauTuong = 0;
        // Cow Feed needs 2 corn and 1 soybean. With 1 and 0 held, the buy panel lists the
        // shortfall: 2 - 1 = 1 corn and 1 - 0 = 1 soybean.
        Do("click MayMoc/FeedMill", "drag \"" + Plan + "/MayMoc/FeedMill/Cow Feed\" MayMoc/FeedMill");
        Assert.Equal(("Corn", "1", "Soybean", "1"), (Get<UISprite>("UI/PanelBuy/PageFood/Food1").spriteName, Label("UI/PanelBuy/PageFood/Food1/Amount"),
            Get<UISprite>("UI/PanelBuy/PageFood/Food2").spriteName, Label("UI/PanelBuy/PageFood/Food2/Amount")));
    }

    [Fact]
    public void Machines_OfflineCatchUpChainsStartTimesOnLoad()
    {
        LevelTwo();
        CoopChickenMill();
        // Exiting first means the PlayerPrefs written next are what Menu/Play loads.
        Do("key Escape", "click UI/PanelExit/BtYes", "wait 2");
        var start = DateTime.Now.AddMinutes(-50);
        PlayerPrefs.SetString("Machines0state", "True");
        // Stored with DateTime.ToString, which drops fractions of a second, so the later
        // comparison is also done on strings.
        PlayerPrefs.SetString("Machines0timestart", "" + start);
        PlayerPrefs.SetInt("Machines0process", 2);
        string[] queue = { "Chicken Feed", "Cow Feed", "Pig Feed", "", "" };
        // Catch-up over 50 minutes: Chicken Feed ends at 19 and Cow Feed at 19 + 25 = 44. Pig Feed
        // needs 45 more, so it becomes the head job, with its start moved to start + 44.
        int[] minutes = { 19, 25, 45, 0, 0 };
        for (int j = 0; j < 5; j++)
        {
            PlayerPrefs.SetString("Machines0" + j + "processFodd", queue[j]);
            PlayerPrefs.SetInt("Machines0" + j + "timeFood", minutes[j]);
        }
        Do("click Menu/Play", "wait 0.1");
        var mill = Get<Machines>("MayMoc/FeedMill");
        Assert.Equal((1, "Chicken Feed", "Cow Feed"), (mill.count, mill.completedFood[0], mill.completedFood[1]));
        Assert.Equal(("Pig Feed", 0), (mill.processFodd[0], mill.prossed));
        Assert.Equal(start.AddMinutes(44).ToString(), mill.timeStart.ToString());
        // Finished goods appear as children after Smoke, one per completed item.
        Assert.Equal(new[] { "Smoke", "Chicken Feed", "Cow Feed" }, Get("MayMoc/FeedMill").transform.Cast<Transform>().Select(t => t.name));
    }

    [Fact]
    public void Machines_DairyJobsAndFiveWaitingGoods()
    {
        NewFarm();
        Get("MayMoc/DailyMaker").SetActive(true);
        Breed.suabo = 1;
        Do("click MayMoc/DailyMaker", "drag " + Plan + "/MayMoc/DailyMaker/Cream MayMoc/DailyMaker", "wait 0.1");
        var maker = Get<Machines>("MayMoc/DailyMaker");
        // totalTime is 1200 for Cream, and count is -1 while nothing is finished.
        Assert.Equal((1200, -1), (maker.totalTime, maker.count));
        maker.Finished();
        Do("wait 0.1");
        Assert.Equal("Cream", Get("MayMoc/DailyMaker").transform.GetChild(1).name);
        Do("click MayMoc/DailyMaker", "wait 0.1");
        // Collecting returns count to -1 and removes the finished child, leaving one.
        Assert.Equal((1, -1, 1), (Breed.cream, maker.count, Get("MayMoc/DailyMaker").transform.childCount));
        maker.count = 4;
        maker.completedFood = new[] { "Cream", "Cheese", "Butter", "Cream", "Cheese" };
        (maker.processFodd[0], maker.timeFood[0], maker.prossed, maker.isState, maker.timeStart) = ("Butter", 80, 0, true, DateTime.Now.AddDays(-1));
        Do("wait 0.1", "key Escape", "click UI/PanelExit/BtYes", "wait 2", "click Menu/Play", "wait 0.1");
        maker = Get<Machines>("MayMoc/DailyMaker");
        // After reload the Butter job stays queued because no completed slot is free.
        Assert.Equal((4, "Butter"), (maker.count, maker.processFodd[0]));
        // The five waiting goods are drawn at five distinct positions.
        Assert.Equal(5, Get("MayMoc/DailyMaker").transform.Cast<Transform>().Skip(1).Select(t => t.localPosition).Distinct().Count());
        Do("click MayMoc/DailyMaker", "wait 0.1");
        // One click collects a Cheese, and the pending Butter moves into the freed last slot, so
        // count stays 4.
        Assert.Equal((1, 4, "Butter", ""), (Breed.cheese, maker.count, maker.completedFood[4], maker.processFodd[0]));
    }

    [Fact]
    public void Wait_SlotIconsAndButtonsFollowCapacity()
    {
        NewFarm();
        var wait = Wait.Instance;
        // Capacity 3 activates the first three slot buttons only and names the container Wait3.
        wait.ChangedReceive(Get("MayMoc/FeedMill"), new[] { "Bread", "", "", "", "" }, 3);
        Assert.Equal(new[] { "wait17", "wait1", "wait0", "wait1", "wait1" }, wait.spriteWait.Select(i => i.sprite.name));
        Assert.Equal(new[] { true, true, true, false, false }, wait.buttonWait.Select(b => b.activeSelf));
        Assert.Equal("Wait3", wait.nContainer);
        // Capacity 6 exceeds the five slots, so every button is active.
        wait.ChangedReceive(Get("MayMoc/FeedMill"), new[] { "Loom", "Carrot", "", "", "" }, 6);
        Assert.Equal(new[] { "wait37", "wait30", "wait1", "wait1", "wait1" }, wait.spriteWait.Select(i => i.sprite.name));
        Assert.All(wait.buttonWait, b => Assert.True(b.activeSelf));
    }

    [Fact]
    public void Plan_CountdownTextAndProgress()
    {
        NewFarm();
        var plan = Get<Plan>(Plan);
        // 3725 seconds is 1 h 2 min 5 s. Half of the 7450 total remains, so the slider reads 0.5.
        plan.TimeEnd(3725, "Corn", 7450, 0);
        Do("wait 0.1");
        Assert.Equal(("01:02:05", "Corn", 0.5f), (Text(Plan + "/Progress/TimeEnd"), Text(Plan + "/Progress/Name"), Get<UnityEngine.UI.Slider>(Plan + "/Progress/Slider").value));
        Do("wait 1");
        Assert.Equal("01:02:04", Text(Plan + "/Progress/TimeEnd"));
        // 359999 seconds prints as 99:59:59; hours are not wrapped into days.
        plan.TimeEnd(359999, "Lavender", 360000, 0);
        Do("wait 0.1");
        Assert.Equal("99:59:59", Text(Plan + "/Progress/TimeEnd"));
        // After 3 seconds with 1 left, the text stops at 00:00:00 and the slider at 1.
        plan.TimeEnd(1, "Wheat", 300, 0);
        Do("wait 3");
        Assert.Equal(("00:00:00", 1f), (Text(Plan + "/Progress/TimeEnd"), Get<UnityEngine.UI.Slider>(Plan + "/Progress/Slider").value));
        // With mode 1 the string overload writes its text unchanged.
        plan.TimeEnd("Null", "FeedMill", 0, 1);
        Assert.Equal(("Null", "FeedMill"), (Text(Plan + "/Progress/TimeEnd"), Text(Plan + "/Progress/Name")));
    }

    [Fact]
    public void Shop_LimitAndGoldBranches()
    {
        NewFarm();
        Game.level = 10;
        // Fish's counter equals its limit of 5, so clicking it spawns no drag object and the panel
        // stays at x 0.96.
        Buy.arrayMaxShopAnimal[5] = 5;
        Buy.arrayMaxShopAnimal[6] = 5;
        Buy.arrayNumberShopAnimal[6] = 5;
        Do("click UI/HUD/BtnShop", "wait 0.6", "click UI/PanelShop/TabAnimal", "wait 0.1", "click UI/PanelShop/PageAnimal/Fish", "wait 0.1");
        Assert.DoesNotContain(Engine.AllObjects(), g => g.GetComponent<MoveAnimalShopOut>() != null);
        Assert.Equal(new Vector3(0.96f, 0.442f, 0), Get("UI/PanelShop").transform.position);
        Buy.arrayNumberShopAnimal[6] = 4;
        Do("click UI/PanelShop/PageAnimal/Fish", "wait 0.1");
        Assert.DoesNotContain(Engine.AllObjects(), g => g.GetComponent<MoveAnimalShopOut>() != null);
        // Below the limit, a press spawns exactly one drag object and releasing removes it.
        Do("click UI/PanelShop/TabAnimal", "press UI/PanelShop/PageAnimal/Fish");
        Assert.Single(Engine.AllObjects(), g => g.GetComponent<MoveAnimalShopOut>() != null);
        Do("release", "wait 0.1");
        Assert.DoesNotContain(Engine.AllObjects(), g => g.GetComponent<MoveAnimalShopOut>() != null);
        // With 599 gold the shop opens the gold purchase page instead, and the panel slides to x
        // -0.78.
        Game.gold = 599;
        Do("click UI/HUD/BtnShop", "click UI/PanelShop/TabAnimal", "click UI/PanelShop/PageAnimal/Fish");
        Assert.DoesNotContain(Engine.AllObjects(), g => g.GetComponent<MoveAnimalShopOut>() != null);
        Assert.True(Shown("UI/PanelBuy/PageGold"));
        Do("wait 0.6");
        Assert.Equal(new Vector3(-0.78f, 0.442f, 0), Get("UI/PanelShop").transform.position);
    }

    [Fact]
    public void Cypher_RadiusAtOrPastTheSetEmptiesEveryCharacter()
    {
        // A radius equal to or beyond the length of RESOURCE drops every character, spaces
        // included.
        Assert.Equal("", Cypher.getStringCypher("a b", Constant.RESOURCE.Length));
        Assert.Equal("", Cypher.getStringCypher("xyz", 99));
        Assert.Equal("9", Cypher.getStringCypher("a", Constant.RESOURCE.Length - 1));
    }

    [Fact]
    public void SaveLoad_PlayerPrefsKeepPartsAnimalsTreesAndCar()
    {
        LevelTwo();
        CoopChickenMill();
        Breed.bangkeo = 2; Breed.dinhoc = 3; Breed.vandai = 1; Breed.taca = 4; Breed.ca = 5;
        Breed.taga = 1;
        // Feeding sets the chicken's timeStart, which must survive the reload unchanged.
        Do("click Chuong/ChickenCoop", "drag " + Plan + "/ThucAn/TAga Chuong/ChickenCoop/Chicken");
        var fed = Get<Animals>("Chuong/ChickenCoop/Chicken").timeStart;
        // A day-old start makes the apple tree ripe on load; harvesting it yields 5 apples.
        Get<FruitTrees>("FruitTree/AppleTree").timeStart = DateTime.Now.AddDays(-1);
        Get<Car>("Car").goldVend = 12;
        Do("wait 0.1", "click UI/HUD/BtnPause", "click UI/PanelExit/BtYes", "wait 2", "click Menu/Play", "wait 0.1");
        Assert.Equal((2, 3, 1, 4, 5), (Breed.bangkeo, Breed.dinhoc, Breed.vandai, Breed.taca, Breed.ca));
        var chicken = Get<Animals>("Chuong/ChickenCoop/Chicken");
        Assert.Equal(("Worry", "Eat", fed.ToString()), (chicken.stateEnum, Get<Animator>("Chuong/ChickenCoop/Chicken").state, chicken.timeStart.ToString()));
        Assert.Equal((12, "car0", new Vector3(-0.51f, 0, 0)), (Get<Car>("Car").goldVend, Get<SpriteRenderer>("Car").sprite.name, Get("Car").transform.position));
        Assert.True(Shown("FruitTree/AppleTree/Ripe"));
        Do("click FruitTree/AppleTree");
        Assert.Equal(5, Crop.numberTao);
    }

    [Fact]
    public void SaveLoad_XmlWritesEveryTagTheLoaderReads()
    {
        NewFarm();
        Breed.biscuit = 4; Breed.smack = 5; Crop.numberCaPhe = 6; Crop.numberManXoi = 7; Game.experience = 8;
        Buy.arrayNumberShopMayMoc[6] = 9;
        // Saved as false, so the load must restore the flag rather than recompute it.
        Crop.stateStoreFood = false;
        Do("call SaveGame.SaveScene");
        Game.experience = 0; Breed.biscuit = 0; Breed.smack = 0; Crop.numberCaPhe = 0; Crop.numberManXoi = 0; Buy.arrayNumberShopMayMoc[6] = 0;
        Get<LoadGame>("Managers").LoadDataGame();
        Assert.Equal((4, 5, 6, 7, 8, 9), (Breed.biscuit, Breed.smack, Crop.numberCaPhe, Crop.numberManXoi, Game.experience, Buy.arrayNumberShopMayMoc[6]));
        Assert.False(Crop.stateStoreFood);
    }
}
