/*
 * Drives the camp screen through the host's text commands and checks three views of one profile:
 * the lines printed by "show", the live fields of DataManager and CampManager, and the raw values
 * in the save file. Each test boots to the camp and edits the profile through Set, which refreshes
 * the screen. It then taps, slides or waits and compares the result. A refused action shows up as
 * a printed "is locked", so several tests tap once more than the profile can pay for. Saved pulls
 * one key's value out of the save text, and string values keep their quotes.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    /// <summary>The raw value of one key in the save file.</summary>
    string Saved(string key) => Regex.Match(SaveFile, "\"" + key + "\":(\"[^\"]*\"|[^,}]*)").Groups[1].Value;

    /// <summary>
    /// A star counts as lit only when its red channel is exactly 255; any other colour, including a
    /// dimmed one, reads as unlit.
    /// </summary>
    static bool Lit(Image star) => star.color.r == 255;

    [Fact]
    public void CampScreen_ShowsEveryPartOfTheProfile()
    {
        Boot();
        // Set calls UpdateDataCamp after these edits, so the printed screen below already reflects
        // every value here.
        Set(d =>
        {
            d.bestScore = 3400; d.crate = 1200; d.contractZombiValid = true; d.reportZombi = 120; d.reportSoldierReward = 1;
            d.reportToolbox = 160; d.reportTwoValid = true; d.reportCharacterCurrent = "Two"; d.reportWeaponbox = 40;
            d.marketWater = 3; d.marketBackpackLevel = 2; d.marketBackpackTimer = 20; d.marketBackpackPrize = 1500;
            d.music = false; d.volume = 0.3f;
        });
        string shown = Do("show");

        // Each line is matched with a leading slash and a trailing newline, so it must be a whole
        // name and value: "playerCrate: 1200" would not match a longer number. Progress lines pair
        // the count with its goal, 120 zombies against 250 and 160 toolbox parts against 300. The
        // soldier reward button is ready because one soldier reward is pending.
        foreach (string line in new[] { "playerBestScore: 3400", "playerCrate: 1200", "contractZombi: kill 25 zombies in one run",
            "contractValid1: locked", "contractRewardLevel: x1", "reportZombi: 120 / 250", "reportZombiCurrent: 120/250",
            "reportCrateRewardButton: locked", "reportSoldierRewardButton: ready", "reportToolbox: 160 / 300", "reportTwoButton: ready",
            "reportRedButton: locked", "reportWeaponboxCurrent: 40/300", "reportSmgButton: locked", "marketWaterNb: 3",
            "marketMedikitPrize: 2000", "marketBoxBuyButton: ready", "marketMedikitBuyButton: locked", "marketBackpackTimer: 20s",
            "marketBackpackPrize: 1500", "marketBackpackUpgradeButton: locked", "marketAmmoboxUpgradeButton: ready", "volume: 0.3/1" })
            Assert.Contains("/" + line + Environment.NewLine, shown);
        CampManager camp = Camp;
        // The checkmarks follow the flags above: only the zombie part of the contract is done, Two
        // replaces Fox as the marked character, and Gun stays marked because no weapon was set.
        Assert.True(camp.contractZombiValid.activeSelf && !camp.contractCrateValid.activeSelf);
        Assert.True(camp.reportTwoValid.activeSelf && !camp.reportFoxValid.activeSelf && camp.reportGunValid.activeSelf);
        Assert.True(camp.characterTwo.activeSelf && !camp.characterRed.activeSelf && !camp.weaponSmg.activeSelf);
        // Backpack level 2 lights its second star but not its third, and the never upgraded ammo
        // box has no star lit.
        Assert.True(Lit(camp.marketBackpackStar2) && !Lit(camp.marketBackpackStar3) && !Lit(camp.marketAmmoboxStar1));
        Assert.False(camp.musicValid.activeSelf);
        // The 0.3 from the profile also reaches AudioListener.volume, not just the printed 0.3/1.
        Assert.Equal(0.3f, AudioListener.volume);
    }

    [Fact]
    public void ContractReward_GivesLevelBoxesRaisesTargetsAndClearsTheParts()
    {
        Boot();
        // At level 2, with all three parts done and the overall flag set, the reward can be
        // claimed; the second tap on contractValid1 is expected to be refused.
        Set(d => { d.contractLevel = 2; d.contractCrateValid = d.contractZombiValid = d.contractSoldierValid = d.contractValid = true; });
        string shown = Do("tap contractValid1", "tap contractValid1", "show");

        Assert.Contains("contractValid1 is locked", shown);
        // One claim at level 2 gives two boxes and moves the level to 3, as the x3 line and the
        // saved "3" show.
        Assert.Equal(2, Data.marketBox);
        // After the claim the printed targets are those of level 3: 100 crates, 35 zombies and 15
        // soldiers.
        foreach (string line in new[] { "contractRewardLevel: x3", "contractCrate: collect 100 crates in one run",
            "contractZombi: kill 35 zombies in one run", "contractSoldier: kill 15 soldiers in one run", "marketOpenBoxButton: ready" })
            Assert.Contains("/" + line, shown);
        Assert.False(Camp.contractCrateValid.activeSelf || Camp.contractZombiValid.activeSelf || Camp.contractSoldierValid.activeSelf);
        Assert.Equal(("3", "2", "false", "false"), (Saved("contractLevel"), Saved("marketBox"), Saved("contractValid"), Saved("contractSoldierValid")));

        // A second claim at level 3 adds 3 boxes (2 + 3 = 5), raises the level to 4 and the
        // targets to 150, 45 and 20.
        Set(d => d.contractCrateValid = d.contractZombiValid = d.contractSoldierValid = d.contractValid = true);
        Do("tap contractValid1");
        Assert.Equal((5, 4, 150, 45, 20), (Data.marketBox, Data.contractLevel, Data.contractCrate, Data.contractZombi, Data.contractSoldier));
    }

    [Fact]
    public void ReportRewards_EachPendingRewardIsOneBoxThenTheButtonLocks()
    {
        Boot();
        // Two pending crate rewards, one zombie reward and none for soldiers, so only three of the
        // six taps can succeed.
        Set(d => { d.reportCrateReward = 2; d.reportZombiReward = 1; });
        // Trace: crate (1 box), zombie (2), crate (3); the next crate, zombie and soldier taps all
        // find empty counters and print "is locked".
        string shown = Do("tap reportCrateRewardButton", "tap reportZombiRewardButton", "tap reportCrateRewardButton",
            "tap reportCrateRewardButton", "tap reportZombiRewardButton", "tap reportSoldierRewardButton", "show");

        Assert.Equal(3, Data.marketBox);
        Assert.Equal((0, 0, 0), (Data.reportCrateReward, Data.reportZombiReward, Data.reportSoldierReward));
        foreach (string report in new[] { "Crate", "Zombi", "Soldier" })
        {
            Assert.Contains("report" + report + "RewardButton is locked", shown);
            Assert.Contains("CampManager/report" + report + "RewardButton: locked", shown);
        }
        Assert.Contains("CampManager/marketWindow/marketBoxNb: 3", shown);
        Assert.Contains("CampManager/marketWindow/marketOpenBoxButton: ready", shown);
    }

    [Fact]
    public void Equipment_TheSavedPickIsTheCharacterAndWeaponOfTheNextRun()
    {
        Boot();
        // Two and Smg are already unlocked and can be picked. With 160 toolbox parts and 120
        // weapon parts, Red and Shotgun stay locked, so those taps are refused.
        Set(d => { d.reportToolbox = 160; d.reportTwoValid = true; d.reportWeaponbox = 120; d.reportSmgValid = true; });
        string shown = Do("tap reportRedButton", "tap reportShotgunButton", "tap reportTwoButton", "tap reportSmgButton");

        Assert.Contains("reportRedButton is locked", shown);
        Assert.Contains("reportShotgunButton is locked", shown);
        Assert.True(Camp.reportTwoValid.activeSelf && !Camp.reportFoxValid.activeSelf);
        Assert.True(Camp.reportSmgValid.activeSelf && !Camp.reportGunValid.activeSelf);
        Assert.Equal(("\"Two\"", "\"Smg\""), (Saved("reportCharacterCurrent"), Saved("reportWeaponCurrent")));

        // Launch starts a run from the camp, so the runner below is built from the saved pick.
        Launch();
        Transform runner = Player.transform;
        Assert.True(runner.Find("Two").gameObject.activeSelf);
        Assert.False(runner.Find("Fox").gameObject.activeSelf || runner.Find("Red").gameObject.activeSelf);
        // Smg must be active in the hierarchy, so every parent under Two is active too.
        Assert.True(runner.Find("Two/" + Scenes.Hand + "/Smg").gameObject.activeInHierarchy);
        Assert.False(runner.Find("Two/" + Scenes.Hand + "/Gun").gameObject.activeSelf);
        Assert.True(runner.Find("Two").GetComponent<Animator>().GetBool("Smg"));
    }

    [Fact]
    public void Market_BuyingSpendsThePriceAndLocksWhatCratesNoLongerCover()
    {
        Boot();
        // With 4000 crates, a medikit (2000), a water (500) and a box (1000) leave 500. That is
        // too little for a second box, which prints locked, and for another medikit, but still
        // enough for water.
        Set(d => d.crate = 4000);
        string shown = Do("tap marketMedikitBuyButton", "tap marketWaterBuyButton", "tap marketBoxBuyButton", "tap marketBoxBuyButton", "show");

        Assert.Contains("marketBoxBuyButton is locked", shown);
        Assert.Equal((500, 1, 1, 1), (Data.crate, Data.marketWater, Data.marketBox, Data.marketMedikit));
        Assert.Contains("CampManager/marketWindow/marketWaterBuyButton: ready", shown);
        Assert.Contains("CampManager/marketWindow/marketMedikitBuyButton: locked", shown);

        // With 500 left, one water brings crates to 0 and the water count to 2, and the next water
        // tap is refused.
        shown = Do("tap marketWaterBuyButton", "tap marketWaterBuyButton", "show");
        Assert.Contains("marketWaterBuyButton is locked", shown);
        Assert.Contains("CampManager/playerCrate: 0", shown);
        Assert.Contains("CampManager/marketWindow/marketWaterNb: 2", shown);
        Assert.Equal(("0", "2", "1", "1"), (Saved("crate"), Saved("marketWater"), Saved("marketBox"), Saved("marketMedikit")));
    }

    [Fact]
    public void Box_OpensARolledPrizeAndTheUnlockWindowThenCloses()
    {
        Boot();
        // Two boxes and 149 toolbox parts, one short of the 150 that the second opening reaches.
        Set(d => { d.marketBox = 2; d.reportToolbox = 149; });
        // Seed 5 fixes the first roll, which the asserts below expect to be the 500 crate prize.
        UnityEngine.Random.InitState(5);
        // Tapping the box window right after opening is refused; it can only be closed once the
        // prize is shown.
        string shown = Do("tap marketOpenBoxButton", "tap boxWindow");
        Assert.Contains("boxWindow is locked", shown);
        Assert.True(Camp.boxWindow.activeSelf && !Camp.marketWindow.activeSelf);

        // After 0.9 s the prize is shown and already credited: 500 crates and one box left.
        shown = Do("wait 0.9", "show");
        Assert.Contains("CampManager/boxWindow/boxNb: 500", shown);
        Assert.Equal((500, 1), (Data.crate, Data.marketBox));
        Do("tap boxWindow");
        Assert.True(!Camp.boxWindow.activeSelf && !Camp.boxNb.activeSelf && Camp.marketWindow.activeSelf);

        // Seed 6 rolls toolbox parts that lift 149 to 150 and unlock Two, so the unlock window
        // opens with its Close button ready.
        UnityEngine.Random.InitState(6);
        shown = Do("tap marketOpenBoxButton", "wait 0.9", "show");
        Assert.Contains("CampManager/reportWindowTwoUnlock/Close: ready", shown);
        Assert.Equal((150, true), (Data.reportToolbox, Data.reportTwoValid));
        // The unlock window is closed first, then the box window; with no boxes left, opening is
        // refused.
        shown = Do("tap reportWindowTwoUnlock/Close", "tap boxWindow", "tap marketOpenBoxButton");
        Assert.False(Camp.reportWindowTwoUnlock.activeSelf);
        Assert.Contains("marketOpenBoxButton is locked", shown);
        Assert.Equal(("0", "150", "true"), (Saved("marketBox"), Saved("reportToolbox"), Saved("reportTwoValid")));
    }

    [Fact]
    public void Upgrades_EachLevelAddsFiveSecondsAStarAndFiveHundredToThePrice()
    {
        Boot();
        // With 2600 crates, backpack level 1 costs 500, level 2 costs 1000 and energy drink level
        // 1 costs 500, leaving 600. The third backpack tap needs 1500 and is refused.
        Set(d => d.crate = 2600);
        string shown = Do("tap marketBackpackUpgradeButton", "tap marketBackpackUpgradeButton", "tap marketBackpackUpgradeButton",
            "tap marketEnergydrinkUpgradeButton", "show");

        Assert.Contains("marketBackpackUpgradeButton is locked", shown);
        Assert.Equal(600, Data.crate);
        // Each level adds 5 s and raises the next price by 500: backpack level 2 runs 20 s with a
        // next price of 1500, and energy drink level 1 runs 15 s with a next price of 1000.
        Assert.Equal((2, 20f, 1500), (Data.marketBackpackLevel, Data.marketBackpackTimer, Data.marketBackpackPrize));
        Assert.Equal((1, 15f, 1000), (Data.marketEnergydrinkLevel, Data.marketEnergydrinkTimer, Data.marketEnergydrinkPrize));
        // The energy drink button locks because 600 is below its new 1000 price, while the ammo
        // box at its starting price stays ready.
        foreach (string line in new[] { "marketBackpackTimer: 20s", "marketBackpackPrize: 1500", "marketEnergydrinkTimer: 15s",
            "marketEnergydrinkPrize: 1000", "marketEnergydrinkUpgradeButton: locked", "marketAmmoboxUpgradeButton: ready" })
            Assert.Contains("/" + line, shown);
        CampManager camp = Camp;
        Assert.True(Lit(camp.marketBackpackStar1) && Lit(camp.marketBackpackStar2) && !Lit(camp.marketBackpackStar3));
        Assert.True(Lit(camp.marketEnergydrinkStar1) && !Lit(camp.marketEnergydrinkStar2));
        Assert.Equal(("2", "15", "600"), (Saved("marketBackpackLevel"), Saved("marketEnergydrinkTimer"), Saved("crate")));
    }

    [Fact]
    public void Settings_MusicAndVolumeAreSavedAndARunPlaysMusicOnlyWhenOn()
    {
        Boot();
        // The music tap switches music off from its starting on state, and the slide sets the
        // volume to 0.25.
        string shown = Do("tap music", "slide volume 0.25", "show");
        Assert.False(Camp.musicValid.activeSelf);
        Assert.Contains("CampManager/volume: 0.25/1", shown);
        Assert.Equal(0.25f, AudioListener.volume);
        Assert.Equal(("false", "0.25"), (Saved("music"), Saved("volume")));
        Launch();
        Assert.False(Game.musicManager.activeSelf);

        // Restart reloads from the same save folder, so the volume comes back as 0.25.
        Restart();
        Assert.Equal(0.25f, AudioListener.volume);
        // Music is back on, yet the music manager stays off through the tutorial and only turns on
        // once the 1.2 s entry leaves the runner ready.
        Do("tap music", "tap LaunchRun", "tap TutorialOff");
        Assert.True(Data.music);
        Assert.False(Game.musicManager.activeSelf);
        Do("wait 1.2");
        Assert.True(Game.musicManager.activeSelf);
    }

    [Fact]
    public void ResetProgress_WritesTheStartingProfileAndTheScreenFollows()
    {
        Boot();
        // The save as a first boot writes it, kept as the reference the reset must reproduce
        // exactly.
        string start = SaveFile;
        Set(d => { d.crate = 4000; d.bestScore = 900; d.contractLevel = 4; d.reportRedValid = true; d.reportCharacterCurrent = "Red"; d.music = false; });
        // The water bought before the reset is wiped, and the medikit tap after it is refused
        // because crates are back to 0.
        string shown = Do("tap marketWaterBuyButton", "tap ResetData", "tap marketMedikitBuyButton", "show");

        Assert.Equal(start, SaveFile);
        Assert.Contains("marketMedikitBuyButton is locked", shown);
        Assert.Equal((0, 0, 1, 0), (Data.crate, Data.bestScore, Data.contractLevel, Data.marketWater));
        Assert.Equal(("Fox", false, true), (Data.reportCharacterCurrent, Data.reportRedValid, Data.music));
        foreach (string line in new[] { "playerCrate: 0", "playerBestScore: 0", "contractRewardLevel: x1", "marketWaterNb: 0", "marketWaterBuyButton: locked" })
            Assert.Contains("/" + line, shown);
        Assert.True(Camp.reportFoxValid.activeSelf && !Camp.reportRedValid.activeSelf && Camp.musicValid.activeSelf);
    }

    [Fact]
    public void RewardedAd_GivesFiveHundredCratesOnceAVisitThenTheFailedWindow()
    {
        Boot();
        // ShowAd closes the request panel and opens the reward panel with its take button ready.
        string shown = Do("tap OpenAdRequestWindowPanel", "tap ShowAd", "show");
        Assert.False(Camp.adRequestWindowPanel.activeSelf);
        Assert.Contains("CampManager/adRewardWindowPanel/TakeAdReward: ready", shown);

        // After the reward is taken, a second ad in the same visit opens the failed panel and pays
        // nothing.
        shown = Do("tap TakeAdReward", "tap OpenAdRequestWindowPanel", "tap ShowAd", "show");
        Assert.Equal(500, Data.crate);
        Assert.Equal("500", Saved("crate"));
        Assert.Contains("CampManager/playerCrate: 500", shown);
        Assert.Contains("CampManager/marketWindow/marketWaterBuyButton: ready", shown);
        Assert.False(Camp.adRewardWindowPanel.activeSelf || Camp.adRequestWindowPanel.activeSelf);
        Assert.True(Camp.adFailedWindowPanel.activeSelf);

        // Closing the failed panel and reopening the request leaves ShowAd ready again, and the
        // crates stay at 500.
        shown = Do("tap adFailedWindowPanel/Close", "tap OpenAdRequestWindowPanel", "show");
        Assert.False(Camp.adFailedWindowPanel.activeSelf);
        Assert.Contains("CampManager/adRequestWindowPanel/AdRequestWindow/ShowAd: ready", shown);
        Assert.Equal(500, Data.crate);
    }
}
