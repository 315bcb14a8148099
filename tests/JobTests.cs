/*
 * Each fact starts on the menu of a freshly started host, drives it through Do with clicks, drags,
 * presses, moves, waits and key presses, and then checks labels, visibility and fields on the
 * manager singletons. To reach a case quickly, many facts write a field directly, such as a stock
 * count, ruby or a timeStart pushed into the past, and the next short wait lets a frame react.
 * RipeWheat, FeedChickenLongAgo and the GameTest helpers build shared starting states. Game state
 * is static, so each fact relies on GameTest's Dispose calling Engine.Reset, and on facts running
 * one at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One short test a job of JOBS.md, run as a player runs it.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void J01_MainMenu()
    {
        // No command has run yet, so this "init" request comes from start-up itself; the
        // constructor cleared the request list before Host.Start.
        Assert.Contains("init", MyAdvertisement.requests);
        // On the menu, Escape both opens the exit panel and asks for a full-screen ad.
        Do("key Escape");
        Assert.True(Shown("Menu/PanelExit"));
        Assert.Contains("exit full-screen ad", MyAdvertisement.requests);
        Do("click Menu/PanelExit/NoQuit");
        Assert.False(Shown("Menu/PanelExit"));
        Do("click Menu/ButtonShare", "click Menu/ButtonRate");
        // Only the last two requests are compared, so the earlier init and exit-ad requests don't
        // matter, but share and rate must come in click order.
        Assert.Equal(new[] { "share", "rate" }, MyAdvertisement.requests.Skip(MyAdvertisement.requests.Count - 2));
        Do("click Menu/Play");
        Assert.Equal(1, Engine.loadedLevel);
        // "load 0" goes back to the menu, so Exit and Quit can be checked after Play has loaded
        // level 1.
        Do("load 0", "click Menu/Exit", "click Menu/PanelExit/Quit");
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void J02_NewGame()
    {
        // 1.6 seconds is enough for the new-game setup and the reward panel to be filled.
        Do("click Menu/Play", "wait 1.6");
        Assert.Equal((1, 1000, 30, 6), (Game.level, Game.gold, Game.ruby, Crop.numberLuaMi));
        // Index 0 of the Chuong shop arrays is the patch entry, as the Patch labels "6" and "/6"
        // checked below show.
        Assert.Equal((6, 6), (Buy.arrayNumberShopChuong[0], Buy.arrayMaxShopChuong[0]));
        Assert.Equal(new[] { "Gold: 1000", "Ruby: 30", "Patch: 6", "Wheat: 6" }, new[] { 1, 2, 3, 4 }.Select(i => Label("UI/PanelReward/Item" + i)));
        Assert.Equal(new[] { "1", "1000", "30", "0/10" }, new[] { "Level", "Gold", "Ruby", "Score" }.Select(n => Label("UI/HUD/" + n)));
        Assert.Equal(("6", "/6"), (Label("UI/PanelShop/PageChuong/Patch/LabelNumber"), Label("UI/PanelShop/PageChuong/Patch/LabelNumber/Max")));
        // Of Chuong's children only FishPond starts active; the coops stay hidden until bought.
        Assert.Equal(new[] { "FishPond" }, Get("Chuong").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name));
        Assert.DoesNotContain(Engine.AllObjects(), g => g.activeInHierarchy && (g.GetComponent<Animals>() != null || g.GetComponent<Machines>() != null));
        Assert.Equal(new Vector3(38.57f, 16.29f, 0), Get("Car").transform.position);
        // The clouds exist at first and are gone after another 3.5 seconds, 5.1 seconds after
        // Play.
        Assert.NotNull(GameObject.Find("Clound1"));
        Do("wait 3.5");
        Assert.Null(GameObject.Find("Clound1"));
        Assert.Null(GameObject.Find("Clound2"));
    }

    [Fact]
    public void J03_PlantACrop()
    {
        NewFarm();
        Do("click Dat/Patch");
        Assert.True(Shown(Plan + "/Dat/Wheat"));
        Do("drag " + Plan + "/Dat/Wheat Dat/Patch[1]");
        Assert.True(Shown("Dat/Patch[1]/Wheat"));
        // Each active planted wheat used one seed, so stock plus planted stays 6.
        int planted = Engine.AllObjects().Count(g => g.name == "Wheat" && g.GetComponent<FoodPlant>() != null && g.activeInHierarchy);
        Assert.Equal(6 - planted, Crop.numberLuaMi);
        // With no wheat left, dropping the seed plants nothing and opens the food purchase page
        // offering 1 wheat.
        Crop.numberLuaMi = 0;
        Do("click Dat/Patch[2]", "drag " + Plan + "/Dat/Wheat Dat/Patch[2]");
        Assert.False(Get("Dat/Patch[2]/Wheat").activeSelf);
        Assert.True(Shown("UI/PanelBuy/PageFood"));
        Assert.Equal(("Wheat", "1"), (Get<UISprite>("UI/PanelBuy/PageFood/Food1").spriteName, Label("UI/PanelBuy/PageFood/Food1/Amount")));
    }

    [Fact]
    public void J04_CropGrowthAndTimer()
    {
        NewFarm();
        Do("click Dat/Patch[3]", "drag " + Plan + "/Dat/Wheat Dat/Patch[3]");
        var plant = Get<FoodPlant>("Dat/Patch[3]/Wheat");
        var renderer = Get<SpriteRenderer>("Dat/Patch[3]/Wheat");
        // Moving timeStart back fakes elapsed time, and the sprite stage follows it: 10 s gives
        // wheat0, 80 s wheat1, 160 s wheat2 and 230 s wheat3.
        foreach (var (seconds, sprite) in new[] { (10, "wheat0"), (80, "wheat1"), (160, "wheat2"), (230, "wheat3") })
        {
            plant.timeStart = DateTime.Now.AddSeconds(-seconds);
            Do("wait 0.1");
            Assert.Equal(sprite, renderer.sprite.name);
        }
        Do("click Dat/Patch[3]", "wait 0.1");
        // At 230 s elapsed the timer shows about 70 s left (00:01:00 to 00:01:11), a 300 s crop,
        // and the slider sits near 230/300, about 0.77.
        Assert.Matches(@"^00:01:(0\d|1[0-1])$", Text(Plan + "/Progress/TimeEnd"));
        Assert.InRange(Get<UnityEngine.UI.Slider>(Plan + "/Progress/Slider").value, 0.75f, 0.8f);
        Assert.False(Get<Dat>("Dat/Patch[3]").statePlant);
        // 301 seconds passes the 300 second mark, so the crop ripens: sprite wheat4 and statePlant
        // true.
        plant.timeStart = DateTime.Now.AddSeconds(-301);
        Do("wait 0.1");
        Assert.Equal("wheat4", renderer.sprite.name);
        Assert.True(Get<Dat>("Dat/Patch[3]").statePlant);
    }

    [Fact]
    public void J05_FinishNow()
    {
        NewFarm();
        Do("click Dat/Patch", "drag " + Plan + "/Dat/Wheat Dat/Patch", "click Dat/Patch", "click " + Plan + "/Progress/BtnFinish", "wait 0.1");
        // Finishing a crop at once costs one ruby, 30 down to 29.
        Assert.Equal(29, Game.ruby);
        Assert.True(Get<Dat>("Dat/Patch").statePlant);
        // With no ruby, BtnFinish opens the ruby purchase page and the crop stays unripe.
        Game.ruby = 0;
        Do("click Dat/Patch[4]", "drag " + Plan + "/Dat/Wheat Dat/Patch[4]", "click Dat/Patch[4]", "click " + Plan + "/Progress/BtnFinish");
        Assert.True(Shown("UI/PanelBuy/PageRuby"));
        Assert.False(Get<Dat>("Dat/Patch[4]").statePlant);
    }

    /// <summary>
    /// Plants wheat on an empty patch and moves its start a day back, so the frame during the 0.1 s
    /// wait ripens it; the patch must be empty and wheat in stock.
    /// </summary>
    void RipeWheat(string patch)
    {
        Do("click " + patch, "drag " + Plan + "/Dat/Wheat " + patch);
        Get<FoodPlant>(patch + "/Wheat").timeStart = DateTime.Now.AddDays(-1);
        Do("wait 0.1");
    }

    [Fact]
    public void J06_HarvestACrop()
    {
        NewFarm();
        RipeWheat("Dat/Patch[5]");
        // The stock is read after planting, so the harvest itself must add 2 wheat and 2
        // experience.
        int wheat = Crop.numberLuaMi;
        Do("click Dat/Patch[5]");
        Assert.True(Shown(Plan + "/Cut/Cut"));
        Do("drag " + Plan + "/Cut/Cut Dat/Patch[5]");
        Assert.Equal((wheat + 2, 2), (Crop.numberLuaMi, Game.experience));
        Assert.False(Get("Dat/Patch[5]/Wheat").activeSelf);
        Assert.Contains(Engine.AllObjects(), g => g.name == "Star");
        Assert.Contains(Engine.AllObjects(), g => g.GetComponent<Havert>() != null && g.name == "Wheat");
        RipeWheat("Dat/Patch[2]");
        // A capacity only two above the current total makes the harvest refused: the wheat stays
        // on the patch, the silo board opens and the notice reads "Warehouses full of food".
        Crop.numberStoreFood = Crop.totalFood + 2;
        Do("click Dat/Patch[2]", "drag " + Plan + "/Cut/Cut Dat/Patch[2]", "wait 0.1");
        Assert.True(Get("Dat/Patch[2]/Wheat").activeSelf);
        Assert.True(Shown("UI/SiloBoard"));
        Assert.Equal("Warehouses full of food", Label("UI/Notice"));
    }

    [Fact]
    public void J07_LevelUp()
    {
        NewFarm();
        // 8 experience plus the 2 from one harvest reaches the 10 shown as "0/10", so the level
        // rises to 2 and experience restarts at 0.
        Game.experience = 8;
        RipeWheat("Dat/Patch");
        Do("click Dat/Patch", "drag " + Plan + "/Cut/Cut Dat/Patch");
        Assert.Equal((2, 0, 30), (Game.level, Game.experience, Game.hasExperienced));
        Assert.Contains("full-screen ad", MyAdvertisement.requests);
        Assert.NotNull(GameObject.Find("Particle"));
        Assert.Equal("Chicken Crop: 1", Label("UI/PanelReward/Item1"));
        // Level 2 opens one chicken coop slot in the shop and gives 5 of taga.
        Assert.Equal((1, 5), (Buy.arrayMaxShopChuong[1], Breed.taga));
        Assert.True(Get<Collider>("UI/PanelShop/PageChuong/ChickenCoop").enabled);
        Do("click Dat/Patch[1]");
        Assert.True(Shown(Plan + "/Dat/Corn"));
        // At level 26 the feed mill's plan shows Goat Feed.
        Game.level = 26;
        Do("click Dat/Patch[1]");
        Assert.True(Get(Plan + "/MayMoc/FeedMill/Goat Feed").activeSelf);
    }

    [Fact]
    public void J08_Silo()
    {
        NewFarm();
        Do("click Nhaluongthuc");
        // The silo holds the 6 starting wheat against a capacity of 50.
        Assert.Equal(("Silo Storage", "6 / 50", "6"), (Label("UI/SiloBoard/Title"), Label("UI/SiloBoard/Total"), Label("UI/SiloBoard/PanelFood/Wheat/Count")));
        Do("click UI/SiloBoard/BtnUpgrade");
        Assert.Equal(("50", "75"), (Label("UI/SiloBoard/PanelUpgrade/Before"), Label("UI/SiloBoard/PanelUpgrade/After")));
        // A material button takes one click; a second click is refused, and BtnCheck stays hidden
        // until bolt, nail and board are all clicked.
        Do("click UI/SiloBoard/PanelUpgrade/BtnBolt", "wait 0.1");
        Assert.Contains("does not take clicks", Host.Run("click UI/SiloBoard/PanelUpgrade/BtnBolt"));
        Assert.False(Shown("UI/SiloBoard/PanelUpgrade/BtnCheck"));
        Do("click UI/SiloBoard/PanelUpgrade/BtnNail", "click UI/SiloBoard/PanelUpgrade/BtnBoard", "wait 0.1");
        Do("click UI/SiloBoard/PanelUpgrade/BtnCheck");
        // Confirming raises capacity from 50 to 75 and leaves all three material counts at 0.
        Assert.Equal((75, 0, 0, 0), (Crop.numberStoreFood, Crop.numberBulong, Crop.numberNail, Crop.numberSmallWooden));
        Assert.False(Shown("UI/SiloBoard"));
        Do("click Nhaluongthuc", "click UI/SiloBoard/BtnExit");
        Assert.False(Shown("UI/SiloBoard"));
    }

    [Fact]
    public void J09_BarnStorage()
    {
        NewFarm();
        // 4 eggs and 2 saws give the barn total of 6 shown as "6 / 50".
        Breed.trungga = 4;
        Breed.cua = 2;
        Do("click Nhathucpham");
        Assert.True(Shown("UI/BarnBoard"));
        Assert.Equal(("6 / 50", "4", "2"), (Label("UI/BarnBoard/Total"), Label("UI/BarnBoard/PanelFood/Grid1/Egg/Count"), Label("UI/BarnBoard/PanelFood/Grid3/Saw/Count")));
        Do("click UI/BarnBoard/BtnUpgrade");
        Assert.Equal(("50", "75"), (Label("UI/BarnBoard/PanelUpgrade/Before"), Label("UI/BarnBoard/PanelUpgrade/After")));
        Do("click UI/BarnBoard/PanelUpgrade/BtnBandage", "click UI/BarnBoard/PanelUpgrade/BtnBigWooden", "click UI/BarnBoard/PanelUpgrade/BtnScrew", "wait 0.1");
        Do("click UI/BarnBoard/PanelUpgrade/BtnCheck");
        // As for the silo, the three barn materials raise totalStorage from 50 to 75 and end at 0.
        Assert.Equal((75, 0, 0, 0), (Breed.totalStorage, Breed.bangkeo, Breed.vandai, Breed.dinhoc));
        Assert.False(Shown("UI/BarnBoard"));
        Do("click Nhathucpham");
        // Reopening the barn shows the food panel, not the upgrade panel.
        Assert.Equal((true, false), (Shown("UI/BarnBoard/PanelFood"), Shown("UI/BarnBoard/PanelUpgrade")));
    }

    [Fact]
    public void J10_FeedAnimals()
    {
        LevelTwo();
        CoopChickenMill();
        Do("click Chuong/ChickenCoop");
        Assert.True(Shown(Plan + "/ThucAn/TAga"));
        // The coop plan shows the 5 taga given at level 2.
        Assert.Equal("5", Text(Plan + "/ThucAn/TAga/Count"));
        // With no feed, dragging it onto the chicken leaves it in Hunger and offers Chicken Feed
        // for purchase.
        Breed.taga = 0;
        Do("drag " + Plan + "/ThucAn/TAga Chuong/ChickenCoop/Chicken");
        var chicken = Get<Animals>("Chuong/ChickenCoop/Chicken");
        Assert.Equal("Hunger", chicken.stateEnum);
        Assert.Equal("Chicken Feed", Get<UISprite>("UI/PanelBuy/PageFood/Food1").spriteName);
        Breed.taga = 2;
        Do("click UI/PanelBuy/BtnExit", "click Chuong/ChickenCoop", "drag " + Plan + "/ThucAn/TAga Chuong/ChickenCoop/Chicken");
        // A feeding uses one taga, 2 down to 1, and moves the chicken to Worry with its Eat
        // animation and a 1200 second time.
        Assert.Equal((1, "Worry", "Eat"), (Breed.taga, chicken.stateEnum, Get<Animator>("Chuong/ChickenCoop/Chicken").state));
        Assert.Equal(1200, chicken.totalTime);
        Do("click Chuong/ChickenCoop/Chicken");
        Assert.Equal("ChickenHunger", AudioController.music);
        // FishPond stays locked at level 2, and clicking it gives a notice naming level 10.
        Do("click Chuong/FishPond", "wait 0.1");
        Assert.Equal("Unlock Level 10", Label("UI/Notice"));
    }

    /// <summary>Feeds the chicken, as if a day ago, so its next frame finishes it.</summary>
    void FeedChickenLongAgo()
    {
        // Setting taga to 1 makes sure the feeding has stock whatever earlier steps used.
        Breed.taga = 1;
        Do("click Chuong/ChickenCoop", "drag " + Plan + "/ThucAn/TAga Chuong/ChickenCoop/Chicken");
        Get<Animals>("Chuong/ChickenCoop/Chicken").timeStart = DateTime.Now.AddDays(-1);
    }

    [Fact]
    public void J11_CollectProduce()
    {
        LevelTwo();
        CoopChickenMill();
        FeedChickenLongAgo();
        Do("wait 0.1", "click Chuong/ChickenCoop");
        Assert.True(Shown(Plan + "/ThucAn/ThuHoach"));
        Do("drag " + Plan + "/ThucAn/ThuHoach Chuong/ChickenCoop/Chicken");
        // Collecting gives one egg, returns the chicken to Hunger and clears the coop's isState.
        Assert.Equal((1, "Hunger"), (Breed.trungga, Get<Animals>("Chuong/ChickenCoop/Chicken").stateEnum));
        Assert.False(Get<Barns>("Chuong/ChickenCoop").isState);
        Assert.Contains(Engine.AllObjects(), g => g.GetComponent<Havert>() != null && g.name == "Chicken");
        FeedChickenLongAgo();
        // A capacity of 1 with the egg already stored refuses the next collection: the chicken
        // stays Finish, the notice reads "Full warehouse" and the barn board opens.
        Breed.totalStorage = 1;
        Do("wait 0.1", "click Chuong/ChickenCoop", "drag " + Plan + "/ThucAn/ThuHoach Chuong/ChickenCoop/Chicken");
        Assert.Equal("Finish", Get<Animals>("Chuong/ChickenCoop/Chicken").stateEnum);
        Assert.Equal("Full warehouse", Label("UI/Notice"));
        Assert.True(Shown("UI/BarnBoard"));
    }

    [Fact]
    public void J12_Machines()
    {
        LevelTwo();
        CoopChickenMill();
        // Two corn are exactly what a Chicken Feed batch uses, so the stock drops to 0 once it is
        // queued.
        Crop.numberNgo = 2;
        Do("click MayMoc/FeedMill");
        Assert.True(Shown(Plan + "/MayMoc/FeedMill/Chicken Feed"));
        // The item name holds a space, so the path is quoted to stay one argument.
        Do("drag \"" + Plan + "/MayMoc/FeedMill/Chicken Feed\" MayMoc/FeedMill");
        var mill = Get<Machines>("MayMoc/FeedMill");
        Assert.Equal((0, "Chicken Feed", 0), (Crop.numberNgo, mill.processFodd[0], mill.prossed));
        Assert.Equal("wait2", Get<UnityEngine.UI.Image>(Plan + "/Wait/Wait1/Icon").sprite.name);
        Do("click MayMoc/FeedMill");
        Assert.Equal("Chicken Feed", Text(Plan + "/Progress/Name"));
        Do("click " + Plan + "/Progress/BtnFinish", "wait 0.1");
        // Finishing moves the batch from the queue into completedFood, with count 0 pointing at it
        // and a good0 sprite over the mill.
        Assert.Equal((0, "Chicken Feed"), (mill.count, mill.completedFood[0]));
        Assert.Equal("good0", Get<SpriteRenderer>("MayMoc/FeedMill/Chicken Feed").sprite.name);
        Do("click MayMoc/FeedMill", "wait 0.1");
        // Clicking the mill collects the batch: taga reaches 8, count drops to -1 and the product
        // child is removed.
        Assert.Equal((8, -1), (Breed.taga, mill.count));
        Assert.Equal(1, Get("MayMoc/FeedMill").transform.childCount);
        // One corn is one short of a batch, so the purchase page offers the missing 1 corn.
        Crop.numberNgo = 1;
        Do("drag \"" + Plan + "/MayMoc/FeedMill/Chicken Feed\" MayMoc/FeedMill");
        Assert.Equal(("Corn", "1"), (Get<UISprite>("UI/PanelBuy/PageFood/Food1").spriteName, Label("UI/PanelBuy/PageFood/Food1/Amount")));
    }

    [Fact]
    public void J13_QueueSlots()
    {
        LevelTwo();
        CoopChickenMill();
        Do("click MayMoc/FeedMill", "click " + Plan + "/Wait/Wait1");
        // Wait1 is an open slot, so clicking it opens no buy board; Wait2 is locked and does.
        Assert.False(Shown("UI/BoardBuy"));
        Do("click MayMoc/FeedMill", "click " + Plan + "/Wait/Wait2");
        Assert.True(Shown("UI/BoardBuy"));
        Do("click UI/BoardBuy/BtnBuy");
        // Buying the slot raises numberOStart to 3, which shows a third slot with the wait0 icon;
        // that slot opens the buy board again, closed with BtnExit.
        Assert.Equal(3, Get<Machines>("MayMoc/FeedMill").numberOStart);
        Assert.False(Shown("UI/BoardBuy"));
        Do("click MayMoc/FeedMill");
        Assert.True(Shown(Plan + "/Wait/Wait3"));
        Assert.Equal("wait0", Get<UnityEngine.UI.Image>(Plan + "/Wait/Wait3/Icon").sprite.name);
        Do("click " + Plan + "/Wait/Wait3", "click UI/BoardBuy/BtnExit");
        Assert.False(Shown("UI/BoardBuy"));
    }

    [Fact]
    public void J14_FruitTrees()
    {
        NewFarm();
        var tree = Get<FruitTrees>("FruitTree/AppleTree");
        var renderer = Get<SpriteRenderer>("FruitTree/AppleTree");
        // The apple tree grows by minutes: 301 gives apple1 and 601 gives apple2.
        foreach (var (minutes, sprite) in new[] { (301, "apple1"), (601, "apple2") })
        {
            tree.timeStart = DateTime.Now.AddMinutes(-minutes);
            Do("wait 0.1");
            Assert.Equal(sprite, renderer.sprite.name);
        }
        Do("click FruitTree/AppleTree", "wait 0.1");
        Assert.Equal("AppleTree", Text(Plan + "/Progress/Name"));
        // At 601 minutes the timer shows about 04:58:5x left, about 299 minutes, so the tree
        // ripens at 900 minutes.
        Assert.Matches(@"^04:58:5\d$", Text(Plan + "/Progress/TimeEnd"));
        Assert.False(Shown("FruitTree/AppleTree/Ripe"));
        tree.timeStart = DateTime.Now.AddMinutes(-901);
        Do("wait 0.1");
        Assert.Equal("apple3", renderer.sprite.name);
        Assert.True(Shown("FruitTree/AppleTree/Ripe"));
        Do("click FruitTree/AppleTree", "wait 0.1");
        // At 901 minutes the tree shows apple3 and Ripe; one click harvests 5 apples and restarts
        // it at apple0.
        Assert.Equal(5, Crop.numberTao);
        Assert.False(Shown("FruitTree/AppleTree/Ripe"));
        Assert.Equal("apple0", renderer.sprite.name);
    }

    [Fact]
    public void J15_ClearObstacles()
    {
        NewFarm();
        Do("click ObjectHavoc/TreeBig");
        // TreeBig needs a saw and the label shows 0 in stock, so dropping the saw only opens the
        // purchase page for Saw.
        Assert.True(Shown(Plan + "/ObjectHome/Saw"));
        Assert.False(Shown(Plan + "/ObjectHome/Poleax"));
        Assert.Equal("0", Text(Plan + "/ObjectHome/Label"));
        Do("drag " + Plan + "/ObjectHome/Saw ObjectHavoc/TreeBig");
        Assert.True(Shown("ObjectHavoc/TreeBig"));
        Assert.Equal("Saw", Get<UISprite>("UI/PanelBuy/PageFood/Food1").spriteName);
        Do("click UI/PanelBuy/BtnExit", "click ObjectHavoc/StoneSmall", "drag " + Plan + "/ObjectHome/Firework ObjectHavoc/StoneSmall");
        Assert.Equal("Firework", Get<UISprite>("UI/PanelBuy/PageFood/Food1").spriteName);
        Breed.phaonho = 1;
        // A firework dropped on TreeSmall, which it does not clear, uses no firework and leaves
        // the tree.
        Do("click UI/PanelBuy/BtnExit", "click ObjectHavoc/StoneSmall", "drag " + Plan + "/ObjectHome/Firework ObjectHavoc/TreeSmall");
        Assert.Equal(1, Breed.phaonho);
        Assert.True(Shown("ObjectHavoc/TreeSmall"));
        Breed.cua = 1;
        // The drag passes over other points, but only the obstacle under the release, TreeBig, is
        // cleared and uses the one saw.
        Do("click ObjectHavoc/TreeBig", "press " + Plan + "/ObjectHome/Saw", "move 192 256", "move ObjectHavoc/TreeSmall", "move ObjectHavoc/TreeBig", "release");
        Assert.False(Get("ObjectHavoc/TreeBig").activeSelf);
        Assert.Equal(0, Breed.cua);
        Assert.NotNull(GameObject.Find("Saw"));
        Do("wait 2.5");
        // The Saw effect plays and every ItemHavoc object is gone after 2.5 seconds.
        Assert.DoesNotContain(Engine.AllObjects(), g => g.GetComponent<ItemHavoc>() != null);
    }

    [Fact]
    public void J16_Shop()
    {
        NewFarm();
        Do("click UI/HUD/BtnShop", "wait 0.6");
        // The shop slides in to x 0.96 within 0.6 seconds, and BtnMoveDown slides it out to x
        // -0.78.
        Assert.Equal(new Vector3(0.96f, 0.442f, 0), Get("UI/PanelShop").transform.position);
        Assert.True(Shown("UI/HUD/BtnMoveDown"));
        Do("click UI/HUD/BtnMoveDown", "wait 0.6");
        Assert.Equal(new Vector3(-0.78f, 0.442f, 0), Get("UI/PanelShop").transform.position);
        Do("click UI/HUD/BtnShop", "click UI/PanelShop/TabAnimal");
        Assert.True(Shown("UI/PanelShop/PageAnimal"));
        Assert.False(Shown("UI/PanelShop/PageChuong"));
        // Chicken is locked at level 1; after level 2 and a limit of 5, the next frame shows "0"
        // and "/5".
        Assert.Contains("does not take clicks", Host.Run("click UI/PanelShop/PageAnimal/Chicken"));
        Game.level = 2;
        Buy.arrayMaxShopAnimal[0] = 5;
        Do("wait 0.1");
        Assert.Equal(("0", "/5"), (Label("UI/PanelShop/PageAnimal/Chicken/LabelNumber"), Label("UI/PanelShop/PageAnimal/Chicken/LabelNumber/Max")));
        Do("click UI/PanelShop/TabTrangTri", "press UI/PanelShop/PageTrangTri/Garden", "move 100 100");
        // Pressing a shop item and moving creates one MoveRemainShopOut copy that follows the
        // pointer's world point.
        var bought = Engine.AllObjects().Single(g => g.GetComponent<MoveRemainShopOut>() != null);
        Assert.NotNull(bought.GetComponent<MoveRemainShopOut>());
        Assert.Equal((Vector2)Camera.main.ScreenToWorldPoint(new Vector3(100, 100, 0)), (Vector2)bought.transform.position);
        Do("release", "click UI/HUD/BtnShop", "click UI/PanelShop/TabTrangTri");
        Game.gold = 10;
        // With 10 gold Pamilion can't be paid: the gold page opens and no dragged copy is left.
        Do("press UI/PanelShop/PageTrangTri/Pamilion", "release");
        Assert.True(Shown("UI/PanelBuy/PageGold"));
        Assert.DoesNotContain(Engine.AllObjects(), g => g.GetComponent<MoveRemainShopOut>() != null);
    }

    [Fact]
    public void J17_PlaceBoughtObjects()
    {
        NewFarm();
        Do("click UI/HUD/BtnShop", "click UI/PanelShop/TabTrangTri", "press UI/PanelShop/PageTrangTri/Garden", "move 200 500", "release", "wait 0.1");
        var garden = Get("TrangTri/Garden");
        Assert.True(garden.activeSelf);
        Assert.Equal("TrangTri", garden.transform.parent.name);
        Assert.Equal((Vector2)Camera.main.ScreenToWorldPoint(new Vector3(200, 500, 0)), (Vector2)garden.transform.position);
        // The Garden lands at the drop point under TrangTri, and gold drops from 1000 to 800, a
        // price of 200.
        Assert.Equal(800, Game.gold);
        Place("TrangTri", "Fount", "Dat/Patch");
        // A Fount dropped onto a patch is refused: it stays hidden, no copy remains and no gold is
        // taken.
        Assert.False(Get("TrangTri/Fount").activeSelf);
        Assert.DoesNotContain(Engine.AllObjects(), g => g.GetComponent<MoveRemainShopOut>() != null);
        Assert.Equal(800, Game.gold);
        // A second Garden dropped at 200 100 takes no gold and leaves no dragged copy.
        Place("TrangTri", "Garden", "200 100");
        Assert.DoesNotContain(Engine.AllObjects(), g => g.GetComponent<MoveRemainShopOut>() != null);
        Assert.Equal(800, Game.gold);
    }

    [Fact]
    public void J18_PlaceBoughtAnimals()
    {
        LevelTwo();
        Place("Chuong", "ChickenCoop", "672 32");
        Place("Animal", "Chicken", "Chuong/ChickenCoop/Fence");
        Assert.True(Get("Chuong/ChickenCoop/Chicken").activeSelf);
        // A chicken dropped on the coop's fence joins the coop, and buying coop and chicken leaves
        // 940 gold and one chicken counted.
        Assert.Equal((940, 1), (Game.gold, Buy.arrayNumberShopAnimal[0]));
        Assert.Equal(6, Get("Chuong/ChickenCoop").transform.childCount);
        // A chicken dropped on open ground, and one dropped after every coop child has been made
        // active, are both refused, so gold and count stay the same.
        Place("Animal", "Chicken", "400 500");
        foreach (Transform animal in Get("Chuong/ChickenCoop").transform) animal.gameObject.SetActive(true);
        Place("Animal", "Chicken", "Chuong/ChickenCoop");
        Assert.Equal((940, 1), (Game.gold, Buy.arrayNumberShopAnimal[0]));
        Assert.DoesNotContain(Engine.AllObjects(), g => g.GetComponent<MoveAnimalShopOut>() != null);
    }

    [Fact]
    public void J19_PurchasePanel()
    {
        NewFarm();
        Do("call BuyItemManager.SelectFood Wheat,3,Corn,2");
        // SelectFood takes name,count pairs; 3 wheat and 2 corn cost 5 ruby, one per unit.
        Assert.Equal(("Wheat", "3", "Corn", "2", "5"), (Get<UISprite>("UI/PanelBuy/PageFood/Food1").spriteName, Label("UI/PanelBuy/PageFood/Food1/Amount"),
            Get<UISprite>("UI/PanelBuy/PageFood/Food2").spriteName, Label("UI/PanelBuy/PageFood/Food2/Amount"), Label("UI/PanelBuy/PageFood/Price")));
        Do("click UI/PanelBuy/PageFood/BtnBuy");
        // Buying gives 30-5 = 25 ruby, wheat 6+3 = 9 and corn 2, and closes the panel.
        Assert.Equal((25, 9, 2), (Game.ruby, Crop.numberLuaMi, Crop.numberNgo));
        Assert.False(Shown("UI/PanelBuy"));
        Game.ruby = 0;
        // With no ruby, the Chicken Feed purchase opens the ruby page and gives no feed.
        Do("call BuyItemManager.SelectFood \"Chicken Feed,1,Null,0\"", "click UI/PanelBuy/PageFood/BtnBuy");
        Assert.True(Shown("UI/PanelBuy/PageRuby"));
        Assert.Equal(0, Breed.taga);
        Do("click UI/PanelBuy/PageRuby/BuyRuby", "call BuyItemManager.ShowPanelBuyGold", "click UI/PanelBuy/PageGold/Buy2000");
        // BuyRuby adds 5 ruby to 0, and Buy2000 adds 2000 gold to the 1000.
        Assert.Equal((5, 3000), (Game.ruby, Game.gold));
        Do("call BuyItemManager.ShowPanelBuyRuby", "click UI/PanelBuy/BtnExit");
        Assert.False(Shown("UI/PanelBuy"));
    }

    [Fact]
    public void J20_SellByTruck()
    {
        LevelTwo();
        Crop.numberLuaMi = 6;
        Crop.numberNgo = 2;
        Do("click Car");
        Assert.True(Shown("UI/MenuStall"));
        Assert.Equal(("6", "2"), (Label("UI/MenuStall/Goods/Wheat/Count"), Label("UI/MenuStall/Goods/Corn/Count")));
        // Each Vend click moves one unit into the stall: wheat 6 to 4, corn 2 to 1.
        Do("click UI/MenuStall/Goods/Wheat/Vend", "click UI/MenuStall/Goods/Wheat/Vend", "click UI/MenuStall/Goods/Corn/Vend");
        Assert.Equal((4, 1), (Crop.numberLuaMi, Crop.numberNgo));
        Assert.Equal(("Wheat", "2", "Corn", "1"), (Get<UISprite>("UI/MenuStall/Item1").spriteName, Label("UI/MenuStall/Item1/Count"), Get<UISprite>("UI/MenuStall/Item2").spriteName, Label("UI/MenuStall/Item2/Count")));
        Do("click UI/MenuStall/Goods/Egg/Vend");
        // Egg stock is 0, so its Vend click only sets "No Items".
        Assert.Equal("No Items", Label("UI/MenuStall/State"));
        Do("click UI/MenuStall/BtnDelete");
        // BtnDelete returns the stall goods to stock and empties the slots, after which BtnVend
        // refuses clicks.
        Assert.Equal((6, 2, "Empty"), (Crop.numberLuaMi, Crop.numberNgo, Get<UISprite>("UI/MenuStall/Item1").spriteName));
        Assert.Contains("does not take clicks", Host.Run("click UI/MenuStall/BtnVend"));
        Do("click UI/MenuStall/Goods/Wheat/Vend", "click UI/MenuStall/BtnVend");
        Assert.False(Shown("UI/MenuStall"));
        var car = Get<Car>("Car");
        // Selling one wheat earns 3 gold and 3 experience, held on the car until collected.
        Assert.Equal((3, 3), (car.goldVend, car.experience));
        Do("wait 12.5");
        Assert.Equal(new Vector3(-27.33f, -17.84f, 0), car.transform.position);
        Assert.Contains("does not take clicks", Host.Run("click Car"));
        // After 12.5 seconds the truck is at its far point and refuses clicks; after 153 more
        // seconds it is home.
        Do("wait 120", "wait 33");
        Assert.Equal(new Vector3(-0.51f, 0, 0), car.transform.position);
        Do("click Car");
        // LevelTwo's 85 gold made 1085, and the 3 from the sale give 1088; the collect moves
        // experience to 3, clears goldVend and shows 5 stars.
        Assert.Equal((1088, 3, 0), (Game.gold, Game.experience, car.goldVend));
        Assert.Equal(5, Engine.AllObjects().Count(g => g.name == "Star"));
    }

    [Fact]
    public void J21_SaveAndExit()
    {
        NewFarm();
        Do("key Escape");
        Assert.True(Shown("UI/PanelExit"));
        Do("click UI/PanelExit/BtNo");
        Assert.False(Shown("UI/PanelExit"));
        Do("click UI/HUD/BtnPause");
        Assert.True(Shown("UI/PanelExit"));
        Do("click UI/HUD/BtnPause");
        Assert.False(Shown("UI/PanelExit"));
        Do("key Escape", "click UI/PanelExit/BtYes");
        // BtYes saves before leaving, so the 1000 gold is already in PlayerPrefs; the farm is
        // still loaded after 1 second and the menu after 1.6.
        Assert.Equal(1000, PlayerPrefs.GetInt("Gold"));
        Do("wait 1");
        Assert.Equal(1, Engine.loadedLevel);
        Do("wait 0.6");
        Assert.Equal(0, Engine.loadedLevel);
    }

    [Fact]
    public void J22_LoadASavedFarm()
    {
        LevelTwo();
        CoopChickenMill();
        Game.gold = 1234;
        Breed.taga = 3;
        Do("click Dat/Patch[5]", "drag " + Plan + "/Dat/Wheat Dat/Patch[5]");
        var planted = Get<FoodPlant>("Dat/Patch[5]/Wheat").timeStart;
        Get<Machines>("MayMoc/FeedMill").numberOStart = 4;
        Get("FruitTree/CocoaTree").SetActive(true);
        Get("ObjectHavoc/Pond").SetActive(false);
        Get("TrangTri/Garden").SetActive(true);
        Get<Car>("Car").goldVend = 40;
        Do("key Escape", "click UI/PanelExit/BtYes", "wait 2");
        // A new Host.Start on the same folder reads the saved prefs and files as a fresh launch
        // would.
        Host.Start(folder);
        Do("click Menu/Play", "wait 2");
        Assert.Equal((2, 1234, 25, 3, 1), (Game.level, Game.gold, Game.ruby, Breed.taga, Buy.arrayNumberShopAnimal[0]));
        Assert.True(Shown("Dat/Patch[5]/Wheat"));
        // The times are compared as text, so only what ToString shows has to survive saving.
        Assert.Equal(planted.ToString(), Get<FoodPlant>("Dat/Patch[5]/Wheat").timeStart.ToString());
        Assert.Equal(4, Get<Machines>("MayMoc/FeedMill").numberOStart);
        Assert.True(Shown("FruitTree/CocoaTree"));
        Assert.False(Shown("ObjectHavoc/Pond"));
        Assert.True(Shown("TrangTri/Garden"));
        Assert.True(Shown("Chuong/ChickenCoop/Chicken"));
        Assert.Equal((40, new Vector3(-0.51f, 0, 0)), (Get<Car>("Car").goldVend, Get("Car").transform.position));
        Assert.False(Shown("UI/PanelReward"));
        // A TimeBegin two days back gives the daily reward on reload: 1234+1000 = 2234 gold and
        // 25+10 = 35 ruby.
        PlayerPrefs.SetString("TimeBegin", "" + DateTime.Now.AddDays(-2));
        Do("load 1", "wait 0.1");
        Assert.Equal("1000: gold", Label("UI/PanelReward/Item1"));
        Assert.Equal((2234, 35), (Game.gold, Game.ruby));
    }

    [Fact]
    public void J23_XmlSaveAndLoad()
    {
        NewFarm();
        Game.gold = 4321;
        Breed.dinhoc = 2;
        Breed.taca = 3;
        Breed.ca = 4;
        Crop.numberMia = 7;
        Do("call SaveGame.SaveScene");
        // SaveScene writes DataGame.xml under StreamingAssets in the test folder.
        string xml = File.ReadAllText(Path.Combine(folder, "StreamingAssets", "DataGame.xml"));
        Assert.Contains("<gold>4321</gold>", xml);
        // With the prefs file deleted, the values checked after reload must come from the XML.
        File.Delete(PlayerPrefs.FilePath);
        PlayerPrefs.FilePath = PlayerPrefs.FilePath;
        Do("load 1", "wait 2");
        Assert.Equal((1, 4321, 2, 7, 3, 4), (Game.level, Game.gold, Breed.dinhoc, Crop.numberMia, Breed.taca, Breed.ca));
        // LoadScene runs twice after the same changes; each run restores the layout: Pond and
        // Sunflower shown, the patch back at -6 1.5, FishPond shown and ChickenCoop hidden.
        foreach (var layout in new[] { 1, 2 })
        {
            Get("ObjectHavoc/Pond").SetActive(false);
            Get("TrangTri/Sunflower").SetActive(false);
            Get("Chuong/FishPond").SetActive(false);
            Get("Chuong/ChickenCoop").SetActive(true);
            Get("Dat/Patch").transform.localPosition = new Vector3(9, 9, 0);
            Do("call LoadGame.LoadScene");
            Assert.True(Shown("ObjectHavoc/Pond"));
            Assert.True(Shown("TrangTri/Sunflower"));
            Assert.Equal(new Vector3(-6, 1.5f, 0), Get("Dat/Patch").transform.localPosition);
            Assert.Equal((true, false), (Shown("Chuong/FishPond"), Shown("Chuong/ChickenCoop")));
            Assert.False(Shown("FruitTree/CocoaTree"));
        }
    }

    [Fact]
    public void J24_SoundAndMusic()
    {
        NewFarm();
        Do("click UI/HUD/BtnSoundOn");
        Assert.True(SoundManager.isAnimal);
        // The sound button mutes animal categories such as Goat, and BtnSoundOff restores volume
        // 1.
        Assert.Equal(0, AudioController.GetCategoryVolume("Goat"));
        Assert.Equal((false, true), (Shown("UI/HUD/BtnSoundOn"), Shown("UI/HUD/BtnSoundOff")));
        Do("click UI/HUD/BtnSoundOff");
        Assert.Equal(1, AudioController.GetCategoryVolume("Goat"));
        Do("click UI/HUD/BtnMusicOn");
        Assert.True(SoundManager.isBackground);
        Assert.True(Get<AudioSource>("Main Camera").mute);
        Assert.True(Shown("UI/HUD/BtnMusicOff"));
        // MuteBackground toggles: the first call sets the Background volume to 1, the second to 0.
        Do("call SoundManager.MuteBackground");
        Assert.Equal(1, AudioController.GetCategoryVolume("Background"));
        Do("call SoundManager.MuteBackground");
        Assert.Equal(0, AudioController.GetCategoryVolume("Background"));
        foreach (var pair in new[] { "Volume", "Sound", "Move" })
        {
            Do("click UI/HUD/" + pair + "On");
            Assert.Equal((false, true), (Shown("UI/HUD/" + pair + "On"), Shown("UI/HUD/" + pair + "Off")));
        }
        // After the three On buttons, Move on hides the shop button and MoveOff shows it again.
        Assert.False(Shown("UI/HUD/BtnShop"));
        Do("click UI/HUD/MoveOff");
        Assert.True(Shown("UI/HUD/BtnShop"));
        Do("load 0", "click Menu/Play", "wait 0.1");
        // Music mute is not kept across a return to the menu: isBackground is false and BtnMusicOn
        // shows.
        Assert.Equal((false, true, false), (SoundManager.isBackground, Shown("UI/HUD/BtnMusicOn"), Shown("UI/HUD/BtnMusicOff")));
    }

    [Fact]
    public void J25_CameraAndMap()
    {
        NewFarm();
        var camera = Camera.main.transform;
        var map = Get("Map").transform;
        Do("press 480 320", "move 576 320", "wait 0.5", "release");
        // Dragging the pointer right moves the camera left, past x -1, while the map moves the
        // other way.
        Assert.True(camera.position.x < -1);
        Assert.Equal(0, camera.position.y, 3);
        Assert.True(map.position.x > 0.5f);
        Do("press 480 320", "move 0 320", "wait 10", "release");
        // A long drag left stops the camera between x 12 and 13, whatever the pointer distance.
        Assert.InRange(camera.position.x, 12, 13);
        Do("pinch 300");
        // A 300 pinch zooms in to size 4.4; -500 is held at the upper limit 5 and 3000 at the
        // lower limit 2.
        Assert.Equal(4.4f, Camera.main.orthographicSize, 3);
        Do("pinch -500");
        Assert.Equal(5, Camera.main.orthographicSize);
        Do("pinch 3000");
        Assert.Equal(2, Camera.main.orthographicSize);
        Do("press 480 320", "move 480 -2000", "release");
        // A far drag down still keeps the map above y -15.
        Assert.True(map.position.y > -15);
    }

    [Fact]
    public void J26_MovePlacedObjects()
    {
        NewFarm();
        var sunflower = Get("TrangTri/Sunflower").transform;
        // Holding 1.6 seconds starts the " MoveFlash" blink, its name beginning with a space,
        // without moving the object; by 2.1 seconds Flash4 shows.
        Do("press TrangTri/Sunflower", "wait 1.6");
        Assert.True(Shown("TrangTri/Sunflower/ MoveFlash/Flash0"));
        Assert.Equal(new Vector3(-8, 5.5f, 0), sunflower.position);
        Do("wait 0.5");
        Assert.True(Shown("TrangTri/Sunflower/ MoveFlash/Flash4"));
        Do("move 300 600", "release");
        // Moving and releasing places the object and removes the flash.
        Assert.NotEqual(new Vector3(-8, 5.5f, 0), sunflower.position);
        Assert.Null(GameObject.Find(" MoveFlash"));
        var start = sunflower.position;
        Do("press TrangTri/Sunflower", "wait 2.1", "move TrangTri/Bench", "release");
        // A drop onto the Bench is refused and the Sunflower keeps its place.
        Assert.Equal(start, sunflower.position);
        // Two separate 1 second presses don't add up to the 2.1 second hold, so no move happens.
        Do("press TrangTri/Sunflower", "wait 1", "release", "press TrangTri/Sunflower", "wait 1", "move 200 500", "release");
        Assert.Equal(start, sunflower.position);
        Do("press TrangTri/Sunflower", "wait 2.1", "move 200 500", "release");
        Assert.NotEqual(start, sunflower.position);
    }

    [Fact]
    public void J27_SmallEffects()
    {
        NewFarm();
        // Notice text comes from the Dialog's object name; it fades below full alpha and hides
        // within 1.9 seconds.
        Get<Dialog>("UI/Notice").name = "Hello";
        Get("UI/Notice").SetActive(true);
        Do("wait 0.1");
        Assert.Equal("Hello", Label("UI/Notice"));
        Assert.True(Get<UILabel>("UI/Notice").color.a < 1);
        Do("wait 1.8");
        Assert.False(Shown("UI/Notice"));
        FlashItem.Instance.FlashStar(Vector3.zero);
        FlashItem.Instance.FlashHavert(Vector3.zero, "Cow");
        Do("wait 1");
        var star = GameObject.Find("Star");
        // The star rises to about y 2.5 in a second and is gone by 2.5 seconds.
        Assert.Equal(2.5f, star.transform.position.y, 1);
        var cow = Engine.AllObjects().Single(g => g.GetComponent<Havert>() != null);
        Assert.Equal(("produce1", "Cow"), (cow.GetComponent<SpriteRenderer>().sprite.name, cow.name));
        Do("wait 1.5");
        Assert.Null(GameObject.Find("Star"));
        // A destroyed Unity object tests false, so this turns it into a real null for the
        // assertion.
        Assert.Null(cow ? cow : null);
        Do("click TrangTri/Bench", "wait 1.5");
        // Clicking the bench scales it to 1.2, and it keeps that scale after the particle is gone.
        Assert.Equal(1.2f, Get("TrangTri/Bench").transform.localScale.x, 2);
        Do("wait 2");
        Assert.Null(GameObject.Find("Particle"));
        Assert.Equal(1.2f, Get("TrangTri/Bench").transform.localScale.x, 2);
        Do("press UI/HUD/DragIcon", "move 200 200");
        Assert.Equal((Vector2)Camera.main.ScreenToWorldPoint(new Vector3(200, 200, 0)), (Vector2)Get("UI/HUD/DragIcon").transform.position);
        // While dragged, DragIcon follows the pointer on layer 0 and goes back to its local origin
        // on release.
        Assert.Equal(0, Get("UI/HUD/DragIcon").layer);
        Do("release");
        Assert.Equal(Vector3.zero, Get("UI/HUD/DragIcon").transform.localPosition);
        Do("press UI/PanelShop/TabChuong");
        // isCheckUI is set only while a UI element is pressed.
        Assert.True(UiControl.Instance.isCheckUI);
        Do("release");
        Assert.False(UiControl.Instance.isCheckUI);
        Do("click Dat/Patch", "press " + Plan + "/Dat/Wheat", "wait 0.1");
        // Pressing a seed in the plan creates one Item icon named Wheat with the plant0 sprite.
        var icon = Engine.AllObjects().Single(g => g.GetComponent<Item>() != null);
        Assert.Equal(("Wheat", "plant0"), (icon.name, icon.GetComponent<SpriteRenderer>().sprite.name));
        Do("release");
    }

    [Fact]
    public void J28_TextCipher()
    {
        // Each letter moves six places forward, a to g, spaces and punctuation stay as they are,
        // and the digit 9 becomes f.
        Assert.Equal("ghi", Cypher.getStringCypher("abc", 6));
        Assert.Equal("f", Cypher.getStringCypher("9", 6));
        Assert.Equal("g h!", Cypher.getStringCypher("a b!", 6));
    }

    [Fact]
    public void J29_InventoryExample()
    {
        Do("load 2", "wait 0.1");
        Assert.Matches("Sword", Label("SlotWeapon/Label"));
        Assert.Matches("Shield", Label("SlotShield/Label"));
        Assert.Matches("Armor", Label("SlotBody/Label"));
        var equipment = Get<InvEquipment>("Character");
        // A fixed seed makes the ten EquipRandom clicks repeatable; each click must add one new
        // item, shown in its slot label.
        UnityEngine.Random.InitState(3);
        for (int i = 0; i < 10; i++)
        {
            var before = equipment.equippedItems;
            Do("click EquipRandom");
            var item = equipment.equippedItems.Except(before).Single();
            Assert.Equal(item.name, Label("Slot" + item.baseItem.slot + "/Label"));
        }
        // Clicking the weapon slot picks up its item and empties the label.
        Do("click SlotWeapon", "wait 0.1");
        var held = UIItemSlot.heldItem;
        Assert.Equal("", Label("SlotWeapon/Label"));
        var shield = Label("SlotShield/Label");
        Do("click SlotShield", "wait 0.1");
        // The held weapon can't go into the shield slot: the shield label stays and the item is
        // still held.
        Assert.Equal((shield, held), (Label("SlotShield/Label"), UIItemSlot.heldItem));
        Do("click SlotWeapon", "wait 0.1");
        Assert.Equal(held.name, Label("SlotWeapon/Label"));
        var camera = Get<Camera>("Viewport Camera");
        // The viewport starts at x 352/960 with width 256/960 on a 960 pixel wide screen.
        Assert.Equal(new Rect(352 / 960f, 0.3f, 256 / 960f, 0.4f).ToString(), camera.rect.ToString());
        Do("press TopLeft", "move 96 608");
        // Dragging TopLeft to 96 608 sets x to 96/960 = 0.1, width to 512/960 and height to 0.65,
        // and the orthographic size follows the height.
        Assert.Equal(new Rect(0.1f, 0.3f, 512 / 960f, 0.65f).ToString(), camera.rect.ToString());
        Assert.Equal(0.65f, camera.orthographicSize, 3);
        Do("release");
    }
}
