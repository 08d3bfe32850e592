/*
 * Drives the camp (hub) screen. It reads the shared DataManager, mirrors its values onto Unity UI
 * widgets, and writes player choices and purchases back to it. Start looks up the DataManager and
 * the rewarded-video component, requests an ad, then draws the screen once. Nearly every handler
 * follows the same order: change DataManager fields, call UpdateDataCamp to redraw, and usually
 * call dataManager.Save. Opening a box runs two chained coroutines that roll a random prize, apply
 * it, save, and then unlock the box window's close button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CampManager : MonoBehaviour
{
	#region Fields
	//DataManager
	public DataManager dataManager;

	//AdMobRewardedVideo
	public AdMobRewardedVideo AdMobRewardedVideo;

	//PlayerInfoManager
	public Text playerBestScore;
	/// <summary>
	/// Crate count is the currency every market purchase and upgrade spends, so several buttons
	/// below are enabled by comparing it against a price.
	/// </summary>
	public Text playerCrate;

	//ContractManager
	public Text contractCrate;
	public Text contractZombi;
	public Text contractSoldier;
	public GameObject contractCrateValid;
	public GameObject contractZombiValid;
	public GameObject contractSoldierValid;
	/// <summary>
	/// The claim button and its icon for the contract reward; UpdateDataCamp enables the button and
	/// lights the icon only while dataManager.contractValid is true.
	/// </summary>
	public Button contractValid1;
	public Image contractValid2;
	public Text contractRewardLevel;

	//ReportManager
	public Text reportCrate;
	public Text reportZombi;
	public Text reportSoldier;
	public Slider reportCrateCurrent;
	public Slider reportZombiCurrent;
	public Slider reportSoldierCurrent;
	public Button reportCrateRewardButton;
	public Button reportZombiRewardButton;
	public Button reportSoldierRewardButton;
	public Image reportCrateRewardButtonIcon;
	public Image reportZombiRewardButtonIcon;
	public Image reportSoldierRewardButtonIcon;

	public Text reportToolbox;
	public Slider reportToolboxCurrent;
	public Button reportTwoButton;
	public Image reportTwoIcon;
	public Button reportRedButton;
	public Image reportRedIcon;
	/// <summary>
	/// The four Fox/Two/Red markers and the weapon markers below are selection ticks, and
	/// UpdateDataCamp keeps exactly one of each group visible for a recognised current name.
	/// </summary>
	public GameObject reportFoxValid;
	public GameObject reportTwoValid;
	public GameObject reportRedValid;
	/// <summary>
	/// Popup objects shown by BoxRandomPrize the first time a toolbox or weapon-box count crosses
	/// an unlock threshold; nothing in this class hides them again.
	/// </summary>
	public GameObject reportWindowTwoUnlock;
	public GameObject reportWindowRedUnlock;

	public Text reportWeaponbox;
	public Slider reportWeaponboxCurrent;
	public Button reportSmgButton;
	public Image reportSmgIcon;
	public Button reportShotgunButton;
	public Image reportShotgunIcon;
	public Button reportRifleButton;
	public Image reportRifleIcon;
	public GameObject reportGunValid;
	public GameObject reportSmgValid;
	public GameObject reportShotgunValid;
	public GameObject reportRifleValid;
	public GameObject reportWindowSmgUnlock;
	public GameObject reportWindowShotgunUnlock;
	public GameObject reportWindowRifleUnlock;

	//MarketBoxManager
	public Text marketWaterNb;
	public Text marketBoxNb;
	public Text marketMedikitNb;
	public Text marketWaterPrize;
	public Text marketBoxPrize;
	public Text marketMedikitPrize;
	public Button marketWaterBuyButton;
	public Button marketBoxBuyButton;
	public Button marketMedikitBuyButton;
	public Button marketOpenBoxButton;

	//MarketUpgradeManager
	public Text marketBackpackTimer;
	public Text marketAmmoboxTimer;
	public Text marketEnergydrinkTimer;
	public Image marketBackpackStar1;
	public Image marketBackpackStar2;
	public Image marketBackpackStar3;
	public Image marketBackpackStar4;
	public Image marketBackpackStar5;
	public Image marketAmmoboxStar1;
	public Image marketAmmoboxStar2;
	public Image marketAmmoboxStar3;
	public Image marketAmmoboxStar4;
	public Image marketAmmoboxStar5;
	public Image marketEnergydrinkStar1;
	public Image marketEnergydrinkStar2;
	public Image marketEnergydrinkStar3;
	public Image marketEnergydrinkStar4;
	public Image marketEnergydrinkStar5;
	public Text marketBackpackPrize;
	public Text marketAmmoboxPrize;
	public Text marketEnergydrinkPrize;
	public Button marketBackpackUpgradeButton;
	public Button marketAmmoboxUpgradeButton;
	public Button marketEnergydrinkUpgradeButton;

	//CharacterManager
	public GameObject characterTwo;
	public GameObject characterRed;
	public GameObject weaponSmg;
	public GameObject weaponShotgun;
	public GameObject weaponRifle;
	public GameObject marketWindow;
	/// <summary>
	/// The box window doubles as a full-screen Button whose click is expected to call CloseBox; it
	/// is made interactable only at the end of BoxRandomPrize.
	/// </summary>
	public GameObject boxWindow;
	public GameObject boxTitle;
	public GameObject boxIcon;
	public GameObject boxNb;

	//ConfigManager
	public Button music;
	public GameObject musicValid;
	/// <summary>
	/// Slider whose value is pushed into DataManager and AudioListener by VolumeButton, and set
	/// from saved data by UpdateDataCamp.
	/// </summary>
	public Slider volume;

	//Admob 
	public GameObject adRequestWindowPanel;
	public GameObject adFailedWindowPanel;
	public GameObject adRewardWindowPanel;
	#endregion

	/// <summary>
	/// Both references are found by scene name and path at startup, overriding anything assigned in
	/// the inspector, so a DataManager object with that exact name and an AdmobRewardedVideo child
	/// must exist when the camp scene starts.
	/// </summary>
	void Start()
	{
		//ReferenceManager
		dataManager = GameObject.Find("DataManager").GetComponent<DataManager>();
		AdMobRewardedVideo = GameObject.Find("DataManager/AdmobRewardedVideo").GetComponent<AdMobRewardedVideo>();

		// The ad is requested before the first redraw so it can load while the player is on the
		// camp screen.
		RequestAd();

		UpdateDataCamp();
	}

	/// <summary>
	/// Resets the saved progress through DataManager, then redraws so the labels, buttons and
	/// sliders match the reset values.
	/// </summary>
	public void ResetData()
	{
		dataManager.Reset();
		UpdateDataCamp();
	}
	#region Scene
	/// <summary>
	/// Rebuilds the whole camp UI from DataManager and changes no game data except
	/// AudioListener.volume at the end; every handler that changes DataManager calls it, so any new
	/// UI element must be refreshed here to stay in sync.
	/// </summary>
	public void UpdateDataCamp()
	{
		//Character
		if (dataManager.reportTwoValid)
			characterTwo.SetActive(true);

		if (dataManager.reportRedValid)
			characterRed.SetActive(true);

		//Weapon
		if (dataManager.reportSmgValid)
			weaponSmg.SetActive(true);

		if (dataManager.reportShotgunValid)
			weaponShotgun.SetActive(true);

		if (dataManager.reportRifleValid)
			weaponRifle.SetActive(true);

		//Player Info Manager
		playerBestScore.text = dataManager.bestScore.ToString();
		playerCrate.text = dataManager.crate.ToString();

		//ContractManager
		contractCrate.text = "collect " + dataManager.contractCrate + " crates in one run";
		contractZombi.text = "kill " + dataManager.contractZombi + " zombies in one run";
		contractSoldier.text = "kill " + dataManager.contractSoldier + " soldiers in one run";

		// Each contract condition shows its tick only while its flag is set; the else branches
		// hide it again after ContractReward clears the flags.
		if (dataManager.contractCrateValid)
			contractCrateValid.SetActive(true);
		else
			contractCrateValid.SetActive(false);

		if (dataManager.contractZombiValid)
			contractZombiValid.SetActive(true);
		else
			contractZombiValid.SetActive(false);

		if (dataManager.contractSoldierValid)
			contractSoldierValid.SetActive(true);
		else
			contractSoldierValid.SetActive(false);

		// A claimable contract gives a clickable button with a lit icon, otherwise a disabled
		// button with a black icon; the same lit/black pattern is reused for every reward and
		// unlock button below.
		if (dataManager.contractValid)
		{
			contractValid1.interactable = true;
			contractValid2.color = new Color(255, 255, 255, 255);
		}
		else
		{
			contractValid1.interactable = false;
			contractValid2.color = new Color(0, 0, 0, 255);
		}
		// Shows the reward multiplier, which equals the number of boxes ContractReward will grant,
		// e.g. "x3" grants 3 boxes.
		contractRewardLevel.text = "x" + dataManager.contractLevel;


		//ReportManager
		reportCrate.text = dataManager.reportCrate + " / " + dataManager.reportCrateGoal;
		reportZombi.text = dataManager.reportZombi + " / " + dataManager.reportZombiGoal;
		reportSoldier.text = dataManager.reportSoldier + " / " + dataManager.reportSoldierGoal;

		// maxValue is assigned before value because a Slider clamps value to its current range;
		// reversing the order could clamp progress against a stale maximum.
		reportCrateCurrent.maxValue = dataManager.reportCrateGoal;
		reportZombiCurrent.maxValue = dataManager.reportZombiGoal;
		reportSoldierCurrent.maxValue = dataManager.reportSoldierGoal;

		reportCrateCurrent.value = dataManager.reportCrate;
		reportZombiCurrent.value = dataManager.reportZombi;
		reportSoldierCurrent.value = dataManager.reportSoldier;

		// A report reward button works while at least one reward is pending; each click in
		// ReportCrateReward and the sibling methods consumes one.
		if (dataManager.reportCrateReward > 0)
		{
			reportCrateRewardButton.interactable = true;
			reportCrateRewardButtonIcon.color = new Color(255, 255, 255, 255);
		}
		else
		{
			reportCrateRewardButton.interactable = false;
			reportCrateRewardButtonIcon.color = new Color(0, 0, 0, 255);
		}


		if (dataManager.reportZombiReward > 0)
		{
			reportZombiRewardButton.interactable = true;
			reportZombiRewardButtonIcon.color = new Color(255, 255, 255, 255);
		}
		else
		{
			reportZombiRewardButton.interactable = false;
			reportZombiRewardButtonIcon.color = new Color(0, 0, 0, 255);
		}


		if (dataManager.reportSoldierReward > 0)
		{
			reportSoldierRewardButton.interactable = true;
			reportSoldierRewardButtonIcon.color = new Color(255, 255, 255, 255);
		}
		else
		{
			reportSoldierRewardButton.interactable = false;
			reportSoldierRewardButtonIcon.color = new Color(0, 0, 0, 255);
		}

		reportToolbox.text = dataManager.reportToolbox + " / " + dataManager.reportToolboxGoal;
		reportWeaponbox.text = dataManager.reportWeaponbox + " / " + dataManager.reportWeaponboxGoal;
		reportToolboxCurrent.maxValue = dataManager.reportToolboxGoal;
		reportWeaponboxCurrent.maxValue = dataManager.reportWeaponboxGoal;
		reportToolboxCurrent.value = dataManager.reportToolbox;
		reportWeaponboxCurrent.value = dataManager.reportWeaponbox;

		// Character buttons unlock by toolbox count alone: 150 for Two and 300 for Red, the same
		// thresholds BoxRandomPrize uses to show the unlock popups.
		if (dataManager.reportToolbox >= 150)
		{
			reportTwoButton.interactable = true;
			reportTwoIcon.color = new Color(255, 255, 255, 255);
		}
		else
		{
			reportTwoButton.interactable = false;
			reportTwoIcon.color = new Color(0, 0, 0, 255);
		}

		if (dataManager.reportToolbox >= 300)
		{
			reportRedButton.interactable = true;
			reportRedIcon.color = new Color(255, 255, 255, 255);
		}
		else
		{
			reportRedButton.interactable = false;
			reportRedIcon.color = new Color(0, 0, 0, 255);
		}

		// Weapon buttons unlock at 100, 200 and 300 weapon boxes for Smg, Shotgun and Rifle; with
		// 250 boxes, for example, Smg and Shotgun are usable and Rifle stays black.
		if (dataManager.reportWeaponbox >= 100)
		{
			reportSmgButton.interactable = true;
			reportSmgIcon.color = new Color(255, 255, 255, 255);
		}
		else
		{
			reportSmgButton.interactable = false;
			reportSmgIcon.color = new Color(0, 0, 0, 255);
		}

		if (dataManager.reportWeaponbox >= 200)
		{
			reportShotgunButton.interactable = true;
			reportShotgunIcon.color = new Color(255, 255, 255, 255);
		}
		else
		{
			reportShotgunButton.interactable = false;
			reportShotgunIcon.color = new Color(0, 0, 0, 255);
		}

		if (dataManager.reportWeaponbox >= 300)
		{
			reportRifleButton.interactable = true;
			reportRifleIcon.color = new Color(255, 255, 255, 255);
		}
		else
		{
			reportRifleButton.interactable = false;
			reportRifleIcon.color = new Color(0, 0, 0, 255);
		}

		//ReportManagerEquipement
		if (dataManager.reportCharacterCurrent == "Fox")
		{
			// Only exact strings "Fox", "Two" and "Red" are recognised; any other value leaves the
			// ticks as they were.
			reportFoxValid.SetActive(true);
			reportTwoValid.SetActive(false);
			reportRedValid.SetActive(false);
		}
		else if (dataManager.reportCharacterCurrent == "Two")
		{
			reportTwoValid.SetActive(true);
			reportFoxValid.SetActive(false);
			reportRedValid.SetActive(false);
		}
		else if (dataManager.reportCharacterCurrent == "Red")
		{
			reportRedValid.SetActive(true);
			reportFoxValid.SetActive(false);
			reportTwoValid.SetActive(false);
		}

		// Same exclusive-tick scheme for the weapon, keyed on "Gun", "Smg", "Shotgun" or "Rifle".
		if (dataManager.reportWeaponCurrent == "Gun")
		{
			reportGunValid.SetActive(true);
			reportSmgValid.SetActive(false);
			reportShotgunValid.SetActive(false);
			reportRifleValid.SetActive(false);
		}
		else if (dataManager.reportWeaponCurrent == "Smg")
		{
			reportSmgValid.SetActive(true);
			reportGunValid.SetActive(false);
			reportShotgunValid.SetActive(false);
			reportRifleValid.SetActive(false);
		}
		else if (dataManager.reportWeaponCurrent == "Shotgun")
		{
			reportShotgunValid.SetActive(true);
			reportGunValid.SetActive(false);
			reportSmgValid.SetActive(false);
			reportRifleValid.SetActive(false);
		}
		else if (dataManager.reportWeaponCurrent == "Rifle")
		{
			reportRifleValid.SetActive(true);
			reportGunValid.SetActive(false);
			reportSmgValid.SetActive(false);
			reportShotgunValid.SetActive(false);
		}

		//MarketBoxManager
		marketWaterNb.text = dataManager.marketWater.ToString();
		marketBoxNb.text = dataManager.marketBox.ToString();
		marketMedikitNb.text = dataManager.marketMedikit.ToString();

		marketWaterPrize.text = dataManager.marketWaterPrize.ToString();
		marketBoxPrize.text = dataManager.marketBoxPrize.ToString();
		marketMedikitPrize.text = dataManager.marketMedikitPrize.ToString();

		// Buy buttons are enabled only when crates cover the price; the Buy handlers subtract
		// without checking, so this gating is what keeps crates from going negative through the
		// UI.
		if (dataManager.crate >= dataManager.marketWaterPrize)
			marketWaterBuyButton.interactable = true;
		else
			marketWaterBuyButton.interactable = false;

		if (dataManager.crate >= dataManager.marketBoxPrize)
			marketBoxBuyButton.interactable = true;
		else
			marketBoxBuyButton.interactable = false;

		if (dataManager.crate >= dataManager.marketMedikitPrize)
			marketMedikitBuyButton.interactable = true;
		else
			marketMedikitBuyButton.interactable = false;

		// Opening a box needs at least one owned box, since OpenBoxButton decrements the count
		// unconditionally.
		if (dataManager.marketBox > 0)
			marketOpenBoxButton.interactable = true;
		else
			marketOpenBoxButton.interactable = false;

		//MarketUpgradeManager
		marketBackpackTimer.text = dataManager.marketBackpackTimer.ToString() + "s";
		marketAmmoboxTimer.text = dataManager.marketAmmoboxTimer.ToString() + "s";
		marketEnergydrinkTimer.text = dataManager.marketEnergydrinkTimer.ToString() + "s";

		marketBackpackPrize.text = dataManager.marketBackpackPrize.ToString();
		marketAmmoboxPrize.text = dataManager.marketAmmoboxPrize.ToString();
		marketEnergydrinkPrize.text = dataManager.marketEnergydrinkPrize.ToString();

		// An upgrade needs both enough crates and a level below 5; at level 5 the button stays
		// disabled whatever the crate count.
		if (dataManager.crate >= dataManager.marketBackpackPrize && dataManager.marketBackpackLevel < 5)
			marketBackpackUpgradeButton.interactable = true;
		else
			marketBackpackUpgradeButton.interactable = false;

		if (dataManager.crate >= dataManager.marketAmmoboxPrize && dataManager.marketAmmoboxLevel < 5)
			marketAmmoboxUpgradeButton.interactable = true;
		else
			marketAmmoboxUpgradeButton.interactable = false;

		if (dataManager.crate >= dataManager.marketEnergydrinkPrize && dataManager.marketEnergydrinkLevel < 5)
			marketEnergydrinkUpgradeButton.interactable = true;
		else
			marketEnergydrinkUpgradeButton.interactable = false;

		// Stars light cumulatively: level N lights stars 1..N. Level 0 or values outside 1–5 light
		// none.
		if (dataManager.marketBackpackLevel == 1)
		{
			marketBackpackStar1.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketBackpackLevel == 2)
		{
			marketBackpackStar1.color = new Color(255, 255, 255, 255);
			marketBackpackStar2.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketBackpackLevel == 3)
		{
			marketBackpackStar1.color = new Color(255, 255, 255, 255);
			marketBackpackStar2.color = new Color(255, 255, 255, 255);
			marketBackpackStar3.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketBackpackLevel == 4)
		{
			marketBackpackStar1.color = new Color(255, 255, 255, 255);
			marketBackpackStar2.color = new Color(255, 255, 255, 255);
			marketBackpackStar3.color = new Color(255, 255, 255, 255);
			marketBackpackStar4.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketBackpackLevel == 5)
		{
			marketBackpackStar1.color = new Color(255, 255, 255, 255);
			marketBackpackStar2.color = new Color(255, 255, 255, 255);
			marketBackpackStar3.color = new Color(255, 255, 255, 255);
			marketBackpackStar4.color = new Color(255, 255, 255, 255);
			marketBackpackStar5.color = new Color(255, 255, 255, 255);
			// At the maximum level the price label is overwritten with "-", replacing the number
			// written a few lines above.
			marketBackpackPrize.text = "-";
		}

		if (dataManager.marketAmmoboxLevel == 1)
		{
			marketAmmoboxStar1.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketAmmoboxLevel == 2)
		{
			marketAmmoboxStar1.color = new Color(255, 255, 255, 255);
			marketAmmoboxStar2.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketAmmoboxLevel == 3)
		{
			marketAmmoboxStar1.color = new Color(255, 255, 255, 255);
			marketAmmoboxStar2.color = new Color(255, 255, 255, 255);
			marketAmmoboxStar3.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketAmmoboxLevel == 4)
		{
			marketAmmoboxStar1.color = new Color(255, 255, 255, 255);
			marketAmmoboxStar2.color = new Color(255, 255, 255, 255);
			marketAmmoboxStar3.color = new Color(255, 255, 255, 255);
			marketAmmoboxStar4.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketAmmoboxLevel == 5)
		{
			marketAmmoboxStar1.color = new Color(255, 255, 255, 255);
			marketAmmoboxStar2.color = new Color(255, 255, 255, 255);
			marketAmmoboxStar3.color = new Color(255, 255, 255, 255);
			marketAmmoboxStar4.color = new Color(255, 255, 255, 255);
			marketAmmoboxStar5.color = new Color(255, 255, 255, 255);
			marketAmmoboxPrize.text = "-";
		}

		if (dataManager.marketEnergydrinkLevel == 1)
		{
			marketEnergydrinkStar1.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketEnergydrinkLevel == 2)
		{
			marketEnergydrinkStar1.color = new Color(255, 255, 255, 255);
			marketEnergydrinkStar2.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketEnergydrinkLevel == 3)
		{
			marketEnergydrinkStar1.color = new Color(255, 255, 255, 255);
			marketEnergydrinkStar2.color = new Color(255, 255, 255, 255);
			marketEnergydrinkStar3.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketEnergydrinkLevel == 4)
		{
			marketEnergydrinkStar1.color = new Color(255, 255, 255, 255);
			marketEnergydrinkStar2.color = new Color(255, 255, 255, 255);
			marketEnergydrinkStar3.color = new Color(255, 255, 255, 255);
			marketEnergydrinkStar4.color = new Color(255, 255, 255, 255);
		}
		else if (dataManager.marketEnergydrinkLevel == 5)
		{
			marketEnergydrinkStar1.color = new Color(255, 255, 255, 255);
			marketEnergydrinkStar2.color = new Color(255, 255, 255, 255);
			marketEnergydrinkStar3.color = new Color(255, 255, 255, 255);
			marketEnergydrinkStar4.color = new Color(255, 255, 255, 255);
			marketEnergydrinkStar5.color = new Color(255, 255, 255, 255);
			marketEnergydrinkPrize.text = "-";
		}

		//Config Manager
		if (dataManager.music)
			musicValid.SetActive(true);
		else
			musicValid.SetActive(false);

		// The saved volume is applied globally through AudioListener, so the camp scene starts at
		// the stored level even before the slider is touched.
		volume.value = dataManager.volume;
		AudioListener.volume = dataManager.volume;
	}
	/// <summary>
	/// Leaves the camp by loading the scene named "Run" by name; it must be in the build settings.
	/// </summary>
	public void LaunchRun()
	{
		SceneManager.LoadScene("Run");
	}
	/// <summary>
	/// Called from the contract claim button, which UpdateDataCamp enables only while contractValid
	/// is true.
	/// </summary>
	public void ContractReward()
	{
		// The reward uses the level before incrementing: at level 3 the player gets 3 boxes and
		// the next contract is level 4.
		dataManager.marketBox += dataManager.contractLevel;
		dataManager.contractLevel++;

		// Each claim raises the three targets by 50 crates, 10 zombies and 5 soldiers, and clears
		// the conditions so the next contract starts unmet.
		dataManager.contractCrate += 50;
		dataManager.contractZombi += 10;
		dataManager.contractSoldier += 5;

		dataManager.contractCrateValid = false;
		dataManager.contractZombiValid = false;
		dataManager.contractSoldierValid = false;

		dataManager.contractValid = false;

		// Saved before redrawing so the persisted state already holds the new contract when the UI
		// refreshes.
		dataManager.Save();
		UpdateDataCamp();
	}
	/// <summary>
	/// Converts one pending crate report reward into one box; the same pattern applies to the
	/// zombie and soldier rewards below. These redraw but do not call Save, so the change persists
	/// only on a later Save.
	/// </summary>
	public void ReportCrateReward()
	{
		dataManager.marketBox++;
		dataManager.reportCrateReward--;
		UpdateDataCamp();
	}

	public void ReportZombiReward()
	{
		dataManager.marketBox++;
		dataManager.reportZombiReward--;
		UpdateDataCamp();
	}

	public void ReportSoldierReward()
	{
		dataManager.marketBox++;
		dataManager.reportSoldierReward--;
		UpdateDataCamp();
	}

	/// <summary>
	/// Selects a character only if it differs from the current one, so clicking the active choice
	/// neither redraws nor saves; the three character and four weapon handlers share this shape.
	/// </summary>
	public void ReportFoxButton()
	{
		if (dataManager.reportCharacterCurrent != "Fox")
		{
			dataManager.reportCharacterCurrent = "Fox";
			UpdateDataCamp();
			dataManager.Save();
		}

	}

	public void ReportTwoButton()
	{
		if (dataManager.reportCharacterCurrent != "Two")
		{
			dataManager.reportCharacterCurrent = "Two";
			UpdateDataCamp();
			dataManager.Save();
		}
	}

	public void ReportRedButton()
	{
		if (dataManager.reportCharacterCurrent != "Red")
		{
			dataManager.reportCharacterCurrent = "Red";
			UpdateDataCamp();
			dataManager.Save();
		}
	}

	public void ReportGunButton()
	{
		if (dataManager.reportWeaponCurrent != "Gun")
		{
			dataManager.reportWeaponCurrent = "Gun";
			UpdateDataCamp();
			dataManager.Save();
		}
	}

	public void ReportSmgButton()
	{
		if (dataManager.reportWeaponCurrent != "Smg")
		{
			dataManager.reportWeaponCurrent = "Smg";
			UpdateDataCamp();
			dataManager.Save();
		}
	}

	public void ReportShotgunButton()
	{
		if (dataManager.reportWeaponCurrent != "Shotgun")
		{
			dataManager.reportWeaponCurrent = "Shotgun";
			UpdateDataCamp();
			dataManager.Save();
		}
	}

	public void ReportRifleButton()
	{
		if (dataManager.reportWeaponCurrent != "Rifle")
		{
			dataManager.reportWeaponCurrent = "Rifle";
			UpdateDataCamp();
			dataManager.Save();
		}
	}

	/// <summary>
	/// Spends the water price and adds one water; the crate check lives only in UpdateDataCamp's
	/// button gating.
	/// </summary>
	public void MarketWaterBuyButton()
	{
		dataManager.crate -= dataManager.marketWaterPrize;
		dataManager.marketWater++;
		UpdateDataCamp();
		dataManager.Save();
	}

	public void MarketBoxBuyButton()
	{
		dataManager.crate -= dataManager.marketBoxPrize;
		dataManager.marketBox++;
		UpdateDataCamp();
		dataManager.Save();

	}

	public void MarketMedikitBuyButton()
	{
		dataManager.crate -= dataManager.marketMedikitPrize;
		dataManager.marketMedikit++;
		UpdateDataCamp();
		dataManager.Save();
	}

	/// <summary>
	/// The box is removed before the animation starts, so the count already reflects the opening,
	/// although its label refreshes only when BoxRandomPrize calls UpdateDataCamp.
	/// </summary>
	public void OpenBoxButton()
	{
		dataManager.marketBox--;
		StartCoroutine(OpenBox());
	}

	/// <summary>
	/// Swaps the market window for the box window, waits half a second, then hands off to the prize
	/// roll.
	/// </summary>
	public IEnumerator OpenBox()
	{
		marketWindow.SetActive(false);
		boxWindow.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(BoxRandomPrize());
	}

	/// <summary>
	/// Rolls and applies one prize, then saves and redraws. Random.Range with ints excludes the
	/// upper bound, so each roll is 1–100. Half the rolls give crates, each of 250/500/750/1000 at
	/// 25% of that half, i.e. 12.5% overall.
	/// </summary>
	public IEnumerator BoxRandomPrize()
	{
		boxTitle.SetActive(true);
		// ranPrize 1–50 takes the crate branch and 51–100 the item branch; e.g. 63 goes to items.
		int ranPrize = Random.Range(1, 101);
		if (ranPrize <= 50)
		{
			//Crate
			boxIcon.SetActive(true);
			boxIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/Crate");
			int winCrate = Random.Range(1, 101);
			if (winCrate <= 25)
			{
				boxNb.SetActive(true);
				boxNb.GetComponent<Text>().text = "250";
				dataManager.crate += 250;
			}
			else if (winCrate > 25 && winCrate <= 50)
			{
				boxNb.SetActive(true);
				boxNb.GetComponent<Text>().text = "500";
				dataManager.crate += 500;
			}
			else if (winCrate > 50 && winCrate <= 75)
			{
				boxNb.SetActive(true);
				boxNb.GetComponent<Text>().text = "750";
				dataManager.crate += 750;
			}
			else if (winCrate > 75)
			{
				boxNb.SetActive(true);
				boxNb.GetComponent<Text>().text = "1000";
				dataManager.crate += 1000;
			}
		}
		else
		{
			// Item split over 1–100: water 1–30, box 31–50, toolbox 51–70, weapon box 71–90,
			// medikit 91–100. Overall that is 15%, 10%, 10%, 10% and 5%, e.g. winBox 42 yields one
			// box.
			int winBox = Random.Range(1, 101);
			if (winBox <= 30)
			{
				//Water
				boxIcon.SetActive(true);
				boxIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/Water");
				boxNb.SetActive(true);
				boxNb.GetComponent<Text>().text = "1";
				dataManager.marketWater++;
			}
			else if (winBox > 30 && winBox <= 50)
			{
				//Box
				boxIcon.SetActive(true);
				boxIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/Box");
				boxNb.SetActive(true);
				boxNb.GetComponent<Text>().text = "1";
				dataManager.marketBox++;
			}
			else if (winBox > 50 && winBox <= 70)
			{
				//ToolBox
				if (dataManager.reportToolbox < dataManager.reportToolboxGoal)
				{
					boxIcon.SetActive(true);
					boxIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/ToolBox");
					boxNb.SetActive(true);
					boxNb.GetComponent<Text>().text = "1";
					dataManager.reportToolbox++;

					// Each unlock flag is checked with >= and its own negation, so a popup appears
					// only on the roll that first reaches the threshold and never again once the
					// flag is set.
					if (dataManager.reportToolbox >= 150 && !dataManager.reportTwoValid)
					{
						dataManager.reportTwoValid = true;
						reportWindowTwoUnlock.SetActive(true);
					}
					if (dataManager.reportToolbox >= 300 && !dataManager.reportRedValid)
					{
						dataManager.reportRedValid = true;
						reportWindowRedUnlock.SetActive(true);
					}
				}
				else
				{
					// Once the toolbox goal is reached, further toolbox rolls pay 750 crates
					// instead; the weapon-box branch below does the same at its goal.
					boxIcon.SetActive(true);
					boxIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/Crate");
					boxNb.SetActive(true);
					boxNb.GetComponent<Text>().text = "750";
					dataManager.crate += 750;
				}
			}
			else if (winBox > 70 && winBox <= 90)
			{
				//WeaponBox
				if (dataManager.reportWeaponbox < dataManager.reportWeaponboxGoal)
				{
					boxIcon.SetActive(true);
					boxIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/WeaponBox");
					boxNb.SetActive(true);
					boxNb.GetComponent<Text>().text = "1";
					dataManager.reportWeaponbox++;

					if (dataManager.reportWeaponbox >= 100 && !dataManager.reportSmgValid)
					{
						dataManager.reportSmgValid = true;
						reportWindowSmgUnlock.SetActive(true);
					}
					if (dataManager.reportWeaponbox >= 200 && !dataManager.reportShotgunValid)
					{
						dataManager.reportShotgunValid = true;
						reportWindowShotgunUnlock.SetActive(true);
					}
					if (dataManager.reportWeaponbox >= 300 && !dataManager.reportRifleValid)
					{
						dataManager.reportRifleValid = true;
						reportWindowRifleUnlock.SetActive(true);
					}
				}
				else
				{
					boxIcon.SetActive(true);
					boxIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/Crate");
					boxNb.SetActive(true);
					boxNb.GetComponent<Text>().text = "750";
					dataManager.crate += 750;
				}
			}
			else if (winBox > 90)
			{
				//Medikit
				boxIcon.SetActive(true);
				boxIcon.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/Medikit");
				boxNb.SetActive(true);
				boxNb.GetComponent<Text>().text = "1";
				dataManager.marketMedikit++;
			}
		}

		// Saves before the close button becomes active, so the prize is stored even if the player
		// closes the window immediately.
		dataManager.Save();
		UpdateDataCamp();

		// The short delay keeps the window from being dismissed by a click that lands as the prize
		// appears.
		yield return new WaitForSeconds(0.35f);
		boxWindow.GetComponent<Button>().interactable = true;
	}

	/// <summary>
	/// Restores the market view. Making the button non-interactable first and hiding the title,
	/// icon and count lets the next OpenBox start from a blank window.
	/// </summary>
	public void CloseBox()
	{
		boxWindow.GetComponent<Button>().interactable = false;
		boxTitle.SetActive(false);
		boxIcon.SetActive(false);
		boxNb.SetActive(false);
		boxWindow.SetActive(false);
		marketWindow.SetActive(true);
	}

	/// <summary>
	/// Backpack upgrade: each step adds a level, 5 seconds of timer and 500 to the next price. At
	/// price 1000 and level 2, one purchase gives level 3 and price 1500. Ammobox and energy drink
	/// follow the same rule.
	/// </summary>
	public void MarketBackpackUpgradeButton()
	{
		dataManager.crate -= dataManager.marketBackpackPrize;
		dataManager.marketBackpackLevel++;
		dataManager.marketBackpackTimer += 5f;
		dataManager.marketBackpackPrize += 500;
		UpdateDataCamp();
		dataManager.Save();
	}

	public void MarketAmmoboxUpgradeButton()
	{
		dataManager.crate -= dataManager.marketAmmoboxPrize;
		dataManager.marketAmmoboxLevel++;
		dataManager.marketAmmoboxTimer += 5f;
		dataManager.marketAmmoboxPrize += 500;
		UpdateDataCamp();
		dataManager.Save();
	}

	public void MarketEnergydrinkUpgradeButton()
	{
		dataManager.crate -= dataManager.marketEnergydrinkPrize;
		dataManager.marketEnergydrinkLevel++;
		dataManager.marketEnergydrinkTimer += 5f;
		dataManager.marketEnergydrinkPrize += 500;
		UpdateDataCamp();
		dataManager.Save();
	}

	/// <summary>
	/// Toggles the music flag and redraws the tick; only the flag and its tick change here.
	/// </summary>
	public void MusicButton()
	{
		dataManager.music = !dataManager.music;
		UpdateDataCamp();
		dataManager.Save();
	}

	/// <summary>
	/// Reads the slider directly rather than a parameter, applies it to AudioListener at once, and
	/// saves without a full redraw because only the volume changed.
	/// </summary>
	public void VolumeButton()
	{
		dataManager.volume = volume.value;
		AudioListener.volume = volume.value;
		dataManager.Save();
	}
	#endregion
	#region Admob
	/// <summary>
	/// Forwards to the rewarded-video component; Start calls it once, and a UI event can call it
	/// again for a fresh ad.
	/// </summary>
	public void RequestAd()
	{
		AdMobRewardedVideo.RequestAd();
	}

	/// <summary>
	/// Shows the ad prompt and re-enables its ShowAd button, found by the child path
	/// "AdRequestWindow/ShowAd" under the panel, so the prompt must keep that hierarchy.
	/// </summary>
	public void OpenAdRequestWindowPanel()
	{
		adRequestWindowPanel.SetActive(true);

		adRequestWindowPanel.transform.Find("AdRequestWindow/ShowAd").GetComponent<Button>().interactable = true;
	}

	public void ShowAd()
	{
		AdMobRewardedVideo.ShowAd();
	}

	/// <summary>
	/// Grants the fixed 500-crate ad reward, closes the reward panel, and saves before redrawing so
	/// the new crate total also updates the buy and upgrade button gating.
	/// </summary>
	public void TakeAdReward()
	{
		adRewardWindowPanel.SetActive(false);
		dataManager.crate += 500;
		dataManager.Save();
		UpdateDataCamp();
	}
	#endregion
}
