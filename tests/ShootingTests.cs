/*
 * Plays two runs against targets placed ahead of the runner. The first run uses the starting
 * weapon. The second run follows a return to Camp, where the shotgun is picked. Each stage checks
 * deaths, spawned debris, the run score and the kill counters.
 */
using UnityEngine;
using Xunit;

public class ShootingTests : CombatPlay
{
    [Fact]
    public void Shooting_TheGunWoundsOtherWeaponsKillTheFirstTargetAheadInEachLane()
    {
        StartRun();
        ZombiManager near = Zombi("Zombi", 2, Ahead(22), 2), far = Zombi("Zombi", 2, Ahead(25));
        ZombiManager flame = Flame(2, Ahead(28)), explosive = Zombi("ZombiExplosive", 2, Ahead(31));
        BarrierExplosive1 barrel = Barrier("BarrierExplosive1", 2, Ahead(34)).AddComponent<BarrierExplosive1>();
        barrel.life = 2;
        Shoot();
        // One shot leaves both near and far at life 1, with near still alive and playing its
        // Damage animation.
        Assert.True(near.life == 1 && !near.death && near.GetComponent<Animator>().GetBool("Damage") && far.life == 1);
        Shoot(6);
        Assert.True(near.death && far.death && flame.death && flame.barrierFire.activeSelf && !flame.zombiObject1.activeSelf);
        Assert.True(!explosive.gameObject.activeSelf && GameObject.Find("FireBall(Clone)") != null);
        Assert.False(barrel.transform.parent.gameObject.activeSelf);
        // Four 50-point kills give 200, while only three of them count as zombies.
        Assert.Equal(50 + 50 + 50 + 50, Game.playerRunScore);
        Assert.Equal(3, Game.playerRunZombi);
        Do("wait 1.5");
        Assert.True(Runner.GetBool("Fire Death"));

        Assert.Contains("scene Camp", Do("wait 3"));
        Set(d => d.reportWeaponbox = 200);
        // The rifle button stays locked even with 200 weapon boxes, so the shotgun is picked
        // before the run launches.
        Assert.Contains("reportRifleButton is locked", Do("tap reportRifleButton", "tap reportShotgunButton", "tap LaunchRun", "tap TutorialOff", "wait 1.2"));
        SoldierManager soldier = Soldier(2, Ahead(44));
        soldier.life = 3;
        Shoot();
        ZombiManager armoured = Armoured(2, Ahead(25), 2, 2);
        GameObject wood = Barrier("BarrierDodge2", 2, Ahead(28));
        SoldierManager1 melee = Enemy<SoldierManager1>("Soldier2", 6, Ahead(25));
        GameObject car = Place("Car", 6, Ahead(30), 9);
        car.AddComponent<AudioSource>();
        Shoot(2);
        // One RightButton tap moves the runner from x 2 to x 6, where the melee soldier and the
        // car stand.
        Do("tap RightButton", "wait 0.25");
        Shoot(2);
        Assert.True(soldier.death && armoured.death && armoured.lostBucket && melee.death);
        // Hits leave the wood barrier and the car in place but spawn Wood and Glass debris.
        Assert.True(wood.activeInHierarchy && car.activeSelf && GameObject.Find("Wood(Clone)") != null && GameObject.Find("Glass(Clone)") != null);
        Assert.Equal(75 + 50 + 75, Game.playerRunScore);
        Assert.Equal(2, Game.playerRunSoldier);
    }
}
