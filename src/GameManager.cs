/*
 * Holds the player's level, gold, ruby and experience counters and drives levelling. Harvests add
 * experience through CreatExperience, which calls CheckLevel. When experience reaches
 * hasExperienced, the level rises, ExperiencedOverLevel raises the threshold, and RewardManager
 * and ShopGUIManager receive the new level. A new game starts at TheFirstInGame, which rewards
 * level 0. That reward calls CheckLevel back, so with experience and threshold both still 0 the
 * player reaches level 1. The collaborators are fetched in Start, so Start must run before any of
 * these methods.
 */
using UnityEngine;

public class GameManager : Singleton<GameManager>
{
    BuyItemManager buy;
    Plan plan;
    UiPlant uiplant;
    CropManager crop;
    BreedManager breed;
    RewardManager reward;
    ShopGUIManager shopGui;
    public int level;
    public int gold;
    public int ruby;
    public int experience;
    /// <summary>
    /// Experience needed for the next level: set to 10 at level 1 and raised by a band-dependent
    /// step at each later level.
    /// </summary>
    public int hasExperienced;

    void Start()
    {
        shopGui = Singleton<ShopGUIManager>.Instance;
        buy = Singleton<BuyItemManager>.Instance;
        breed = Singleton<BreedManager>.Instance;
        crop = Singleton<CropManager>.Instance;
        plan = Singleton<Plan>.Instance;
        reward = Singleton<RewardManager>.Instance;
        uiplant = Singleton<UiPlant>.Instance;
    }

    /// <summary>
    /// Raises the threshold cumulatively, by a step chosen from the band the new level falls in.
    /// Example: level 1 sets 10, level 2 adds 20 for 30, and level 3 adds 20 for 50. Levels above
    /// 45 add nothing, so the threshold stays where it was.
    /// </summary>
    void ExperiencedOverLevel()
    {
        if (level == 1)
        {
            hasExperienced = 10;
        }
        else if (level >= 2 && level < 6)
        {
            hasExperienced += 20;
        }
        else if (level >= 6 && level < 11)
        {
            hasExperienced += 40;
        }
        else if (level >= 11 && level < 16)
        {
            hasExperienced += 60;
        }
        else if (level >= 16 && level < 21)
        {
            hasExperienced += 110;
        }
        else if (level >= 21 && level < 26)
        {
            hasExperienced += 200;
        }
        else if (level >= 26 && level < 31)
        {
            hasExperienced += 300;
        }
        else if (level >= 31 && level < 36)
        {
            hasExperienced += 500;
        }
        else if (level >= 36 && level < 40)
        {
            hasExperienced += 700;
        }
        else if (level == 40)
        {
            hasExperienced += 900;
        }
        else if (level >= 41 && level < 46)
        {
            hasExperienced += 1000;
        }
        // Every threshold change is followed by the level-up particle effect.
        OnClick();
    }

    void OnClick()
    {
        // Loads the particle prefab from Resources and parents it to the main camera so it moves
        // with the view. It is destroyed after 8 seconds.
        GameObject particle = Instantiate(Resources.Load("Prefabs/Particle")) as GameObject;
        particle.transform.parent = Camera.main.gameObject.transform;
        Destroy(particle, 8f);
    }

    /// <summary>
    /// Names not listed add no experience, but CheckLevel still runs.
    /// </summary>
    public void CreatExperience(string name)
    {
        switch (name)
        {
            case "Wheat":
                experience += 2;
                break;
            case "Carrot":
                experience += 3;
                break;
            case "Corn":
                experience += 5;
                break;
            case "Sugarcane":
                experience += 10;
                break;
            case "Soybean":
                experience += 45;
                break;
            case "Lavender":
                experience += 100;
                break;
        }
        CheckLevel();
    }

    public void CheckLevel()
    {
        // Only one level is gained per call, even when experience is far above the threshold,
        // because experience is reset to 0 rather than reduced by the threshold.
        if (experience >= hasExperienced)
        {
            experience = 0;
            level++;
            // The full-screen ad is skipped for the step from level 0 to level 1.
            if (level > 1)
            {
                MyAdvertisement.ShowFullNormal();
            }
            ExperiencedOverLevel();
            reward.RewardGame(level);
            shopGui.ItemBar(level);
        }
    }

    void RewardOverLevel()
    {
        if (level == 2)
        {
            gold += 85;
            crop.numberNgo += 3;
        }
    }

    /// <summary>
    /// Starts a new game. RewardGame(0) records the start time and calls CheckLevel, which moves
    /// level to 1 when experience meets hasExperienced.
    /// </summary>
    public void TheFirstInGame()
    {
        level = 0;
        reward.RewardGame(level);
    }
}
