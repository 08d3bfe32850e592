/*
 * Checks one run rule per test: how long the revive window lasts, when difficulty steps up, the
 * lane limits, and how contract and report goals advance. Objects are placed just ahead of the
 * runner, and the waits are timed to the speed of 13 units a second.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunRuleTests : Play
{
    [Fact]
    public void Rule_ReviveWindow_StaysOpenFor5Point5SecondsThenTheRunEndsKeepingTheMedikit()
    {
        Boot();
        // A medikit is owned, so a death opens the revive window instead of ending the run at
        // once.
        Data.marketMedikit = 1;
        Launch();
        // The crate at z + 3 is reached before the car at z + 4.5, so the run ends having banked
        // one crate.
        Place("Crate2", 2, Player.transform.position.z + 3);
        Place("Car", 2, Player.transform.position.z + 4.5f);
        Do("wait 0.3");
        Assert.True(Player.death);

        // 5.5 s after death the button still works with the timer at 0; by 5.9 s it is gone and
        // the fade has started.
        Do("wait 5.2");
        Assert.True(Host.Active<Button>("reviveButton").interactable);
        Assert.Equal("0", Host.Active<Text>("reviveTimer").text);
        Do("wait 0.4");
        Assert.Null(Host.Active<Button>("reviveButton"));
        Assert.True(Find<Animator>("Fade").GetBool("FadeOff"));
        Assert.Contains("scene Camp", Do("wait 2"));
        // The medikit is kept because revive was never tapped.
        Assert.Equal((1, 50, 5, false), (Data.marketMedikit, Data.bestScore, Data.crate, Data.revive));
    }

    [Fact]
    public void Rule_DifficultySteps_Over1500PointsUpTo4WhileSpeedKeepsRising()
    {
        StartRun();
        Game.playerRunDifficulty = 3;
        // The first crate brings the counter to exactly 1500, which keeps level 3 and speed 13.
        // The second passes 1500, moving to level 4 at 14.25 and resetting the counter to 0.
        Game.playerRunScoreDifficulty = 1480;
        float z = Player.transform.position.z;
        Place("Crate1", 2, z + 3);
        Place("Crate2", 2, z + 6);
        Do("wait 0.2");
        Assert.Equal((3, 13f, 1500), (Game.playerRunDifficulty, Game.playerSpeed, Game.playerRunScoreDifficulty));
        Do("wait 0.3");
        Assert.Equal((4, 14.25f, 0), (Game.playerRunDifficulty, Game.playerSpeed, Game.playerRunScoreDifficulty));

        // Level 4 is the top, yet passing 1500 again still adds 1.25 to speed (15.5) and resets
        // the counter.
        Game.playerRunScoreDifficulty = 1490;
        Place("Crate1", 2, Player.transform.position.z + 3);
        Do("wait 0.3");
        Assert.Equal((4, 15.5f, 0), (Game.playerRunDifficulty, Game.playerSpeed, Game.playerRunScoreDifficulty));
        z = Player.transform.position.z;
        Do("wait 1");
        Assert.Equal(z + 15.5f, Player.transform.position.z, 1);
    }

    [Fact]
    public void Rule_LaneEdges_TapsOnEveryFrameNeverLeaveTheFourLanes()
    {
        StartRun();
        // Forty right taps, one per host command and frame, stop at lane 4 (x 6), and eighty left
        // taps stop at lane 1 (x -6); lanes are 4 units apart.
        for (int i = 0; i < 40; i++) Do("tap RightButton");
        Assert.Equal((4, 6f), (Player.playerPos, Player.transform.position.x));
        for (int i = 0; i < 80; i++) Do("tap LeftButton");
        Assert.Equal((1, -6f), (Player.playerPos, Player.transform.position.x));
        // A swipe past the edge is ignored, while a swipe inward moves exactly one lane.
        Do("swipe left", "wait 0.3");
        Assert.Equal((1, -6f), (Player.playerPos, Player.transform.position.x));
        Do("swipe right", "wait 0.3");
        Assert.Equal((2, -2f), (Player.playerPos, Player.transform.position.x));
    }

    [Fact]
    public void Rule_ContractAndReportGoals_ReportGoalDoublesFromZeroAndAContractPartFiresOnce()
    {
        StartRun();
        // The report count is 4 short of its 500 goal, and the contract crate target is 5.
        Data.reportCrate = 496;
        Data.contractCrate = 5;
        float z = Player.transform.position.z;
        Place("BackPack", 2, z + 3);
        Place("Crate2", 2, z + 5);
        Place("Crate2", 2, z + 60);
        Place("Crate2", 2, z + 75);

        // Under the backpack this crate adds 10 to the run, completing the contract part, and
        // pushes the report count past 500. The count restarts at 0 without the excess, the goal
        // doubles to 1000 and one reward is queued.
        Do("wait 0.4");
        Assert.True(Data.contractCrateValid);
        Assert.Equal((10, 0, 1000, 1), (Game.playerRunCrate, Data.reportCrate, Data.reportCrateGoal, Data.reportCrateReward));
        Assert.Equal("Report Reward", Host.Active<Text>("notificationText").text);

        // The next crate adds 10 to the run but only 5 to the report count, and the notification
        // has cleared by then.
        Do("wait 4.4");
        Assert.Equal((20, 5), (Game.playerRunCrate, Data.reportCrate));
        Assert.Null(Host.Active<Text>("notificationText"));

        // 995 plus the crate at z + 75 reaches 1000: the count resets, the goal becomes 2000 and a
        // second reward is pending.
        Data.reportCrate = 995;
        Do("wait 1");
        Assert.Equal((0, 2000, 2), (Data.reportCrate, Data.reportCrateGoal, Data.reportCrateReward));
        Assert.Equal("Report Reward", Host.Active<Text>("notificationText").text);
    }
}
