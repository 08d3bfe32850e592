/*
 * Crashes the runner into each kind of obstacle and enemy placed in its lane. Each crash checks
 * the death animation bool it sets and whether the obstacle is removed. With the energy drink on,
 * the same obstacles are smashed for score instead.
 */
using UnityEngine;
using Xunit;

public class CollisionTests : CombatPlay
{
    [Fact]
    public void Collisions_EachObstacleKillsInItsWayAndTheEnergyDrinkSmashesThemForScore()
    {
        StartRun();
        Game.EnergyDrinkOn();
        Place("Car", 2, Ahead(4), 9);
        GameObject barrier = Barrier("BarrierDodge1", 2, Ahead(9));
        ZombiManager zombi = Zombi("Zombi", 2, Ahead(14));
        Do("wait 1.5");
        Assert.False(Player.death || barrier.activeInHierarchy || zombi.gameObject.activeSelf);
        // Car 50, barrier 50 and zombie 75.
        Assert.Equal(50 + 50 + 75, Game.playerRunScore);
        Assert.Equal(1, Game.playerRunZombi);
        Game.EnergyDrinkOff();

        // Each row gives the tag, the Animator bool the death must set, and whether the crash
        // deactivates the obstacle.
        var kills = new (string tag, string death, bool blowsUp)[]
        {
            ("Car", "Block Death", false), ("BarrierDodge2", "Block Death", false), ("BarrierExplosive3", "Fire Death", true),
            ("BarrierFire", "Fire Death", false), ("FireBall", "Fire Death", false), ("Zombi", "Zombi Death", false),
            ("ZombiExplosive", "Fire Death", true), ("Soldier", "Block Death", false), ("Soldier2", "Shot Death", false),
            ("SoldierBullet", "Shot Death", true),
        };
        foreach (var (tag, death, blowsUp) in kills)
        {
            GameObject thing = tag.StartsWith("Barrier") ? Barrier(tag, 2, Ahead(3)) : tag.StartsWith("Zombi") ? Zombi(tag, 2, Ahead(3)).gameObject : Place(tag, 2, Ahead(3), 9);
            Do("wait 0.5");
            Assert.True(Player.death && Runner.GetBool(death), tag);
            Assert.Equal(blowsUp, !thing.activeInHierarchy);
            // Only a plain zombie holds the runner.
            Assert.Equal(tag == "Zombi", thing.GetComponent<ZombiManager>()?.hold == true);
            Relaunch();
        }

        // Once the car has killed the runner, a zombie that walks into it neither holds it nor
        // switches the death to Zombi Death.
        Place("Car", 2, Ahead(3), 9);
        Do("wait 0.5");
        ZombiManager late = Zombi("Zombi", 2, Ahead(2));
        late.move = true;
        late.speed = 3;
        Do("wait 1");
        Assert.False(late.hold || Runner.GetBool("Zombi Death"));
    }
}
