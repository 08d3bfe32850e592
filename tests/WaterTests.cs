/*
 * Buys two waters, uses one, and checks the half-speed slow motion, its 15 second bar, the button
 * lock and its recovery. It then checks that a crash ending the run resets the time scale for the
 * next run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WaterTests : Play
{
    [Fact]
    public void Water_HalfSpeedFor15SecondsThenUsableAgain()
    {
        Boot();
        Set(d => d.crate = 1000);
        Do("tap marketWaterBuyButton", "tap marketWaterBuyButton", "tap LaunchRun", "tap TutorialMessage", "tap TutorialOff", "wait 1.2", "tap waterButton");

        Assert.Equal(0.5f, Time.timeScale);
        Slider bar = Host.Active<Slider>("waterBar");
        Assert.Equal(15, bar.maxValue);
        Assert.True(bar.value > 14.9f);
        Assert.Equal(1, Data.marketWater);
        Assert.False(Host.Active<Button>("waterButton").interactable);

        // At time scale 0.5, 15 seconds take 30 of waiting, so 29.8 falls just before the end and
        // 30.2 just after.
        Do("wait 29.8");
        Assert.Equal(0.5f, Time.timeScale);
        Do("wait 0.4");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Host.Active<Button>("waterButton").interactable);

        Do("tap waterButton", "pause", "tap continueButton");
        Assert.Equal(0.5f, Time.timeScale);
        Place("Car", 2, Player.transform.position.z + 2);
        Assert.Contains("scene Camp", Do("wait 5"));
        Do("tap LaunchRun", "wait 1.2");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Player.readyToStart);
    }
}
