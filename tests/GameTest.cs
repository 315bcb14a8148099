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

    protected const string Plan = "UI/PlanRoot/Plan";
}
