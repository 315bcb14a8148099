/*
 * Builds the game's scenes and prefabs in code: Register hands Engine one builder per scene index
 * and one factory per prefab path, and Host loads scenes by those indices. Builders make
 * GameObjects through small helpers (plain objects, pressable UI widgets, draggable icons, world
 * sprites with 2D colliders, cameras) and fill the game components' public fields with the objects
 * they create. The farm builder creates the camera, a UI tree under the root "UI", a set of
 * managers on one object, and then the world groups whose roots it hands to the save and load
 * components. The static name arrays are used by position, so their order ties shop pages, plan
 * widgets, world objects and prefab paths together.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes and prefabs as the engine would load them, built in code: scene 0 the menu, 1 the
/// farm, 2 the inventory example. Art is blank: each sprite is only a name.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Order matters: seed widgets and each patch's crop children follow it, and UiPlant takes the
    /// seed widgets at indices 1 to 5 by position.
    /// </summary>
    public static readonly string[] Crops = { "Wheat", "Corn", "Sugarcane", "Carrot", "Soybean", "Lavender" };
    /// <summary>
    /// Pens[p] pairs with Animals[p]; only the pen at index 6 is built active, and the shop's pen
    /// page takes just the first six.
    /// </summary>
    public static readonly string[] Pens = { "ChickenCoop", "CowPen", "PigPen", "GoatPen", "RabbitHutch", "SheepPen", "FishPond" };
    public static readonly string[] Animals = { "Chicken", "Cow", "Pig", "Goat", "Rabbit", "Sheep", "Fish" };
    /// <summary>
    /// Machine m gets the recipe row Recipes[m] in the Plan's machine panel.
    /// </summary>
    public static readonly string[] MachineNames = { "FeedMill", "Bakery", "DailyMaker", "SugarMill", "PieMaker", "PopcornCart", "Loom" };
    public static readonly string[] Trees = { "AppleTree", "RaspbenyTree", "BlacbenyTree", "CocoaTree", "CoffeeTree" };
    /// <summary>
    /// Used both for the decoration shop page and for decoration objects in the world; the names
    /// are used exactly as written, and some repeat ones the farm also adds.
    /// </summary>
    public static readonly string[] Decorations = { "Sunflower", "BambooFence", "WhileBrick", "Scanecrow", "GravedPath", "BindAway", "Wheelbarrow", "Garden", "FlowerPor", "GardenFrame", "RoundPanteme", "StreetLight", "WoodPath", "WhiteFence", "Bench", "Fount", "GandenFrame", "Pamilion" };
    public static readonly string[] Obstacles = { "TreeBig", "TreeSmall", "StoneBig", "StoneSmall", "TreeStump", "Pond" };
    /// <summary>
    /// Each entry becomes one draggable icon in the Plan's ThucAn panel.
    /// </summary>
    public static readonly string[] Feeds = { "TAga", "TAbo", "TAlon", "TAde", "TAtho", "TAcuu", "TAca" };
    /// <summary>
    /// Seven rows, one per machine in MachineNames order. Every name becomes a draggable and a key
    /// in the farm builder's recipe dictionary, so names must stay unique across rows and match the
    /// lookups made there, which fail for a missing key.
    /// </summary>
    static readonly string[][] Recipes =
    {
        new[] { "Chicken Feed", "Cow Feed", "Pig Feed", "Goat Feed", "Rabbit Feed", "Sheep Feed", "Fish Feed" },
        new[] { "Bread", "Wafers", "Biscuit" }, new[] { "Cream", "Cheese", "Butter" },
        new[] { "Molasses", "White Sugar", "Brown Sugar" }, new[] { "Cake 1", "Cake 2", "Cake 3" },
        new[] { "Popcorn 1", "Popcorn 2" }, new[] { "Smack", "Beanie", "Sweater" },
    };
    /// <summary>Goods sold from the stall, each with the MenuFood label that counts it.</summary>
    static readonly string[] Goods = { "Wheat:lbwheat", "Corn:lbcorn", "Sugarcane:lbsugarcane", "Carrot:lbcarrot", "Soybean:lbsoybean", "Lavender:lblavender", "AppleTree:lbapple", "RaspbenyTree:lbraspbeny", "BlacbenyTree:lbblacbenry", "CocoaTree:lbcocoa", "CoffeeTree:lbcoffe", "Bread:lbbread", "Wafers:lbwafers", "Biscuit:lbbiscuit", "Molasses:lbmolasses", "White Sugar:lbwhitesugar", "Brown Sugar:lbbrowsugar", "Cream:lbcream", "Cheese:lbcheese", "Butter:lbbutter", "Smack:lbsmack", "Beanie:lbbeanie", "Sweater:lbsweater", "Cake 1:lbcake1", "Cake 2:lbcack2", "Cake 3:lbcake3", "Popcorn 1:lbppopcorn1", "Popcorn 2:lbpopcorn2", "Fleece:lbfleece", "Dairy Cow:lbdairycow", "Egg:lbegg", "Pork:lbpork", "Rabbit Meat:lbrabbitmeat", "Goat Milk:lbgoatmilk", "Fish:lbfish" };

    public static void Register()
    {
        // Scene indices here are the numbers Host's "load N" and Start use.
        Engine.RegisterScene(0, Menu);
        Engine.RegisterScene(1, Farm);
        Engine.RegisterScene(2, Inventory);
        RegisterPrefabs();
    }

    // ---- helpers ----
    static GameObject Obj(string name, GameObject parent, float x = 0, float y = 0, bool active = true)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        // Set after parenting, so x and y are local to the parent; for a root object they are its
        // world position. Deactivation also comes after parenting.
        g.transform.localPosition = new Vector3(x, y, 0);
        if (!active) g.SetActive(false);
        return g;
    }
    /// <summary>
    /// Makes count sprites named prefix plus index: Art("wheat", 5) gives wheat0 to wheat4.
    /// </summary>
    static Sprite[] Art(string prefix, int count) { return Enumerable.Range(0, count).Select(i => new Sprite(prefix + i)).ToArray(); }
    static UILabel Label(string name, GameObject parent, string text = "")
    {
        // The label sits on its own new child object named by the first argument.
        var label = Obj(name, parent).AddComponent<UILabel>();
        label.text = text;
        return label;
    }
    /// <summary>
    /// Adds a UnityEngine.UI Text on a new child object with the given name.
    /// </summary>
    static Text Txt(string name, GameObject parent) { return Obj(name, parent).AddComponent<Text>(); }
    /// <summary>A UI widget: a 3D collider takes presses, which keep the camera still; click calls the handler.</summary>
    static GameObject Widget(string name, GameObject parent, Action click = null, float x = 0, float y = 0, bool active = true)
    {
        // The BoxCollider is what Host's PressOn accepts and what Show lists under buttons.
        var g = Obj(name, parent, x, y, active);
        g.AddComponent<BoxCollider>();
        g.AddComponent<BlockClick>();
        g.layer = 5;
        // The Relay is added only when a click action is given; the widget's name, which Relay
        // passes in, is dropped.
        if (click != null) g.AddComponent<Relay>().onClick = n => click();
        return g;
    }
    /// <summary>A widget that drags an item icon: press calls MoveItemPlan.OnPressUI(its name), release OnClickUI().</summary>
    static GameObject Draggable(string name, GameObject parent, float x, float y, bool active = true)
    {
        // Built with no click action, so this Relay is the only one on it; the press hands the
        // widget's name to OnPressUI, which makes the object names of seeds, feeds, recipes and
        // tools part of the wiring.
        var g = Widget(name, parent, null, x, y, active);
        var move = g.AddComponent<MoveItemPlan>();
        var relay = g.AddComponent<Relay>();
        relay.onPress = n => move.OnPressUI(n);
        relay.onRelease = n => move.OnClickUI();
        return g;
    }
    /// <summary>A world object: sprite and 2D collider.</summary>
    static GameObject Thing(string name, GameObject parent, float x, float y, float w, float h, bool active = true, int order = 0)
    {
        // The sprite is named after the object.
        var g = Obj(name, parent, x, y, active);
        var sprite = g.AddComponent<SpriteRenderer>();
        sprite.sprite = new Sprite(name);
        sprite.sortingOrder = order;
        // A width of zero gives a sprite with no collider, which PressOn refuses to press.
        if (w > 0) g.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
        return g;
    }
    static GameObject Camera(string name, float size)
    {
        // A root object at z = -10 with an orthographic size, the camera that ScreenOf projects
        // through once tagged MainCamera.
        var g = Obj(name, null);
        g.transform.position = new Vector3(0, 0, -10);
        g.AddComponent<Camera>().orthographicSize = size;
        return g;
    }

    // ---- scene 0: the menu ----
    static void Menu()
    {
        // The MainCamera tag is what Camera.main looks up, so Host's screen points come from this
        // camera.
        Camera("Main Camera", 5).tag = "MainCamera";
        var menu = Obj("Menu", null).AddComponent<Menu>();
        // Each tuple pairs a widget name with the Menu method its click calls.
        foreach (var b in new (string, Action)[] { ("Play", menu.Play), ("Exit", menu.Exit), ("Share", menu.Share), ("Rate", menu.Rate) })
            Widget(b.Item1, menu.gameObject, b.Item2);
        // The exit panel starts hidden, with its Quit and NoQuit buttons inside it.
        menu.panelExit = Obj("PanelExit", menu.gameObject, active: false);
        Widget("Quit", menu.panelExit, menu.Quit);
        Widget("NoQuit", menu.panelExit, menu.NoQuit);
        // These two widgets get no click action; what they do comes from the component added to
        // each.
        Widget("ButtonShare", menu.gameObject).AddComponent<ButtonShare>();
        Widget("ButtonRate", menu.gameObject).AddComponent<ButtonRate>();
    }

    // ---- scene 2: the inventory example ----
    static void Inventory()
    {
        var main = Camera("Main Camera", 5);
        main.tag = "MainCamera";
        var db = Obj("Database", null).AddComponent<InvDatabase>();
        var slots = new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body };
        string[] names = { "Sword", "Shield", "Armor", "Axe", "Buckler", "Robe" };
        // Ids run 1 to 6 and slots cycle Weapon, Shield, Body by i % 3: Sword is a weapon, Shield
        // a shield, Armor a body item, then Axe, Buckler and Robe repeat the pattern.
        for (int i = 0; i < names.Length; i++)
            db.items.Add(new InvBaseItem { id = i + 1, name = names[i], slot = slots[i % 3], minItemLevel = 1, maxItemLevel = 10 });
        var character = Obj("Character", null);
        // Ids 1, 2 and 3 are Sword, Shield and Armor from the database just built.
        character.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 3 };
        var equipment = character.AddComponent<InvEquipment>();
        Widget("EquipRandom", null).AddComponent<EquipRandomItem>().equipment = equipment;
        foreach (var slot in slots)
        {
            // One widget per slot, named Slot plus the enum name, each with its own Label child.
            var s = Widget("Slot" + slot, null).AddComponent<UIEquipmentSlot>();
            s.equipment = equipment;
            s.slot = slot;
            s.label = Label("Label", s.gameObject);
        }
        // A second camera of size 1 whose viewport corners are the widgets at (-2, 2) and (2, -2),
        // both with MoveItem added.
        var viewport = Camera("Viewport Camera", 1).AddComponent<UIViewport>();
        viewport.sourceCamera = main.GetComponent<Camera>();
        viewport.topLeft = Widget("TopLeft", null, null, -2, 2).transform;
        viewport.bottomRight = Widget("BottomRight", null, null, 2, -2).transform;
        viewport.topLeft.gameObject.AddComponent<MoveItem>();
        viewport.bottomRight.gameObject.AddComponent<MoveItem>();
    }

    // ---- scene 1: the farm ----
    static void Farm()
    {
        // the SoundManager starts before the camera's ControlSoundMusic reads its flags
        var managers = Obj("Managers", null);
        managers.AddComponent<SoundManager>();
        var cameraObject = Camera("Main Camera", 5);
        cameraObject.tag = "MainCamera";
        // The main camera also carries the camera-moving, music and audio components.
        cameraObject.AddComponent<CameraManager>();
        cameraObject.AddComponent<MoveCamera>();
        var music = cameraObject.AddComponent<ControlSoundMusic>();
        cameraObject.AddComponent<AudioSource>();

        // Named "UI" as a root, so Show reports its direct children that have children as panels.
        var ui = Obj("UI", null);
        var notice = Label("Notice", ui).gameObject;
        // One hidden notice is shared as the dialog of every patch, pen, animal and machine built
        // below.
        notice.AddComponent<Dialog>();
        notice.SetActive(false);

        // HUD and shop panel
        var hud = Obj("HUD", ui);
        var control = hud.AddComponent<UiControl>();
        // Each HUD label is both a child of HUD and a field of UiControl.
        control.star = Label("Level", hud); control.gold = Label("Gold", hud);
        control.ruby = Label("Ruby", hud); control.score = Label("Score", hud);
        control.ButtonShop = Widget("BtnShop", hud);
        control.ButtonShop.AddComponent<BtnShop>();
        control.ButtonMoveDown = Widget("BtnMoveDown", hud, control.MoveDownTabBar);
        Widget("BtnPause", hud).AddComponent<BtnPause>();
        Widget("DragIcon", hud).AddComponent<MoveItem>();
        // Each On/Off pair calls the same handler, with the Off widget starting hidden.
        control.volume = new[] { Widget("VolumeOn", hud, control.ButtonVolume), Widget("VolumeOff", hud, control.ButtonVolume, active: false) };
        control.sound = new[] { Widget("SoundOn", hud, control.ButtonSound), Widget("SoundOff", hud, control.ButtonSound, active: false) };
        control.move = new[] { Widget("MoveOn", hud, control.Move), Widget("MoveOff", hud, control.Move, active: false) };
        // These four widgets have no click action; the BtnSound and BtnMusic components added
        // below give them their behaviour.
        music.btnSoundOn = Widget("BtnSoundOn", hud); music.btnSoundOff = Widget("BtnSoundOff", hud);
        music.btnMusicOn = Widget("BtnMusicOn", hud); music.btnMusicOff = Widget("BtnMusicOff", hud);
        foreach (var b in new[] { music.btnSoundOn, music.btnSoundOff }) b.AddComponent<BtnSound>();
        foreach (var b in new[] { music.btnMusicOn, music.btnMusicOff }) b.AddComponent<BtnMusic>();

        control.PanelShop = Obj("PanelShop", ui, -0.78f, 0.442f);
        var shop = control.PanelShop.AddComponent<ShopGUIManager>();
        string[] tabs = { "Chuong", "Animal", "MayMoc", "Tree", "TrangTri" };
        Action[] tabClicks = { shop.BtChuong, shop.BtAnimal, shop.BtMayMoc, shop.BtTree, shop.BtTrangTri };
        // Page 0 is Patch plus the first six pens, leaving the FishPond out; the other pages are
        // the animal, machine, tree and decoration arrays, and tags[t] is applied to every button
        // of page t.
        string[][] pages = { new[] { "Patch" }.Concat(Pens.Take(6)).ToArray(), Animals, MachineNames, Trees, Decorations };
        string[] tags = { "Chuong", "Animal", "MayMocs", "FruitTree", "TrangTri" };
        shop.selectButton = new GameObject[5]; shop.selectObject = new GameObject[5];
        var buttons = new GameObject[5][];
        for (int t = 0; t < 5; t++)
        {
            // Each tab widget sits at x = 0.8t and gets a "Selected" child, which becomes
            // selectButton[t]; its page object becomes selectObject[t].
            shop.selectButton[t] = Obj("Selected", Widget("Tab" + tabs[t], control.PanelShop, tabClicks[t], 0.8f * t, 0.6f));
            shop.selectObject[t] = Obj("Page" + tabs[t], control.PanelShop);
            buttons[t] = new GameObject[pages[t].Length];
            for (int i = 0; i < pages[t].Length; i++)
            {
                var b = buttons[t][i] = Widget(pages[t][i], shop.selectObject[t], null, 0.5f * i, -0.6f);
                b.tag = tags[t];
                b.AddComponent<BuyItem>();
                // Open means every decoration button and, on the pen page, only Patch. A closed
                // button has its collider off and a visible "Hide" child, so Chicken (t = 1, i =
                // 0) cannot be pressed and shows Hide.
                bool open = t == 4 || t == 0 && i == 0;
                b.GetComponent<Collider>().enabled = open;
                Obj("Hide", b, active: !open);
                // Tree buttons get no LabelNumber or Max labels; on the others LabelNumber is
                // shown only when the button is open.
                if (t == 3) continue;
                var number = Label("LabelNumber", b).gameObject;
                Label("Max", number);
                number.SetActive(open);
            }
        }
        shop.buttonChuong = buttons[0]; shop.buttonAnimal = buttons[1]; shop.buttonMayMoc = buttons[2];
        shop.buttonTree = buttons[3]; shop.buttonTrangTri = buttons[4];

        // Plan: the pop-up beside a clicked object, with its sub-panels
        var planRoot = Obj("PlanRoot", ui);
        // The Plan object carries both Plan and UiPlant, and each sub-panel below is a child
        // assigned to a Plan field.
        var planObject = Obj("Plan", planRoot);
        var plan = planObject.AddComponent<Plan>();
        var uiPlant = planObject.AddComponent<UiPlant>();
        plan.panelProgress = Obj("Progress", planObject);
        plan.progressBar = Obj("Slider", plan.panelProgress).AddComponent<Slider>();
        plan.timeEnd = Txt("TimeEnd", plan.panelProgress);
        plan.nameObject = Txt("Name", plan.panelProgress);
        plan.labelPriceRuby = Txt("PriceRuby", plan.panelProgress);
        plan.iCon = Obj("Icon", plan.panelProgress);
        plan.iCon.AddComponent<Image>();
        Widget("BtnFinish", plan.panelProgress, plan.Finish);
        plan.dat = Obj("Dat", planObject);
        plan.labelfoodplant = new Text[6];
        var seeds = new GameObject[6];
        // Six seed icons at x = 0.7i; only Wheat starts shown, and each gets a Count text
        // referenced by labelfoodplant[i].
        for (int i = 0; i < 6; i++)
        {
            seeds[i] = Draggable(Crops[i], plan.dat, 0.7f * i, 0, i == 0);
            plan.labelfoodplant[i] = Txt("Count", seeds[i]);
        }
        plan.thucan = Obj("ThucAn", planObject);
        foreach (var feed in Feeds)
        {
            // All feed icons sit at the origin and start shown; ThuHoach follows at x = 0.8 in the
            // same panel.
            var f = Draggable(feed, plan.thucan, 0, 0);
            Obj("Icon", f);
            Txt("Count", f);
        }
        Draggable("ThuHoach", plan.thucan, 0.8f, 0);
        plan.tree = Obj("Tree", planObject);
        plan.cut = Obj("Cut", planObject);
        Draggable("Cut", plan.cut, 0, 0);
        plan.maymoc = Obj("MayMoc", planObject);
        var recipes = new System.Collections.Generic.Dictionary<string, GameObject>();
        // Each machine gets a group named after it, holding its recipe icons at x = 0.7r with only
        // the first shown.
        for (int m = 0; m < MachineNames.Length; m++)
        {
            var group = Obj(MachineNames[m], plan.maymoc);
            for (int r = 0; r < Recipes[m].Length; r++) recipes[Recipes[m][r]] = Draggable(Recipes[m][r], group, 0.7f * r, 0, r == 0);
        }
        plan.wait = Obj("Wait", planObject);
        plan.objectHome = Obj("ObjectHome", planObject);
        // Five tool icons, all at the panel origin, plus one text label.
        foreach (var tool in new[] { "Saw", "Poleax", "Gunpowder", "Firework", "Shovel" }) Draggable(tool, plan.objectHome, 0, 0);
        Txt("Label", plan.objectHome);
        plan.item = Obj("Item", planObject);
        // Indices follow Crops order, so seeds[1] is Corn and seeds[5] is Lavender; Wheat at index
        // 0 is not given to UiPlant.
        uiPlant.corn = seeds[1]; uiPlant.suggar = seeds[2]; uiPlant.carrot = seeds[3]; uiPlant.soybean = seeds[4]; uiPlant.oaihuong = seeds[5];
        // Lookups by recipe name from the Recipes table; each must match an entry there exactly.
        uiPlant.feedCow = recipes["Cow Feed"]; uiPlant.feedPig = recipes["Pig Feed"]; uiPlant.feedFish = recipes["Fish Feed"];
        uiPlant.feedRabbit = recipes["Rabbit Feed"]; uiPlant.feedSheep = recipes["Sheep Feed"]; uiPlant.feedGoat = recipes["Goat Feed"];
        uiPlant.whiteSugar = recipes["White Sugar"]; uiPlant.brownSugar = recipes["Brown Sugar"]; uiPlant.cheese = recipes["Cheese"];
        uiPlant.butter = recipes["Butter"]; uiPlant.beanie = recipes["Beanie"]; uiPlant.sweather = recipes["Sweater"];
        uiPlant.wafers = recipes["Wafers"]; uiPlant.biscuit = recipes["Biscuit"]; uiPlant.cake2 = recipes["Cake 2"];
        uiPlant.cake3 = recipes["Cake 3"]; uiPlant.popcorn2 = recipes["Popcorn 2"];

        // the machine queue inside the Plan's wait panel
        var wait = plan.wait.AddComponent<Wait>();
        // The Wait component points at its own object; its buy board is a hidden child of UI with
        // buy and exit buttons.
        wait.wait = plan.wait;
        wait.boarBuy = Obj("BoardBuy", ui, active: false);
        Widget("BtnBuy", wait.boarBuy, wait.BuyO);
        Widget("BtnExit", wait.boarBuy, wait.ExitBoardBuy);
        wait.buttonWait = new GameObject[5];
        wait.spriteWait = new Image[5];
        // Five queue slots at x = 0.6i named Wait1 to Wait5, each with a ButtonAdd whose OnClick
        // receives the Relay's name argument and an Icon image stored in spriteWait.
        for (int i = 0; i < 5; i++)
        {
            var slot = wait.buttonWait[i] = Widget("Wait" + (i + 1), plan.wait, null, 0.6f * i, -0.8f);
            var add = slot.AddComponent<ButtonAdd>();
            add.boardBuy = wait.boarBuy.transform;
            slot.AddComponent<Relay>().onClick = add.OnClick;
            wait.spriteWait[i] = Obj("Icon", slot).AddComponent<Image>();
        }
        // Fifty sprites, wait0 to wait49, for the queue icons.
        wait.spriteItem = Art("wait", 50);

        // silo and storage boards
        var siloBoard = Obj("SiloBoard", ui);
        // Of these boards only SiloBoard starts shown.
        var barnBoard = Obj("BarnBoard", ui, active: false);
        var buyPanel = Obj("PanelBuy", ui, active: false);
        var rewardPanel = Obj("PanelReward", ui, active: false);
        var stall = Obj("MenuStall", ui, active: false);
        var exitPanel = Obj("PanelExit", ui, active: false);

        // the truck starts away, at the first point of its way home, before Load restores it
        var car = Thing("Car", null, 38.57f, 16.29f, 1, 0.6f, order: 3).AddComponent<Car>();
        // Three car sprites, car0 to car2, plus a separate CarGame root object.
        car.sprite = Art("car", 3);
        car.game = Obj("CarGame", null);

        // managers; LoadGame and SaveGame before Load, so a saved farm wins
        var game = managers.AddComponent<GameManager>();
        managers.AddComponent<FlashItem>();
        var buy = managers.AddComponent<BuyItemManager>();
        var reward = managers.AddComponent<RewardManager>();
        var menuFood = managers.AddComponent<MenuFood>();
        var menuManager = managers.AddComponent<MenuManager>();
        var saveGame = managers.AddComponent<SaveGame>();
        var loadGame = managers.AddComponent<LoadGame>();
        var save = managers.AddComponent<Save>();
        var load = managers.AddComponent<Load>();

        // Seven-slot counters for the pen, animal and machine shop pages.
        buy.arrayMaxShopChuong = new int[7]; buy.arrayMaxShopAnimal = new int[7]; buy.arrayMaxShopMayMoc = new int[7];
        buy.arrayNumberShopChuong = new int[7]; buy.arrayNumberShopAnimal = new int[7]; buy.arrayNumberShopMayMoc = new int[7];
        buy.panelBuy = buyPanel;
        var pageGold = Obj("PageGold", buyPanel);
        var pageFood = Obj("PageFood", buyPanel);
        var pageRuby = Obj("PageRuby", buyPanel);
        Widget("Buy1000", pageGold, buy.Buy1000); Widget("Buy2000", pageGold, buy.Buy2000); Widget("Buy3000", pageGold, buy.Buy3000);
        // Two food entries with sprites and Amount labels under the food page, plus one price
        // label and a buy button.
        buy.food1 = Obj("Food1", pageFood); buy.food1.AddComponent<UISprite>();
        buy.food2 = Obj("Food2", pageFood); buy.food2.AddComponent<UISprite>();
        buy.labelFood1 = Label("Amount", buy.food1); buy.labelFood2 = Label("Amount", buy.food2);
        buy.labelprice = Label("Price", pageFood);
        Widget("BtnBuy", pageFood, buy.BuyFood);
        Widget("BuyRuby", pageRuby, buy.BuyeRuby);
        Widget("BtnExit", buyPanel, buy.ExitBuy);

        reward.panelReward = rewardPanel;
        // Five item labels and an exit button inside the reward panel.
        reward.item1 = Label("Item1", rewardPanel); reward.item2 = Label("Item2", rewardPanel); reward.item3 = Label("Item3", rewardPanel);
        reward.item4 = Label("Item4", rewardPanel); reward.item5 = Label("Item5", rewardPanel);
        Widget("BtnExit", rewardPanel, reward.ButtonExit);

        menuFood.menu = stall;
        menuManager.state = Label("State", stall);
        menuManager.Item1 = Obj("Item1", stall); menuManager.Item2 = Obj("Item2", stall); menuManager.Item3 = Obj("Item3", stall);
        // Each of the three stall item slots starts with sprite "Empty" and a Count label.
        foreach (var item in new[] { menuManager.Item1, menuManager.Item2, menuManager.Item3 }) { item.AddComponent<UISprite>().spriteName = "Empty"; Label("Count", item); }
        menuManager.buttonCheck = Widget("BtnVend", stall, menuManager.VenndItem);
        Obj("Sprite", menuManager.buttonCheck).AddComponent<UISprite>();
        Widget("BtnDelete", stall, menuManager.DeleteMenu);
        Widget("BtnExit", stall, menuFood.Exit);
        var goods = Obj("Goods", stall);
        // Each entry "Wheat:lbwheat" makes an object Wheat under Goods with a Count label, and
        // reflection stores that label in MenuFood's public field named after the colon; every
        // such name must be a public field of MenuFood.
        foreach (var good in Goods)
        {
            var parts = good.Split(':');
            var entry = Obj(parts[0], goods);
            typeof(MenuFood).GetField(parts[1]).SetValue(menuFood, Label("Count", entry));
            Widget("Vend", entry).AddComponent<Vend>();
        }

        save.panelExit = exitPanel;
        // Both exit buttons carry ExitGame and no click action.
        foreach (var name in new[] { "BtYes", "BtNo" }) Widget(name, exitPanel).AddComponent<ExitGame>();

        // the farm's world objects
        Thing("Map", null, 0, 0, 0, 0, order: -10).AddComponent<GizmosController>();
        // The silo and the storage house are world objects with 1.5 by 1.5 colliders, each
        // starting with a capacity of 50.
        var silo = Thing("Nhaluongthuc", null, -1, 3.5f, 1.5f, 1.5f);
        var crop = silo.AddComponent<CropManager>();
        var storage = Thing("Nhathucpham", null, 1, 3.5f, 1.5f, 1.5f);
        var breed = storage.AddComponent<BreedManager>();
        crop.numberStoreFood = 50;
        breed.totalStorage = 50;

        crop.boardstorage = siloBoard;
        // Board builds the board's labels and pages and returns them through the out parameters
        // straight into the manager's fields.
        Board(siloBoard, crop.BtUpgrade, crop.Exit, out crop.labelPage, out crop.totalandnumber, out crop.panelFood, out crop.panelUpgrade, out crop.labelBefor, out crop.labelAfter);
        // The food objects are made in this list's order and assigned below by index, so foods[2]
        // is Carrot, and the order differs from Crops.
        var foods = new[] { "Wheat", "Corn", "Carrot", "Sugarcane", "Soybean", "Lavender", "Apple", "Raspberry", "Blackberry", "Cocoa", "Coffee" }
            .Select(n => { var g = Obj(n, crop.panelFood); Label("Count", g); return g; }).ToArray();
        crop.luami = foods[0]; crop.ngo = foods[1]; crop.carot = foods[2]; crop.mia = foods[3]; crop.dautuong = foods[4]; crop.oaihuong = foods[5];
        crop.tao = foods[6]; crop.anhdao = foods[7]; crop.mamxoi = foods[8]; crop.cacoa = foods[9]; crop.cafe = foods[10];
        // Each upgrade part is a button named Btn plus the part name, with Name and Count labels.
        crop.buttonBullong = Part("Bolt", crop.panelUpgrade, crop.BuyBulong);
        crop.buttonNail = Part("Nail", crop.panelUpgrade, crop.BuyNail);
        crop.buttonSmallWooden = Part("Board", crop.panelUpgrade, crop.BuySmallWooden);
        crop.buttonCheck = Widget("BtnCheck", crop.panelUpgrade, crop.CheckUpgrade);

        breed.panelFoodItemStorage = barnBoard;
        Board(barnBoard, breed.ButtonUpgrade, breed.Exit, out breed.labelNameStorage, out breed.labelStorage, out breed.panelFood, out breed.panelUpgrade, out breed.labelBefor, out breed.labelAfter);
        // Each grid holds one object per name with a Count label, split into three pages.
        breed.grid1 = Grid("Grid1", breed.panelFood, "Chicken Feed", "Cow Feed", "Egg", "Dairy Cow", "Pig Feed", "Rabbit Feed", "Pork", "Rabbit Meat", "Sheep Feed", "Goat Feed", "Fleece", "Goat Milk", "Fish");
        breed.grid2 = Grid("Grid2", breed.panelFood, "Bread", "Wafers", "Cream", "Cheese", "Molasses", "White Sugar", "Cake 1", "Biscuit", "Popcorn 1", "Brown Sugar", "Cake 2", "Butter", "Smack", "Popcorn 2", "Beanie", "Cake 3", "Sweater");
        breed.grid3 = Grid("Grid3", breed.panelFood, "Saw", "Poleax", "Firework", "Gunpowder", "Shovel");
        breed.buttBangade = Part("Bandage", breed.panelUpgrade, breed.Bangdage);
        breed.buttonBigWooden = Part("BigWooden", breed.panelUpgrade, breed.BuySmallWooden);
        breed.buttonScrew = Part("Screw", breed.panelUpgrade, breed.Screw);
        breed.buttonCheck = Widget("BtnCheck", breed.panelUpgrade, breed.CheckUpgrade);


        // groups
        var dat = Obj("Dat", null);
        // Eight patches in a grid of four columns and two rows: x = -6 + 1.2 (i % 4), y = 1.5 -
        // 1.2 (i / 4), so i = 5 sits at (-4.8, 0.3). Only the first six start shown.
        for (int i = 0; i < 8; i++)
        {
            var patch = Thing("Patch", dat, -6 + 1.2f * (i % 4), 1.5f - 1.2f * (i / 4), 1, 1, i < 6);
            var d = patch.AddComponent<Dat>();
            d.dialog = notice;
            patch.AddComponent<Move>();
            // Every patch holds all six crop objects, hidden and without colliders, and each
            // FoodPlant gets the full set of sprite arrays.
            foreach (var cropName in Crops)
            {
                var c = Thing(cropName, patch, 0, 0, 0, 0, false, 1);
                var plant = c.AddComponent<FoodPlant>();
                plant.spriteLuaMi = Art("wheat", 5); plant.spriteNgo = Art("corn", 5); plant.spriteMia = Art("sugarcane", 5);
                plant.spriteCaRot = Art("carrot", 5); plant.spriteDauTuong = Art("soybean", 5); plant.spriteOaiHuong = Art("lavender", 5);
            }
        }
        var chuong = Obj("Chuong", null);
        for (int p = 0; p < Pens.Length; p++)
        {
            // the FishPond is a fixture; the other pens and every animal wait hidden for the shop
            var pen = Thing(Pens[p], chuong, 3 + 2.5f * p, -4.5f, 2, 1.5f, p == 6);
            pen.tag = "Chuong";
            pen.AddComponent<Barns>().dialog = notice;
            pen.AddComponent<Move>();
            // Five hidden animals per pen, at x = -0.6, -0.3, 0, 0.3 and 0.6 relative to the pen,
            // drawn above it with order 5.
            for (int a = 0; a < 5; a++)
            {
                var animal = Thing(Animals[p], pen, -0.6f + 0.3f * a, 0, 0.25f, 0.4f, false, 5);
                animal.tag = "Animal";
                animal.AddComponent<Animator>();
                animal.AddComponent<Animals>().dialog = notice;
            }
            Thing("Fence", pen, 0, -0.6f, 0, 0);
        }
        var mayMoc = Obj("MayMoc", null);
        for (int m = 0; m < MachineNames.Length; m++)
        {
            // All machines start hidden, at x = 2 + 2.5m, each with five-slot queues of empty
            // names and zero times.
            var machine = Thing(MachineNames[m], mayMoc, 2 + 2.5f * m, 1.5f, 2, 2, false);
            machine.tag = "MayMocs";
            machine.AddComponent<Animator>();
            var mac = machine.AddComponent<Machines>();
            mac.dialog = notice;
            mac.numberOStart = 2;
            mac.processFodd = new[] { "", "", "", "", "" };
            mac.completedFood = new[] { "", "", "", "", "" };
            mac.timeFood = new int[5];
            machine.AddComponent<Move>();
            Obj("Smoke", machine);
        }
        var fruitTree = Obj("FruitTree", null);
        for (int t = 0; t < Trees.Length; t++)
        {
            // Trees start at x = -6 + 2t and only the first two are shown; each has a hidden Ripe
            // child.
            var tree = Thing(Trees[t], fruitTree, -6 + 2 * t, -7, 1, 1, t < 2);
            var ft = tree.AddComponent<FruitTrees>();
            ft.spriteApply = Art("apple", 4); ft.spriteRaspbeny = Art("raspberry", 4); ft.spriteBlacbeny = Art("blackberry", 4);
            ft.spriteCocao = Art("cocoa", 4); ft.spriteCoffe = Art("coffee", 4);
            tree.AddComponent<Move>();
            Obj("Ripe", tree, 0, 0.6f, false);
        }
        var trangTri = Obj("TrangTri", null);
        // Sunflower and Bench come first and also appear again in Decorations, so each name has
        // two siblings: Find reaches the second as "TrangTri/Sunflower[1]". The child count gives
        // the position, x = -8 + 1.5 index, and only the first two are shown.
        foreach (var n in new[] { "Sunflower", "Bench" }.Concat(Decorations))
        {
            int shownIndex = trangTri.transform.childCount;
            var deco = Thing(n, trangTri, -8 + 1.5f * shownIndex, 5.5f, 1, 1, shownIndex < 2);
            deco.AddComponent<Move>();
            deco.AddComponent<ScaleTo>();
        }
        var havoc = Obj("ObjectHavoc", null);
        // Obstacles are shown from the start, each with a collider and ObjectHome.
        for (int o = 0; o < Obstacles.Length; o++) Thing(Obstacles[o], havoc, -6 + 1.5f * o, -2, 1, 1).AddComponent<ObjectHome>();
        // Clouds have no collider, so PressOn refuses them.
        Thing("Clound1", null, -3, 4, 0, 0, order: 20);
        Thing("Clound2", null, 3, 4, 0, 0, order: 20);

        // The save and load components share the same group roots, so they all walk the objects
        // built above.
        save.path = load.path = saveGame.path = loadGame.objectdat = dat;
        save.barn = load.barn = saveGame.barn = loadGame.objectchuong = chuong;
        save.machines = load.machines = saveGame.machines = loadGame.objectmachines = mayMoc;
        save.fruittree = load.fruittree = saveGame.fruittree = loadGame.objectfruittree = fruitTree;
        save.trangtri = load.trangtri = saveGame.trangtri = loadGame.objecttrangtri = trangTri;
        save.objecthavoc = load.objecthavoc = saveGame.objecHavoc = loadGame.objectHavoc = havoc;
        save.car = load.car = car.gameObject;
    }

    /// <summary>A storage board: title, total, a food page and a hidden upgrade page with before/after labels, and its buttons.</summary>
    static void Board(GameObject board, Action upgrade, Action exit, out UILabel title, out UILabel total, out GameObject food,
        out GameObject upgradePage, out UILabel before, out UILabel after)
    {
        // The title, total and page labels are children of the board; the upgrade page starts
        // hidden with its before and after labels.
        title = Label("Title", board);
        total = Label("Total", board);
        food = Obj("PanelFood", board);
        upgradePage = Obj("PanelUpgrade", board, active: false);
        before = Label("Before", upgradePage);
        after = Label("After", upgradePage);
        Widget("BtnUpgrade", board, upgrade);
        Widget("BtnExit", board, exit);
    }

    /// <summary>An upgrade part button: a widget with a name label and a count label.</summary>
    static GameObject Part(string name, GameObject parent, Action click)
    {
        // Part("Nail", ...) makes BtnNail, whose Name label shows Nail.
        var b = Widget("Btn" + name, parent, click);
        Label("Name", b, name);
        Label("Count", b);
        return b;
    }
    static GameObject Grid(string name, GameObject parent, params string[] entries)
    {
        // Each entry becomes a child named after it with one Count label.
        var grid = Obj(name, parent);
        foreach (var e in entries) Label("Count", Obj(e, grid));
        return grid;
    }

    // ---- prefabs ----
    static void RegisterPrefabs()
    {
        // Each factory is registered under a resource-style path and builds a fresh object
        // whenever it is called.
        Engine.RegisterPrefab("Prefabs/Particle", () => Thing("Particle", null, 0, 0, 0, 0));
        Engine.RegisterPrefab("Prefabs/Star", () =>
        {
            var star = Thing("Star", null, 0, 0, 0, 0, order: 30);
            star.AddComponent<MoveUp>();
            star.AddComponent<ItemHavoc>();
            return star;
        });
        Engine.RegisterPrefab("Prefabs/Item/Item", () =>
        {
            var g = Thing("Item", null, 0, 0, 0.5f, 0.5f, order: 50);
            g.layer = 2;
            var item = g.AddComponent<Item>();
            // Item sprites come in groups with different counts, such as seven plant and four tool
            // sprites.
            item.foodPlant = Art("plant", 7); item.cut = new Sprite("cut"); item.thuhoach = new Sprite("collect");
            item.animals = Art("animal", 7); item.foodBackery = Art("bakery", 3); item.foodDaily = Art("dairy", 3);
            item.foodSugar = Art("sugar", 3); item.foodPie = Art("pie", 3); item.foodPopcorn = Art("popcorn", 2);
            item.foodLoom = Art("loom", 3); item.foodObject = Art("tool", 4);
            return g;
        });
        Engine.RegisterPrefab("Prefabs/Item/Havert", () =>
        {
            var g = Thing("Havert", null, 0, 0, 0, 0, order: 40);
            var h = g.AddComponent<Havert>();
            h.foodPlant = Art("plant", 7); h.animals = Art("produce", 7); h.foodMill = Art("feed", 7);
            h.foodBackery = Art("bakery", 3); h.foodDaily = Art("dairy", 3); h.foodSugar = Art("sugar", 3);
            h.foodPie = Art("pie", 3); h.foodPopcorn = Art("popcorn", 2); h.foodLoom = Art("loom", 3);
            return g;
        });
        Engine.RegisterPrefab("Prefabs/Item/Food", () =>
        {
            var g = Thing("Food", null, 0, 0, 0, 0, order: 6);
            g.AddComponent<Food>().spriteFood = Art("good", 21);
            return g;
        });
        Engine.RegisterPrefab("Prefabs/MoveFlash", () =>
        {
            var g = Obj("MoveFlash", null);
            g.AddComponent<MoveFlash>();
            for (int i = 0; i < 5; i++) Thing("Flash" + i, g, 0.2f * i - 0.4f, 0, 0, 0, false, 60);
            return g;
        });
        // Under C# foreach rules each lambda captures its own n, so every factory builds the
        // object named for its own path.
        foreach (var n in new[] { "Saw", "Poleax", "ShovelS", "ShovelP", "Gunpowder" })
            Engine.RegisterPrefab("Prefabs/Havoc/" + n, () => { var g = Thing(n, null, 0, 0, 0, 0, order: 30); g.AddComponent<ItemHavoc>(); return g; });
        // The Chuong folder holds Patch and all seven pens, the FishPond included, and the other
        // folders follow their arrays: "Prefabs/Machines/Bakery", for example.
        var shop = new[] { ("Chuong", new[] { "Patch" }.Concat(Pens).ToArray()), ("Machines", MachineNames), ("FruitTree", Trees), ("TrangTri", Decorations), ("Animals", Animals) };
        foreach (var (folder, names) in shop)
            foreach (var n in names)
                Engine.RegisterPrefab("Prefabs/" + folder + "/" + n, () =>
                {
                    var g = Thing(n, null, 0, 0, 0.8f, 0.8f, order: 50);
                    g.layer = 2;
                    g.AddComponent<Animator>();
                    // Animal prefabs get MoveAnimalShopOut; every other shop prefab gets
                    // MoveRemainShopOut.
                    if (folder == "Animals") g.AddComponent<MoveAnimalShopOut>(); else g.AddComponent<MoveRemainShopOut>();
                    return g;
                });
    }
}
