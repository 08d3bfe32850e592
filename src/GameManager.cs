/*
 * Drives a single run. Start pulls the saved character, weapon, power-up timers and any revive
 * snapshot from DataManager, finds the character's objects under the player manager, hands the
 * gameManager reference to the other managers and starts them. The public counting methods update
 * the run totals, the per-run contract flags and DataManager's lifetime report counters. Update
 * counts down the power-up and revive timers and switches each effect off at zero. A death goes
 * through ReviveOn, then either Revive, which saves a snapshot and reloads Run, or CheckEndData,
 * which banks the run and loads Camp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public DataManager dataManager;
    public GameManager gameManager;
    public HudManager hudManager;
    public PlayerManager playerManager;
    public RoadManager roadManager;
    public ObstacleManager obstacleManager;
    public GameObject musicManager;

    public bool pause;
    public GameObject camera;
    public GameObject fade;

    public GameObject player;
    public GameObject body;
    public float playerSpeed;
    public int playerRunScoreDifficulty;
    public int playerRunDifficulty;
    public int playerRunScore;
    public int playerRunCrate;
    public int playerRunZombi;
    public int playerRunSoldier;
    public string characterCurrent;
    public string weapon;

    public bool backPackOn;
    public bool ammoBoxOn;
    public bool energyDrinkOn;
    public bool waterOn;

    public float backPackCurrentTimer;
    public float ammoBoxCurrentTimer;
    public float energyDrinkCurrentTimer;
    public float waterTimer;

    public GameObject energyDrinkAura;

    public bool reviveOn;
    public float reviveTimer;

    private void Start()
    {
        // GameObject.Find returns null when no active object has this exact name, and GetComponent
        // on that null then throws.
        dataManager = GameObject.Find("DataManager").GetComponent<DataManager>();
        // PLAYER
        characterCurrent = dataManager.reportCharacterCurrent;
        weapon = dataManager.reportWeaponCurrent;

        backPackCurrentTimer = dataManager.marketBackpackTimer;
        ammoBoxCurrentTimer = dataManager.marketAmmoboxTimer;
        energyDrinkCurrentTimer = dataManager.marketEnergydrinkTimer;

        // characterCurrent must name a child of the player manager that has Bip001/Bip001 Pelvis
        // and EnergyDrinkAura beneath it; Transform.Find returns null for a missing path, and
        // reading .gameObject then throws.
        player = playerManager.transform.Find(characterCurrent).gameObject;
        body = playerManager.transform.Find(characterCurrent + "/Bip001/Bip001 Pelvis").gameObject;
        energyDrinkAura = playerManager.transform.Find(characterCurrent + "/EnergyDrinkAura").gameObject;

        playerManager.gameManager = gameManager;
        hudManager.gameManager = gameManager;
        obstacleManager.gameManager = gameManager;

        // Base speed of a fresh run; a revive replaces it with the saved speed below.
        playerSpeed = 13f;

        playerManager.UpdateStart();
        hudManager.UpdateStart();
        roadManager.UpdateStart();

        dataManager.playOneTime = true;

        if (!dataManager.tutorial)
        {
            // A zero time scale makes Time.deltaTime zero, so every countdown in Update stops
            // until the scale is restored.
            Time.timeScale = 0;
            hudManager.TutorialOn();
        }

        if(dataManager.marketWater > 0)
        {
            hudManager.WaterOn();
        }

        // Restores the snapshot that Revive saved before reloading this scene. The zombie and
        // soldier counts are not in the snapshot and start again from zero.
        if(dataManager.revive == true)
        {
            playerRunScore = dataManager.reviveScore;
            playerRunCrate = dataManager.reviveCrate;
            playerSpeed = dataManager.reviveSpeed;
            playerRunScoreDifficulty = dataManager.reviveScoreDifficulty;
            playerRunDifficulty = dataManager.reviveDifficulty;

            // HUD            
            hudManager.playerScoreText.text = playerRunScore.ToString();
            hudManager.playerCrateText.text = playerRunCrate.ToString();
        }
    }

    private void Update()
    {
        if (backPackOn)
        {
            // Time.deltaTime is scaled, so under water's 0.5 time scale a 10-second backpack lasts
            // 20 real seconds.
            backPackCurrentTimer -= Time.deltaTime;
            hudManager.backPackBar.value = backPackCurrentTimer;
            if (backPackCurrentTimer <= 0)
            {
                backPackCurrentTimer = 0;
                BackPackOff();
            }
        }

        if (energyDrinkOn)
        {
            energyDrinkCurrentTimer -= Time.deltaTime;
            hudManager.energyDrinkBar.value = energyDrinkCurrentTimer;
            if (energyDrinkCurrentTimer <= 0)
            {
                energyDrinkCurrentTimer = 0;
                EnergyDrinkOff();
            }
        }

        if(ammoBoxOn)
        {
            ammoBoxCurrentTimer -= Time.deltaTime;
            hudManager.ammoBoxBar.value = ammoBoxCurrentTimer;
            if(ammoBoxCurrentTimer <= 0)
            {
                ammoBoxCurrentTimer = 0;
                AmmoBoxOff();
            }
        }

        if (waterOn)
        {
            // Water counts down 15 scaled seconds at a 0.5 time scale, which is 30 real seconds.
            waterTimer -= Time.deltaTime;
            hudManager.waterBar.value = waterTimer;
            if(waterTimer <= 0)
            {
                waterTimer = 0;
                WaterOff();
            }
        }

        if(reviveOn)
        {
            reviveTimer -= Time.deltaTime;
            // The window closes only after it has run out and the player manager reports death;
            // reviveOn is cleared before ReviveOff so the end path starts just once.
            if(reviveTimer <= 0 && playerManager.death == true)
            {
                reviveTimer = 0;
                reviveOn = false;

                ReviveOff();
            }
        }
    }

    public void TutorialMessage()
    {
        // Toggles rather than sets, so the same handler both dismisses and reopens the tutorial;
        // the choice is saved at once.
        dataManager.tutorial = !dataManager.tutorial;
        if (dataManager.tutorial == true)
        {
            hudManager.TutorialShowOn();
        }
        else
        {
            hudManager.TutorialShowOff();
        }
        dataManager.Save();
    }

    public void PlayerScore(int score)
    {        
        playerRunScore += score;
        hudManager.playerScoreText.text = playerRunScore.ToString();

        // A separate counter drives difficulty. Above 1500 it restarts at zero, dropping any
        // excess; difficulty rises to at most 4, and speed gains 1.25 with no limit. Example: 1490
        // plus 20 gives 1510, so the counter becomes 0 and speed goes from 13 to 14.25. One call
        // steps up at most once.
        playerRunScoreDifficulty += score;
        if (playerRunScoreDifficulty > 1500)
        {
            playerRunScoreDifficulty = 0;
            if (playerRunDifficulty < 4)
            {
                playerRunDifficulty += 1; 
            }
            playerSpeed += 1.25f;
        }

    }

    public void CrateCount(int crate)
    {
        // The backpack doubles the crates added to the run total and to the crate contract, while
        // the lifetime report adds the raw amount: 3 crates add 6 to the run and 3 to the report.
        if (backPackOn)
        {
            playerRunCrate += crate * 2; 
        }
        else
        {
            playerRunCrate += crate; 
        }

        hudManager.playerCrateText.text = playerRunCrate.ToString();

        CheckContractCrate();
        dataManager.reportCrate += crate;
        CheckReportCrate();
    }

    public void ZombiCount()
    {
        playerRunZombi++;

        CheckContractZombi();
        dataManager.reportZombi += 1;
        CheckReportZombi();
    }

    public void SoldierCount()
    {        
        playerRunSoldier++;
        
        CheckContractSoldier();
        dataManager.reportSoldier += 1;
        CheckReportSoldier();
    }

    /// <summary>
    /// Calling this while the backpack is already active restarts the countdown from the full saved
    /// duration.
    /// </summary>
    public void BackPackOn()
    {
        backPackOn = true;
        playerManager.backPack.SetActive(true);        
        hudManager.backPackUI.SetActive(true);
        backPackCurrentTimer = dataManager.marketBackpackTimer;
        hudManager.backPackBar.maxValue = backPackCurrentTimer;
    }
    public void BackPackOff()
    {        
        backPackOn = false;
        playerManager.backPack.SetActive(false);        
        hudManager.backPackUI.SetActive(false);
        backPackCurrentTimer = dataManager.marketBackpackTimer;
    }

    public void AmmoBoxOn()
    {
        ammoBoxOn = true;
        hudManager.ammoBoxUI.SetActive(true);
        ammoBoxCurrentTimer = dataManager.marketAmmoboxTimer;
        hudManager.ammoBoxBar.maxValue = ammoBoxCurrentTimer;
    }
    public void AmmoBoxOff()
    {
        ammoBoxOn = false;
        hudManager.ammoBoxUI.SetActive(false);
        ammoBoxCurrentTimer = dataManager.marketAmmoboxTimer;
    }

    public void EnergyDrinkOn()
    {
        energyDrinkOn = true;
        hudManager.energyDrinkUI.SetActive(true);
        energyDrinkCurrentTimer = dataManager.marketEnergydrinkTimer;
        hudManager.energyDrinkBar.maxValue = energyDrinkCurrentTimer;
        energyDrinkAura.SetActive(true);
    }
    public void EnergyDrinkOff()
    {
        energyDrinkOn = false;
        hudManager.energyDrinkUI.SetActive(false);
        energyDrinkCurrentTimer = dataManager.marketEnergydrinkTimer;
        energyDrinkAura.SetActive(false);
    }

    public void WaterOn()
    {        
        waterOn = true;
        // Halving the time scale slows the whole game, including every other scaled countdown, and
        // the footstep pitch is lowered along with it.
        Time.timeScale = .5f;
        hudManager.waterUI.SetActive(true);
        waterTimer = 15;
        hudManager.waterBar.maxValue = waterTimer;
        playerManager.footStep.GetComponent<AudioSource>().pitch = 0.8f;
        // Stock is spent when the water starts and is kept only by a later Save.
        dataManager.marketWater -= 1;
    }
    public void WaterOff()
    {        
        waterOn = false;
        Time.timeScale = 1;
        hudManager.waterUI.SetActive(false);
        waterTimer = 15;
        playerManager.footStep.GetComponent<AudioSource>().pitch = 1;

        if(dataManager.marketWater > 0)
        {
            hudManager.WaterReUse();
        }
    }

    public void GetBox()
    {
        // Not saved here; the count is kept by the next Save, such as the one at the end of the
        // run.
        dataManager.marketBox++;
    }

    public void ReviveOn()
    {
        // With a medikit in stock the player gets a 5.5-second revive window; without one, the run
        // ends straight away.
        if (dataManager.marketMedikit > 0)
        {
            reviveTimer = 5.5f;
            reviveOn = true;
            hudManager.ReviveOn();
        }
        else
        {
            StartCoroutine(CheckEndData());
        }
    }
    public void ReviveOff()
    {        
        hudManager.ReviveOff();
        StartCoroutine(CheckEndData());
    }

    /// <summary>
    /// Saves before the scene reload so that Start in the new Run scene can restore the snapshot
    /// through DataManager.
    /// </summary>
    public void Revive()
    {
        reviveOn = false;
        hudManager.ReviveOff();
        dataManager.marketMedikit -= 1;

        dataManager.revive = true;
        dataManager.reviveScore = playerRunScore;
        dataManager.reviveCrate = playerRunCrate;
        dataManager.reviveSpeed = playerSpeed;
        dataManager.reviveScoreDifficulty = playerRunScoreDifficulty;
        dataManager.reviveDifficulty = playerRunDifficulty;
        dataManager.Save();

        // Water still on at the death slows no more than this run.
        Time.timeScale = 1;
        SceneManager.LoadScene("Run");
    }

    public IEnumerator CheckEndData()
    {
        fade.GetComponent<Animator>().SetTrigger("FadeOff");

        if (playerRunScore > dataManager.bestScore)
        {
            dataManager.bestScore = playerRunScore;
        }

        dataManager.crate += playerRunCrate;

        // Clearing the snapshot makes the next run start from the base values instead of resuming.
        dataManager.revive = false;
        dataManager.reviveScore = 0;
        dataManager.reviveCrate = 0;
        dataManager.reviveSpeed = 0;
        dataManager.reviveScoreDifficulty = 0;
        dataManager.reviveDifficulty = 0;
        dataManager.Save();

        // WaitForSeconds uses scaled time, so at water's 0.5 scale this pause lasts 4 real
        // seconds.
        yield return new WaitForSeconds(2f);

        // Water still on at the death slows no more than this run.
        Time.timeScale = 1;
        SceneManager.LoadScene("Camp");
    }

    public void CheckContractCrate()
    {
        // The Valid flag makes each contract fire once, and it is saved at once.
        if (!dataManager.contractCrateValid && playerRunCrate >= dataManager.contractCrate)
        {
            dataManager.contractCrateValid = true;
            StartCoroutine(hudManager.Notification("Crate", "collect " + dataManager.contractCrate + " crates in one run"));
            CheckContract();

            dataManager.Save();
        }
    }

    public void CheckContractZombi()
    {
        if (!dataManager.contractZombiValid && playerRunZombi >= dataManager.contractZombi)
        {
            dataManager.contractZombiValid = true;
            StartCoroutine(hudManager.Notification("Zombi", "kill " + dataManager.contractZombi + " zombies in one run"));
            
            CheckContract();

            dataManager.Save();
        }
    }

    public void CheckContractSoldier()
    {
        if (!dataManager.contractSoldierValid && playerRunSoldier >= dataManager.contractSoldier)
        {
            dataManager.contractSoldierValid = true;
            StartCoroutine(hudManager.Notification("Soldier", "kill " + dataManager.contractSoldier + " soldiers in one run"));

            CheckContract();

            dataManager.Save();
        }
    }

    public void CheckContract()
    {
        // contractValid is set only when all three targets have each been met, possibly in
        // different runs, since the flags persist.
        if (dataManager.contractCrateValid && dataManager.contractZombiValid && dataManager.contractSoldierValid)
        {
            dataManager.contractValid = true;

            dataManager.Save();
        }
    }

    public void CheckReportCrate()
    {
        // On reaching the goal the counter drops to zero, discarding any overshoot, one reward is
        // added and the goal doubles. Nothing is saved here.
        if (dataManager.reportCrate >= dataManager.reportCrateGoal)
        {
            dataManager.reportCrate = 0;
            dataManager.reportCrateReward++;
            dataManager.reportCrateGoal += dataManager.reportCrateGoal;
            StartCoroutine(hudManager.Notification("Crate", "Report Reward"));
        }
    }
    public void CheckReportZombi()
    {
        // Follows the same rule as crates: the starting goal of 250 becomes 500, then 1000.
        if (dataManager.reportZombi >= dataManager.reportZombiGoal)
        {
            dataManager.reportZombi = 0;
            dataManager.reportZombiReward++;
            dataManager.reportZombiGoal += dataManager.reportZombiGoal;
            StartCoroutine(hudManager.Notification("Zombi", "Report Reward"));
        }
    }
    public void CheckReportSoldier()
    {
        // Follows the same rule: the starting goal of 100 becomes 200, then 400.
        if (dataManager.reportSoldier >= dataManager.reportSoldierGoal)
        {
            dataManager.reportSoldier = 0;
            dataManager.reportSoldierReward++;
            dataManager.reportSoldierGoal += dataManager.reportSoldierGoal;
            StartCoroutine(hudManager.Notification("Soldier", "Report Reward"));
        }
    }
}
