/*
 * Keeps the player's lasting progress in one component that survives scene loads, and mirrors it
 * to a JSON file. Awake marks the object to persist across scene loads and calls Load, which
 * copies every value from the file's PlayerData into the public fields that other scripts read and
 * change directly. Save copies the fields the other way into a fresh PlayerData and overwrites the
 * file. Reset writes a PlayerData of starting values and then calls Load, so the fields in memory
 * match the file. Each saved value therefore exists twice, once here and once in PlayerData, and
 * must be copied in Save, Load and Reset alike.
 */
using UnityEngine;
using System;
using System.IO;

public class DataManager : MonoBehaviour
{
    // TUTORIAL
    public bool tutorial;
    /// <summary>
    /// Not part of PlayerData, so Save and Load never touch it; it starts each launch from its
    /// Inspector value, and GameManager sets it to true when a run starts.
    /// </summary>
    public bool playOneTime;

    // BEST SCORE
    public int bestScore;

    // CRATE CASH
    public int crate;   

    // REVIVE
    public bool revive;
    /// <summary>
    /// The revive fields hold a snapshot of the run, taken when a medikit is used; revive being
    /// true tells the next run's Start to resume from these values instead of the base score,
    /// crates and speed.
    /// </summary>
    public int reviveScore;
    public int reviveCrate;
    public float reviveSpeed;
    public int reviveScoreDifficulty;
    public int reviveDifficulty;

    // CONTRACT
    public int contractLevel;
    /// <summary>
    /// These are per-run targets; each matching Valid flag turns true once a single run reaches its
    /// target, and contractValid turns true once all three flags are true.
    /// </summary>
    public int contractCrate;
    public int contractZombi;
    public int contractSoldier;
    public bool contractCrateValid;
    public bool contractZombiValid;
    public bool contractSoldierValid;
    public bool contractValid;

    // REPORT
    public int reportCrate;
    /// <summary>
    /// These are lifetime counters across runs. When a counter reaches its Goal, it returns to
    /// zero, its Reward rises by one and the Goal doubles; for crates the goal goes 500, then 1000,
    /// then 2000.
    /// </summary>
    public int reportZombi;
    public int reportSoldier;
    public int reportCrateGoal;
    public int reportZombiGoal;
    public int reportSoldierGoal;
    public int reportCrateReward;
    public int reportZombiReward;
    public int reportSoldierReward;

    public int reportToolbox;
    public int reportToolboxGoal;
    public bool reportTwoValid;
    public bool reportRedValid;
    /// <summary>
    /// GameManager looks up a child object by this name, so the value must match that object's name
    /// exactly; Reset sets it to "Fox".
    /// </summary>
    public string reportCharacterCurrent;

    public int reportWeaponbox;
    public int reportWeaponboxGoal;
    public bool reportSmgValid;
    public bool reportShotgunValid;
    public bool reportRifleValid;
    /// <summary>
    /// Copied into GameManager.weapon at the start of each run; Reset sets it to "Gun".
    /// </summary>
    public string reportWeaponCurrent;

    // MARKET
    public int marketWater;
    /// <summary>
    /// Stock counts: GameManager.WaterOn spends one water per use, and Revive spends one medikit
    /// per revive.
    /// </summary>
    public int marketBox;
    public int marketMedikit;

    public int marketWaterPrize;
    public int marketBoxPrize;
    public int marketMedikitPrize;

    public int marketBackpackLevel;
    public int marketAmmoboxLevel;
    public int marketEnergydrinkLevel;

    /// <summary>
    /// Power-up durations in seconds of scaled game time. GameManager copies them into its
    /// countdowns and bar maximums each time a power-up starts, so a change takes effect from the
    /// next activation.
    /// </summary>
    public float marketBackpackTimer;
    public float marketAmmoboxTimer;
    public float marketEnergydrinkTimer;

    public int marketBackpackPrize;
    public int marketAmmoboxPrize;
    public int marketEnergydrinkPrize;

    // SETTINGS
    public bool music;
    public float volume;

    /// <summary>
    /// Loading in Awake fills the fields before the scene's Start methods run, so GameManager.Start
    /// reads values already taken from disk. DontDestroyOnLoad keeps the component and its
    /// in-memory state alive across the Run and Camp scene loads.
    /// </summary>
    private void Awake()
    {  
        DontDestroyOnLoad(this.gameObject);                
        Load();
    }

    private void Update()
    {
           
    }

    /// <summary>
    /// Writes the whole state in one go, replacing the previous file rather than merging with it; a
    /// field changed in memory stays unsaved until the next call.
    /// </summary>
    public void Save()
    {
        // A fresh object each time, so nothing from the old file carries over except what is
        // copied below.
        PlayerData player = new PlayerData();

        // TUTORIAL
        player.tutorial = tutorial;

        // BEST SCORE
        player.bestScore = bestScore;

        // CRATE CASH                
        player.crate = crate;

        // REVIVE        
        player.revive = revive;
        player.reviveScore = reviveScore;
        player.reviveCrate = reviveCrate;
        player.reviveSpeed = reviveSpeed;
        player.reviveScoreDifficulty = reviveScoreDifficulty;
        player.reviveDifficulty = reviveDifficulty;

        // CONTRACT
        player.contractLevel = contractLevel;
        player.contractCrate = contractCrate;
        player.contractZombi = contractZombi;
        player.contractSoldier = contractSoldier;
        player.contractCrateValid = contractCrateValid;
        player.contractZombiValid = contractZombiValid;
        player.contractSoldierValid = contractSoldierValid;
        player.contractValid = contractValid;

        // REPORT
        player.reportCrate = reportCrate;
        player.reportZombi = reportZombi;
        player.reportSoldier = reportSoldier;
        player.reportCrateGoal = reportCrateGoal;
        player.reportZombiGoal = reportZombiGoal;
        player.reportSoldierGoal = reportSoldierGoal;
        player.reportCrateReward = reportCrateReward;
        player.reportZombiReward = reportZombiReward;
        player.reportSoldierReward = reportSoldierReward;

        player.reportToolbox = reportToolbox;
        player.reportToolboxGoal = reportToolboxGoal;
        player.reportTwoValid = reportTwoValid;
        player.reportRedValid = reportRedValid;
        player.reportCharacterCurrent = reportCharacterCurrent;

        player.reportWeaponbox = reportWeaponbox;
        player.reportWeaponboxGoal = reportWeaponboxGoal;
        player.reportSmgValid = reportSmgValid;
        player.reportShotgunValid = reportShotgunValid;
        player.reportRifleValid = reportRifleValid;
        player.reportWeaponCurrent = reportWeaponCurrent;

        // MARKET ITEMS
        player.marketWater = marketWater;
        player.marketBox = marketBox;
        player.marketMedikit = marketMedikit;

        player.marketWaterPrize = marketWaterPrize;
        player.marketBoxPrize = marketBoxPrize;
        player.marketMedikitPrize = marketMedikitPrize;

        player.marketBackpackLevel = marketBackpackLevel;
        player.marketAmmoboxLevel = marketAmmoboxLevel;
        player.marketEnergydrinkLevel = marketEnergydrinkLevel;

        player.marketBackpackTimer = marketBackpackTimer;
        player.marketAmmoboxTimer = marketAmmoboxTimer;
        player.marketEnergydrinkTimer = marketEnergydrinkTimer;

        player.marketBackpackPrize = marketBackpackPrize;
        player.marketAmmoboxPrize = marketAmmoboxPrize;
        player.marketEnergydrinkPrize = marketEnergydrinkPrize;

        // SETTINGS
        player.music = music;
        player.volume = volume;

        // JsonUtility writes PlayerData's public fields under their names as keys; renaming a
        // field makes older files load that value as its default.
        File.WriteAllText(Application.persistentDataPath + "/SaveGame.dat", JsonUtility.ToJson(player));
    }

    /// <summary>
    /// When no file exists, the fields keep whatever values the component already has, so a first
    /// launch runs on Inspector values until Save or Reset writes a file.
    /// </summary>
    public void Load()
    {
        if (File.Exists(Application.persistentDataPath + "/SaveGame.dat"))
        {
            // FromJson builds a new PlayerData. Keys missing from the file leave its fields at 0,
            // false or null, and those values then overwrite the fields below.
            PlayerData player = JsonUtility.FromJson<PlayerData>(File.ReadAllText(Application.persistentDataPath + "/SaveGame.dat"));

            // TUTORIAL
            tutorial = player.tutorial;

            // BEST SCORE
            bestScore = player.bestScore;

            // CRATE CASH                
            crate = player.crate;

            // REVIVE                
            revive = player.revive;
            reviveScore = player.reviveScore;
            reviveCrate = player.reviveCrate;
            reviveSpeed = player.reviveSpeed;
            reviveScoreDifficulty = player.reviveScoreDifficulty;
            reviveDifficulty = player.reviveDifficulty;

            // CONTRACT
            contractLevel = player.contractLevel;
            contractCrate = player.contractCrate;
            contractZombi = player.contractZombi;
            contractSoldier = player.contractSoldier;
            contractCrateValid = player.contractCrateValid;
            contractZombiValid = player.contractZombiValid;
            contractSoldierValid = player.contractSoldierValid;
            contractValid = player.contractValid;

            // REPORT
            reportCrate = player.reportCrate;
            reportZombi = player.reportZombi;
            reportSoldier = player.reportSoldier;
            reportCrateGoal = player.reportCrateGoal;
            reportZombiGoal = player.reportZombiGoal;
            reportSoldierGoal = player.reportSoldierGoal;
            reportCrateReward = player.reportCrateReward;
            reportZombiReward = player.reportZombiReward;
            reportSoldierReward = player.reportSoldierReward;

            reportToolbox = player.reportToolbox;
            reportToolboxGoal = player.reportToolboxGoal;
            reportTwoValid = player.reportTwoValid;
            reportRedValid = player.reportRedValid;
            reportCharacterCurrent = player.reportCharacterCurrent;

            reportWeaponbox = player.reportWeaponbox;
            reportWeaponboxGoal = player.reportWeaponboxGoal;
            reportSmgValid = player.reportSmgValid;
            reportShotgunValid = player.reportShotgunValid;
            reportRifleValid = player.reportRifleValid;
            reportWeaponCurrent = player.reportWeaponCurrent;

            // MARKET ITEMS
            marketWater = player.marketWater;
            marketBox = player.marketBox;
            marketMedikit = player.marketMedikit;

            marketWaterPrize = player.marketWaterPrize;
            marketBoxPrize = player.marketBoxPrize;
            marketMedikitPrize = player.marketMedikitPrize;

            marketBackpackLevel = player.marketBackpackLevel;
            marketAmmoboxLevel = player.marketAmmoboxLevel;
            marketEnergydrinkLevel = player.marketEnergydrinkLevel;

            marketBackpackTimer = player.marketBackpackTimer;
            marketAmmoboxTimer = player.marketAmmoboxTimer;
            marketEnergydrinkTimer = player.marketEnergydrinkTimer;

            marketBackpackPrize = player.marketBackpackPrize;
            marketAmmoboxPrize = player.marketAmmoboxPrize;
            marketEnergydrinkPrize = player.marketEnergydrinkPrize;

            // SETTINGS
            music = player.music;
            volume = player.volume;           
        }
    }

    /// <summary>
    /// Sets the starting state of a new game: contract level 1 with targets of 50 crates, 25
    /// zombies and 10 soldiers in one run, report goals of 500, 250 and 100, market prices,
    /// ten-second power-up timers, and music on at full volume.
    /// </summary>
    public void Reset()
    {
        PlayerData player = new PlayerData();

        // TUTORIAL
        player.tutorial = false;

        // BEST SCORE
        player.bestScore = 0;

        // CRATE CASH                
        player.crate = 0;

        // REVIVE        
        player.revive = false;
        player.reviveScore = 0;
        player.reviveCrate = 0;
        player.reviveSpeed = 0;
        player.reviveScoreDifficulty = 0;
        player.reviveDifficulty = 0;

        // CONTRACT
        player.contractLevel = 1;

        player.contractCrate = 50;
        player.contractZombi = 25;
        player.contractSoldier = 10;

        player.contractCrateValid = false;
        player.contractZombiValid = false;
        player.contractSoldierValid = false;
        player.contractValid = false;

        // REPORT
        player.reportCrate = 0;
        player.reportZombi = 0;
        player.reportSoldier = 0;
        player.reportCrateGoal = 500;
        player.reportZombiGoal = 250;
        player.reportSoldierGoal = 100;
        player.reportCrateReward = 0;
        player.reportZombiReward = 0;
        player.reportSoldierReward = 0;

        player.reportToolbox = 0;
        player.reportToolboxGoal = 300;
        player.reportTwoValid = false;
        player.reportRedValid = false;
        player.reportCharacterCurrent = "Fox";

        player.reportWeaponbox = 0;
        player.reportWeaponboxGoal = 300;
        player.reportSmgValid = false;
        player.reportShotgunValid = false;
        player.reportRifleValid = false;
        player.reportWeaponCurrent = "Gun";

        // MARKET ITEMS
        player.marketWater = 0;
        player.marketBox = 0;
        player.marketMedikit = 0;

        player.marketWaterPrize = 500;
        player.marketBoxPrize = 1000;
        player.marketMedikitPrize = 2000;

        player.marketBackpackLevel = 0;
        player.marketAmmoboxLevel = 0;
        player.marketEnergydrinkLevel = 0;

        player.marketBackpackTimer = 10;
        player.marketAmmoboxTimer = 10;
        player.marketEnergydrinkTimer = 10;

        player.marketBackpackPrize = 500;
        player.marketAmmoboxPrize = 500;
        player.marketEnergydrinkPrize = 500;

        // SETTINGS
        player.music = true;
        player.volume = 1;

        File.WriteAllText(Application.persistentDataPath + "/SaveGame.dat", JsonUtility.ToJson(player));
        // Reading back the file just written brings the live fields in line with the defaults;
        // playOneTime is not in the file and keeps its value.
        Load();
    }
}

/// <summary>
/// A plain serializable copy of the saved fields. Serializable and public fields are what
/// JsonUtility needs to include them, and the field names become the JSON keys in SaveGame.dat.
/// </summary>
[Serializable]
class PlayerData
{
    // TUTORIAL
    public bool tutorial;

    // BEST SCORE
    public int bestScore;

    // CRATE CASH
    public int crate;

    // REVIVE
    public bool revive;
    public int reviveScore;
    public int reviveCrate;
    public float reviveSpeed;
    public int reviveScoreDifficulty;
    public int reviveDifficulty;

    // CONTRACT
    public int contractLevel;
    public int contractCrate;
    public int contractZombi;
    public int contractSoldier;
    public bool contractCrateValid;
    public bool contractZombiValid;
    public bool contractSoldierValid;
    public bool contractValid;

    // REPORT
    public int reportCrate;
    public int reportZombi;
    public int reportSoldier;
    public int reportCrateGoal;
    public int reportZombiGoal;
    public int reportSoldierGoal;
    public int reportCrateReward;
    public int reportZombiReward;
    public int reportSoldierReward;

    public int reportToolbox;
    public int reportToolboxGoal;
    public bool reportTwoValid;
    public bool reportRedValid;
    public string reportCharacterCurrent;

    public int reportWeaponbox;
    public int reportWeaponboxGoal;
    public bool reportSmgValid;
    public bool reportShotgunValid;
    public bool reportRifleValid;
    public string reportWeaponCurrent;

    // MARKET ITEMS
    public int marketWater;
    public int marketBox;
    public int marketMedikit;

    public int marketWaterPrize;
    public int marketBoxPrize;
    public int marketMedikitPrize;

    public int marketBackpackLevel;
    public int marketAmmoboxLevel;
    public int marketEnergydrinkLevel;

    public float marketBackpackTimer;
    public float marketAmmoboxTimer;
    public float marketEnergydrinkTimer;

    public int marketBackpackPrize;
    public int marketAmmoboxPrize;
    public int marketEnergydrinkPrize;

    // SETTINGS
    public bool music;
    public float volume;
}
