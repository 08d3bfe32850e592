/*
 * Follows one boss fight from spawn to kill. Difficulty and a seed force the boss to spawn, it
 * keeps pace with the runner, and its explosive ends inactive in the runner's lane. It then takes
 * ten hits, after which spawning pauses and resumes.
 */
using UnityEngine;
using Xunit;

public class BossTests : CombatPlay
{
    [Fact]
    public void Boss_SpawnsAtDifficulty4StartsOnContactAttacksAndDiesFor500()
    {
        StartRun();
        ObstacleManager obstacles = Find<ObstacleManager>("ObstacleManager");
        Do("wait 6");
        Assert.True(obstacles.isSpawning);
        // Difficulty 4 with seed 77 makes SpawnPause bring the boss, in lane 1 at x = -2.
        Game.playerRunDifficulty = 4;
        UnityEngine.Random.InitState(77);
        obstacles.SpawnPause();
        CarBoss boss = Find<CarBoss>("CarBoss(Clone)");
        Assert.True(obstacles.isBoss && boss.Carposition == 1);
        Assert.Equal(-2, boss.transform.position.x, 3);

        Do("wait 14.6");
        Assert.True(boss.startBoss && !boss.startBossObject.activeSelf);
        float gap = boss.transform.position.z - Player.transform.position.z;
        Do("wait 0.5");
        GameObject explosive = boss.currentExplosive;
        Do("wait 1.5");
        // Two seconds later the gap to the runner is unchanged, so the boss runs at the runner's
        // speed.
        Assert.Equal(gap, boss.transform.position.z - Player.transform.position.z, 1);
        Assert.False(explosive.activeSelf);
        Assert.Equal(2, explosive.transform.position.x, 2);
        Assert.Null(GameObject.Find("Bullet(Clone)"));

        Game.EnergyDrinkOn();
        Do("tap LeftButton", "wait 0.3");
        Assert.NotNull(GameObject.Find("Bullet(Clone)"));
        // Five hits spend the armour and swerve the boss to x = 2, and the runner follows right
        // for the five that take its life.
        Shoot(5);
        Do("wait 0.3");
        Assert.Equal(2, boss.transform.position.x, 2);
        Do("tap RightButton", "wait 0.3");
        Shoot(5);
        Assert.False(boss.gameObject.activeSelf || obstacles.isBoss || obstacles.isSpawning);
        Assert.Equal(500, Game.playerRunScore);
        Assert.False(Player.death);
        Do("wait 5");
        Assert.False(obstacles.isSpawning);
        Do("wait 1");
        Assert.True(obstacles.isSpawning);
    }
}
