using UnityEngine;
using Xunit;

public class SteeringTests : Play
{
    [Fact]
    public void Job15_Steering_SwipesTurnJumpAndSlideOnceTheRunnerIsReady()
    {
        Boot();
        Do("tap LaunchRun", "swipe left", "tap TutorialOff", "swipe left");
        Assert.Equal(3, Player.playerPos);

        Do("wait 1.2", "swipe left", "wait 0.3");
        Assert.Equal(2, Player.playerPos);
        Assert.Equal(-2, Player.transform.position.x, 3);

        Do("swipe up");
        Assert.True(Player.player.GetComponent<Animator>().GetBool("Jump"));
        Do("wait 0.6", "swipe down");
        Assert.True(Player.slide);
    }
}
