/*
 * Checks the damage rules. Armour is spent before life for armoured zombies and the boss, and the
 * energy drink passes fire barriers and clears fireballs and bullets without score. The ammo box
 * kills shootable targets in one shot but only breaks a car's glass, until it runs out.
 */
using UnityEngine;
using Xunit;

public class CombatRuleTests : CombatPlay
{
    [Fact]
    public void Armour_IsSpentBeforeLife_TheBucketFliesAndTheBossLosesArmourOnceAndSwervesOnTheFifthHit()
    {
        StartRun();
        // Two armour and two life, so the four shots below go one per point.
        ZombiManager zombi = Armoured(2, Ahead(30), 2, 2);
        Shoot();
        Assert.True(zombi.armor == 1 && zombi.life == 2 && zombi.bucket.transform.parent == zombi.transform);
        Shoot();
        // The second hit empties the armour: the bucket is unparented and given an upward force.
        Assert.True(zombi.armor == 0 && zombi.life == 2 && zombi.lostBucket && zombi.bucket.transform.parent == null);
        Assert.True(zombi.bucket.GetComponent<Rigidbody>().force.y > 0);
        Shoot(2);
        Assert.True(zombi.death);
        Assert.Equal(50, Game.playerRunScore);

        Game.EnergyDrinkOn();
        GameObject car = Object.Instantiate(Resources.Load<GameObject>("Game/Obstacle/Boss/CarBoss"), new Vector3(2, 0, Ahead(16)), Quaternion.identity);
        CarBoss boss = car.GetComponent<CarBoss>();
        boss.Carposition = 2;
        Do("wait 0.5");
        Assert.True(boss.startBoss);
        Shoot(4);
        // Four shots leave one armour, so the boss starts with five.
        Assert.True(boss.armor == 1 && boss.life == 5 && !boss.lostArmor && boss.armorObject.GetComponent<Renderer>().enabled);
        Shoot();
        Assert.True(boss.armor == 0 && boss.life == 5 && boss.lostArmor && !boss.armorObject.GetComponent<Renderer>().enabled);
        Do("wait 0.3");
        // Losing the armour swerves the boss from x = 2 to x = -2, lane 1; the runner follows left
        // before the next shots.
        Assert.Equal(-2, car.transform.position.x, 2);
        Assert.Equal(1, boss.Carposition);
        Do("tap LeftButton", "wait 0.3");
        Shoot(2);
        // Life goes from 5 to 3, and shotCount counts the two hits.
        Assert.True(boss.armor == 0 && boss.life == 3 && boss.shotCount == 2);
    }

    [Fact]
    public void EnergyDrink_PassesFireBarriersUntouchedAndSmashesFireballsAndBulletsWithoutScore()
    {
        StartRun();
        Game.EnergyDrinkOn();
        GameObject fire = Barrier("BarrierFire", 2, Ahead(3));
        Do("wait 0.5");
        Assert.True(fire.activeInHierarchy && Player.transform.position.z > fire.transform.position.z);
        GameObject fireBall = Place("FireBall", 2, Ahead(4)), bullet = Place("SoldierBullet", 2, Ahead(8));
        Place("Car", 2, Ahead(12), 9);
        Do("wait 1.2");
        Assert.False(Player.death);
        Assert.False(fireBall.activeSelf || bullet.activeSelf);
        // Only the car scores its 50; the fireball and the bullet vanish for nothing.
        Assert.Equal(50, Game.playerRunScore);

        // 10.1 s after it was switched on, the drink has worn off and a fire barrier kills again.
        Do("wait 8.4");
        Assert.False(Game.energyDrinkOn);
        Barrier("BarrierFire", 2, Ahead(3));
        Do("wait 0.5");
        Assert.True(Player.death && Runner.GetBool("Fire Death"));
    }

    [Fact]
    public void AmmoBox_BlowsTargetsUpInOneShotForScoreButNotCarsAndTheGunWoundsAgainOnceItRunsOut()
    {
        StartRun();
        Game.AmmoBoxOn();
        ZombiManager zombi = Zombi("Zombi", 2, Ahead(20), 5);
        SoldierManager1 soldier = Enemy<SoldierManager1>("Soldier2", 2, Ahead(23));
        soldier.life = 5;
        GameObject wood = Barrier("BarrierDodge2", 2, Ahead(26));
        BarrierExplosive2 barrel = Barrier("BarrierExplosive2", 2, Ahead(29)).AddComponent<BarrierExplosive2>();
        barrel.life = 5;
        Shoot(4);
        Assert.False(zombi.gameObject.activeSelf || soldier.gameObject.activeSelf);
        Assert.False(wood.transform.parent.gameObject.activeSelf || barrel.transform.parent.gameObject.activeSelf);
        // Zombie 75, soldier 100, wood 50 and barrel 50 make 275, with one shot each although
        // every target has five life.
        Assert.Equal(75 + 100 + 50 + 50, Game.playerRunScore);
        Assert.True(Game.playerRunZombi == 1 && Game.playerRunSoldier == 1);

        GameObject car = Place("Car", 2, Ahead(25), 9);
        car.AddComponent<AudioSource>();
        Shoot();
        // The car stays and only its glass breaks, so the score holds at 275.
        Assert.True(car.activeSelf && GameObject.Find("Glass(Clone)") != null);
        Assert.Equal(275, Game.playerRunScore);
        Do("tap RightButton", "wait 9.5");
        Assert.False(Game.ammoBoxOn);
        ZombiManager after = Zombi("Zombi", 6, Ahead(20), 2);
        Shoot();
        // Back on the normal gun, a two-life zombie loses one life per shot.
        Assert.True(after.life == 1 && !after.death && after.gameObject.activeSelf);
    }
}
