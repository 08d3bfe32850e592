/*
 * Checks how a run ends. With a medikit, the death offers a revive that reloads the run as it
 * stood; without one, the run returns to the camp and only a better score replaces the best.
 * Contract and report progress is notified and saved during the run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndTests : Play
{
    /// <summary>
    /// Places the pickups 2 apart from 3 ahead in lane x = 2, then a car 2 past the last one; two
    /// pickups land at z + 3 and z + 5, with the car at z + 8.
    /// </summary>
    void CrashAhead(params string[] pickups)
    {
        float z = Player.transform.position.z;
        for (int i = 0; i < pickups.Length; i++) Place(pickups[i], 2, z + 3 + 2 * i);
        Place("Car", 2, z + 4 + 2 * pickups.Length);
    }

    [Fact]
    public void ReviveOrEnd_AMedikitReloadsTheRunFromItsSnapshotThenTheRunEnds()
    {
        Boot();
        Set(d => d.crate = 2000);
        // The 2000 crates buy the medikit, leaving 0.
        Do("tap marketMedikitBuyButton", "tap LaunchRun", "tap TutorialOff", "wait 1.2");
        Game.playerRunScoreDifficulty = 1490;
        CrashAhead("Crate2", "Crate1");
        Do("wait 1");
        Assert.True(Player.death);
        Assert.Equal("5", Host.Active<Text>("reviveTimer").text);

        string shown = Do("tap reviveButton", "tap TutorialOff", "wait 1.2");
        Assert.Contains("scene Run", shown);
        Assert.Equal(0, Data.marketMedikit);
        // Crate2 gives 50 score and 5 crates, so Crate1 gives the other 20 and 2.
        Assert.Equal((70, 7, 14.25f, 1), (Game.playerRunScore, Game.playerRunCrate, Game.playerSpeed, Game.playerRunDifficulty));
        Assert.Equal("70", Host.Active<Text>("playerScoreText").text);
        Assert.False(Player.death);

        CrashAhead("Crate2");
        Do("wait 1");
        // The medikit is spent, so the second death offers no revive.
        Assert.Null(Host.Active<Button>("reviveButton"));
        Assert.True(Find<Animator>("Fade").GetBool("FadeOff"));
        Assert.Contains("scene Camp", Do("wait 2"));
        // 0 + 7 + 5 = 12 crates and 70 + 50 = 120 best score.
        Assert.Equal((120, 12), (Data.bestScore, Data.crate));
        Assert.False(Data.revive);
        Assert.Contains("\"bestScore\":120,\"crate\":12,\"revive\":false", SaveFile);
    }

    [Fact]
    public void ReviveOrEnd_WithoutAMedikitTheRunEndsAndOnlyABetterScoreIsKept()
    {
        Boot();
        Data.bestScore = 60;
        Launch();
        CrashAhead("Crate2", "Crate2");
        Do("wait 1");
        Assert.Null(Host.Active<Button>("reviveButton"));
        Assert.Contains("scene Camp", Do("wait 2"));
        // Two Crate2 give 100, which beats 60; the next run's Crate1 adds 2 crates, but its 20
        // keeps the best at 100.
        Assert.Equal((100, 10), (Data.bestScore, Data.crate));
        Assert.Contains("CampManager/playerBestScore: 100", Do("show"));

        Launch();
        CrashAhead("Crate1");
        Do("wait 3");
        Assert.Equal((100, 12), (Data.bestScore, Data.crate));
        Assert.Contains("\"bestScore\":100,\"crate\":12", SaveFile);
    }

    [Fact]
    public void ContractsAndReports_NotifiesEachPartAndTheContractIsDoneWithAllThree()
    {
        Boot();
        Data.contractCrate = 10;
        Data.contractZombi = 2;
        Data.contractSoldier = 1;
        Data.reportZombi = 249;
        Launch();
        float z = Player.transform.position.z;
        Place("EnergyDrink", 2, z + 3);
        Place("Zombi", 2, z + 5);
        Place("Zombi", 2, z + 9);
        Place("Soldier", 2, z + 22);
        Place("Crate2", 2, z + 33);
        Place("Crate2", 2, z + 35);

        Do("wait 0.45");
        Assert.Equal("Report Reward", Host.Active<Text>("notificationText").text);
        // The first kill takes reportZombi past 249 into one reward, resetting the count to 0 with
        // a goal of 500.
        Assert.Equal((1, 0, 500), (Data.reportZombiReward, Data.reportZombi, Data.reportZombiGoal));
        Do("wait 0.35");
        Assert.Equal("kill 2 zombies in one run", Host.Active<Text>("notificationText").text);
        Do("wait 1");
        Assert.Equal("kill 1 soldiers in one run", Host.Active<Text>("notificationText").text);
        Assert.True(Data.contractZombiValid && Data.contractSoldierValid);
        Assert.False(Data.contractValid);

        Do("wait 1");
        Assert.Equal("collect 10 crates in one run", Host.Active<Text>("notificationText").text);
        // The contract counts as done only once crates, zombies and soldiers are all met.
        Assert.True(Data.contractCrateValid && Data.contractValid);
        Assert.Contains("\"contractValid\":true", SaveFile);
        Do("wait 3.6");
        Assert.Null(Host.Active<Text>("notificationText"));
    }
}
