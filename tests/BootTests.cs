/*
 * Drives start-up through the Play helpers. Boot runs the intro into the Camp scene with a
 * starting profile, Restart starts again from what was saved, and Do taps, waits and returns the
 * screen as shown text.
 */
using UnityEngine;
using Xunit;

public class BootTests : Play
{
    [Fact]
    public void Boot_IntroLoadsCampAndKeepsTheStartingProfile()
    {
        string shown = Boot() + Do("show");

        Assert.Contains("scene Camp", shown);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Contains("CampManager/playerBestScore: 0", shown);
        Assert.Contains("CampManager/contractCrate: collect 50 crates in one run", shown);
        Assert.Contains("CampManager/marketWindow/marketWaterBuyButton: locked", shown);
    }

    [Fact]
    public void Boot_ASecondStartLoadsWhatTheFirstSaved()
    {
        Boot();
        // 1500 crates covers the 500-crate water, so after the restart the buy button reads ready
        // instead of locked only if the save was loaded.
        Data.crate = 1500;
        Data.Save();

        string shown = Restart() + Do("show");

        Assert.Contains("CampManager/playerCrate: 1500", shown);
        Assert.Contains("CampManager/marketWindow/marketWaterBuyButton: ready", shown);
    }

    [Fact]
    public void LaunchRun_LoadsRunWithTheTutorialThenTheRunnerMoves()
    {
        Boot();
        string shown = Do("tap LaunchRun", "show");
        Assert.Contains("scene Run", shown);
        Assert.Contains("HudManager/tutorialWindow/TutorialOff: ready", shown);
        // Time stays frozen while the tutorial window is up, so the runner only moves after
        // TutorialOff is tapped.
        Assert.Equal(0, Time.timeScale);

        shown = Do("tap TutorialOff", "wait 2", "tap RightButton", "wait 1", "show Player");

        Vector3 at = Player.transform.position;
        // The runner starts in the lane at x = 2, so one right tap lands it at x = 6.
        Assert.Equal(6, at.x, 3);
        Assert.True(at.z > 20, "moved " + at.z);
        Assert.StartsWith("Player: (6, 0,", shown);
    }
}
