/*
 * Follows a run from launch: the chosen character and weapon, the tutorial gate, movement and road
 * placement, obstacle spawning, pause and the scenery scripts. RoadsShown and Spawned scan the
 * engine's whole hierarchy, so the asserts see every active road piece and every clone at the
 * scene root, whatever created it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunTests : Play
{
    /// <summary>
    /// Z positions of the active road pieces in ascending order, so that results compare as arrays.
    /// </summary>
    static float[] RoadsShown() =>
        Engine.Hierarchy().Where(o => o.name.StartsWith("road_") && o.activeSelf).Select(o => o.transform.position.z).OrderBy(z => z).ToArray();

    /// <summary>
    /// Root level objects named as clones, which is how spawned rows and bonuses appear.
    /// </summary>
    static GameObject[] Spawned() =>
        Engine.Hierarchy().Where(o => o.transform.parent == null && o.name.EndsWith("(Clone)")).ToArray();

    [Theory]
    [InlineData("Two", "Smg", true)]
    [InlineData("Red", "Rifle", false)]
    public void RunStart_ChosenCharacterAndWeaponThenTheEntryMakesItReady(string character, string weapon, bool music)
    {
        Boot();
        // Enough parts for any character and weapon, 500 crates for one water, and music set on or
        // off for each case.
        Set(d => { d.crate = 500; d.reportToolbox = d.reportWeaponbox = 300; d.music = music; });
        Do("tap report" + character + "Button", "tap report" + weapon + "Button", "tap marketWaterBuyButton", "tap LaunchRun");

        // LaunchRun alone, before the tutorial closes, already shows the pick, name and face, with
        // the first road at 27.95 and time frozen.
        Assert.True(Player.player.activeSelf && Player.player.name == character);
        Assert.False(Player.transform.Find("Fox").gameObject.activeSelf);
        Assert.True(Player.weapon.activeInHierarchy && Player.weapon.name == weapon);
        Assert.Equal(character, Host.Active<Text>("playerName").text);
        Assert.Same(Resources.Load<Sprite>("UI/" + character), Find<HudManager>("HudManager").playerFace.sprite);
        Assert.Equal(new[] { 27.95f }, RoadsShown());
        Assert.NotNull(Host.Active<Button>("TutorialOff"));
        Assert.Equal(0, Time.timeScale);
        // Water cannot be used while the tutorial holds the run.
        Assert.Contains("waterButton is locked", Do("tap waterButton"));

        // One second after TutorialOff the runner is ready, music follows the saved setting, and
        // the footsteps and water button come on.
        Do("tap TutorialOff", "wait 1");
        Assert.True(Player.readyToStart);
        Assert.Equal(music, Game.musicManager.activeSelf);
        Assert.True(Player.footStep.activeSelf);
        Assert.True(Host.Active<Button>("waterButton").interactable);
    }

    [Fact]
    public void RunningAndRoads_MovesAtPlayerSpeedAndPlacesEachNextRoad()
    {
        StartRun();
        float z = Player.transform.position.z;
        // One second at the starting speed of 13 moves the runner 13 units; the next road piece is
        // not placed yet.
        Do("wait 1");
        Assert.Equal(z + 13, Player.transform.position.z, 1);
        Assert.Equal(new[] { 27.95f }, RoadsShown());

        Do("wait 1");
        // By two seconds the next piece stands 111.8 past the first, and the starting piece is
        // gone.
        Assert.Equal(new[] { 27.95f, 139.75f }, RoadsShown());
        Assert.Null(Host.Active<Transform>("RoadStart"));

        // Doubling the speed doubles the distance; 3.5 s later the first piece is dropped and a
        // third stands another 111.8 ahead.
        Game.playerSpeed = 26;
        z = Player.transform.position.z;
        Do("wait 1");
        Assert.Equal(z + 26, Player.transform.position.z, 1);
        Do("wait 3.5");
        Assert.Equal(new[] { 139.75f, 251.55f }, RoadsShown());
    }

    [Fact]
    public void Spawning_APauseThenRowsEvery50UnitsForTenSeconds()
    {
        StartRun();
        ObstacleManager om = Find<ObstacleManager>("ObstacleManager");
        // 5.3 s after the runner is ready, nothing has spawned yet.
        Do("wait 5.3");
        Assert.Empty(Spawned());
        Assert.False(om.isSpawning);

        // Seed 2 fixes which layout and bonus the first spawn uses.
        UnityEngine.Random.InitState(2);
        Do("wait 0.5");
        Assert.True(om.isSpawning);
        GameObject[] first = Spawned();
        // The row is the only z holding at least four objects, one per lane. A crate line sits 20
        // ahead of it, and a backpack at x -2, height 1, sits 25 to 25.3 lower in z.
        float row = first.GroupBy(o => o.transform.position.z).Single(g => g.Count() >= 4).Key;
        Assert.Equal(new[] { -6f, -2f, 2f, 6f }, first.Where(o => o.transform.position.z == row).Select(o => o.transform.position.x).OrderBy(x => x));
        Assert.Contains(first, o => o.name.StartsWith("CrateLine_") && o.transform.position.z == row + 20);
        Vector3 bonus = first.Single(o => o.name == "BackPack(Clone)").transform.position;
        Assert.Equal((-2f, 1f), (bonus.x, bonus.y));
        Assert.InRange(bonus.z, row - 25.3f, row - 25);

        Do("wait 4");
        // About four seconds later a second row exists 50 further on.
        Assert.Contains(Spawned(), o => o.transform.position.z >= row + 50 && o.transform.position.z < row + 50.3f);
        int phase = om.spawnPhase;
        // Within ten seconds spawning stops, and the phase changes to a different value from 1 to
        // 4.
        Do("wait 6");
        Assert.False(om.isSpawning);
        Assert.NotEqual(phase, om.spawnPhase);
        Assert.InRange(om.spawnPhase, 1, 4);
    }

    [Fact]
    public void TutorialAndPause_DontShowAgainIsSavedAndPauseWaitsForContinue()
    {
        Boot();
        // Three taps on the tutorial message reach its don't show again choice, and the flag is
        // saved at once.
        Do("slide volume 0.3", "tap LaunchRun", "tap TutorialMessage", "tap TutorialMessage", "tap TutorialMessage");
        Assert.True(Data.tutorial);
        Assert.NotNull(Host.Active<Transform>("tutorialShowValid"));
        Assert.Contains("\"tutorial\":true", SaveFile);

        // Pausing and continuing while the tutorial is open keeps time frozen, and the 0.3 volume
        // is left as it is.
        Do("pause", "tap TutorialOff", "tap continueButton");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0.3f, AudioListener.volume);
        // Pausing the run freezes time, mutes audio and stops movement. Continuing restores both,
        // and the runner covers more than 12 units in the next second.
        Do("tap TutorialOff", "wait 1.2", "pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        float z = Player.transform.position.z;
        Do("wait 1");
        Assert.Equal(z, Player.transform.position.z);
        Do("tap continueButton", "wait 1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0.3f, AudioListener.volume);
        Assert.True(Player.transform.position.z > z + 12);

        // A car 2 ahead ends the run with no medikit, and the next launch skips the tutorial
        // because it was saved as off.
        Place("Car", 2, Player.transform.position.z + 2);
        string shown = Do("wait 2.5", "tap LaunchRun");
        Assert.Contains("scene Camp", shown);
        Assert.EndsWith("scene Run" + System.Environment.NewLine, shown);
        Assert.Null(Host.Active<Button>("TutorialOff"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Scenery_GlowPropellerHelicopterAndCleanersAtWork()
    {
        StartRun();
        GameObject glow = Scenes.Make("Glow");
        Renderer glowRenderer = glow.AddComponent<Renderer>();
        // BonusFx scrolls the texture's y offset in step with Time.time.
        glow.AddComponent<BonusFx>();
        GameObject dust = Scenes.Make("Dust");
        // With a time of 2, the dust is still active at 1.9 s and is gone by 2.1 s.
        dust.AddComponent<Destroy>().time = 2;
        Transform helicopter = Find<Transform>("Helicopter");
        Vector3 from = helicopter.position;
        Transform propeller = Find<Transform>("Propeller");
        float angle = propeller.localRotation.eulerAngles.z;
        float z = Player.transform.position.z;
        GameObject car = Place("Car", -6, z + 5);
        // The barrier is a bare parent, and its child BarrierDodge1 carries the collider.
        GameObject barrier = Scenes.Make("Barrier", null, true, null, 0, new Vector3(6, 0, z + 5));
        Place("BarrierDodge1", 6, z + 5, 0, barrier);
        GameObject sign = Place("Sign", -2, z + 5);

        Do("wait 1.9");
        Assert.Equal(Time.time, glowRenderer.material.GetTextureOffset("_MainTex").y, 2);
        Assert.True(dust.activeSelf);
        Assert.Equal(from.x, helicopter.position.x);
        // The helicopter keeps its x and follows along z at 13 units a second.
        Assert.Equal(from.z + 13 * 1.9f, helicopter.position.z, 2);
        // The propeller turns 1000 degrees a second, 1900 over 1.9 s, compared modulo 360.
        Assert.Equal((angle + 1900) % 360, propeller.localRotation.eulerAngles.z, 0);
        // The car and the barrier, both placed 5 ahead, are inactive after 1.9 s, while the sign
        // placed beside them stays active.
        Assert.False(car.activeSelf);
        Assert.False(barrier.activeSelf);
        Assert.True(sign.activeSelf);
        Do("wait 0.2");
        Assert.False(dust.activeSelf);
    }
}
