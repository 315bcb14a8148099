using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the host in a temporary data folder (Resources, StreamingAssets, PlayerPrefs) and drives
/// it with the host's own commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "farm-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Directory.CreateDirectory(folder);
        MyAdvertisement.requests.Clear();
        AudioController.categoryVolumes.Clear();
        Host.Start(folder);
    }

    public void Dispose()
    {
        var errors = Engine.errors.ToArray();
        Engine.Reset();
        Directory.Delete(folder, true);
        Assert.Empty(errors);
    }

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands) Assert.DoesNotContain("error", Host.Run(command));
    }

    protected static GameObject Get(string path) { return Host.Find(path); }
    protected static T Get<T>(string path) { return Host.Find(path).GetComponent<T>(); }
    protected static string Label(string path) { return Get<UILabel>(path).text; }
    protected static string Text(string path) { return Get<UnityEngine.UI.Text>(path).text; }
    protected static bool Shown(string path) { return Get(path).activeInHierarchy; }

    protected static GameManager Game { get { return GameManager.Instance; } }
    protected static CropManager Crop { get { return CropManager.Instance; } }
    protected static BreedManager Breed { get { return BreedManager.Instance; } }
    protected static BuyItemManager Buy { get { return BuyItemManager.Instance; } }

    /// <summary>Plays from the menu into a new farm and closes the first reward panel.</summary>
    protected static void NewFarm()
    {
        Do("click Menu/Play", "wait 2", "click UI/PanelReward/BtnExit");
    }

    /// <summary>From a new farm, five wheat harvests, each finished from the Plan panel, reach level 2;
    /// the truck then drives home and its 85 gold is collected.</summary>
    protected static void LevelTwo()
    {
        NewFarm();
        foreach (var patch in new[] { "Dat/Patch", "Dat/Patch[1]", "Dat/Patch[2]", "Dat/Patch[3]", "Dat/Patch[4]" })
            Do("click " + patch, "drag " + Plan + "/Dat/Wheat " + patch, "click " + patch, "click " + Plan + "/Progress/BtnFinish", "wait 0.1",
                "click " + patch, "drag " + Plan + "/Cut/Cut " + patch);
        Do("click UI/PanelReward/BtnExit", "wait 13", "click Car");
    }

    /// <summary>At level 2, buys and places the chicken coop, a chicken in it and, after a gold pack, the feed mill.</summary>
    protected static void CoopChickenMill()
    {
        Place("Chuong", "ChickenCoop", "672 32");
        Place("Animal", "Chicken", "Chuong/ChickenCoop");
        Do("click UI/HUD/BtnShop", "click UI/PanelShop/TabMayMoc", "click UI/PanelShop/PageMayMoc/FeedMill", "click UI/PanelBuy/PageGold/Buy1000");
        Place("MayMoc", "FeedMill", "608 416");
    }

    /// <summary>Drags a shop item of the tab to a screen point or an object and releases it there.</summary>
    protected static void Place(string tab, string item, string to)
    {
        Do("click UI/HUD/BtnShop", "click UI/PanelShop/Tab" + tab, "press UI/PanelShop/Page" + tab + "/" + item, "move " + to, "wait 0.1", "release", "wait 0.1");
    }

    protected const string Plan = "UI/PlanRoot/Plan";
}
