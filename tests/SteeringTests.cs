/*
 * Drives the runner with swipes and HUD buttons. The checks cover input being ignored until the
 * runner is ready, lanes clamping at x -6 and 6, and slide waiting until a jump has landed. They
 * also cover a lane change blocked by a car sending the runner back without a death.
 */
using UnityEngine;
using Xunit;

public class SteeringTests : Play
{
    [Fact]
    public void Steering_SwipesTurnJumpAndSlideOnceTheRunnerIsReady()
    {
        Boot();
        // Swipes made before TutorialOff and the 1.2 second wait leave the runner in lane 3.
        Do("tap LaunchRun", "swipe left", "tap TutorialOff", "swipe left");
        Assert.Equal(3, Player.playerPos);

        Do("wait 1.2", "swipe left", "wait 0.3");
        Assert.Equal(2, Player.playerPos);
        Assert.Equal(-2, Player.transform.position.x, 3);
        // A short drag must not count as a swipe, so the lane stays at 2.
        host.Drag(new Vector2(2, 1));
        Do("wait 0.3");
        Assert.Equal(2, Player.playerPos);

        Do("swipe up");
        Assert.True(Player.player.GetComponent<Animator>().GetBool("Jump"));
        Do("wait 0.6", "swipe down");
        Assert.True(Player.slide);
    }

    [Fact]
    public void Steering_HudButtonsStopAtTheEdgesAndACarBumpSendsTheRunnerBack()
    {
        StartRun();
        Do("tap RightButton", "wait 0.3", "tap RightButton", "wait 0.3");
        Assert.Equal(4, Player.playerPos);
        Assert.Equal(6, Player.transform.position.x, 3);
        Do("tap LeftButton", "wait 0.3", "tap LeftButton", "wait 0.3", "tap LeftButton", "wait 0.3", "tap LeftButton", "wait 0.3");
        Assert.Equal(1, Player.playerPos);
        Assert.Equal(-6, Player.transform.position.x, 3);

        // Slide is refused while the jump is still running.
        Do("tap JumpButton", "tap SlideButton");
        Assert.True(Player.player.GetComponent<Animator>().GetBool("Jump"));
        Assert.False(Player.slide);
        Do("wait 0.6", "tap SlideButton");
        Assert.True(Player.slide);

        Do("wait 0.6");
        // The car sits in the target lane at x -2, so moving right is blocked and the runner ends
        // back at x -6.
        Place("Car", -2, Player.transform.position.z + 2).GetComponent<BoxCollider>().size = new Vector3(1.5f, 2, 4);
        Do("tap RightButton", "wait 0.5");
        Assert.Equal(1, Player.playerPos);
        Assert.Equal(-6, Player.transform.position.x, 3);

        Place("Car", -2, Player.transform.position.z + 3);
        Do("tap RightButton", "wait 0.5");
        Assert.Equal(1, Player.playerPos);
        Assert.Equal(-6, Player.transform.position.x, 3);
        Assert.False(Player.death);
    }
}
