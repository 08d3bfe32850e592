/*
 * Checks enemy behaviour during a run. Zombies, soldiers, cars and fireballs move toward the
 * runner at their speeds, a killed zombie lingers for its destroy timer, and a close zombie holds
 * the runner. A melee soldier attacks and kills, a gunner fires bullets, and both stop once the
 * runner changes lane.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : CombatPlay
{
    [Fact]
    public void EnemiesAct_ZombiesWalkHoldAndVanishSoldiersAdvanceShootAndSlashShotsFly()
    {
        StartRun();
        ZombiManager walker = Zombi("Zombi", 2, Ahead(30));
        SoldierManager aside = Soldier(-6, Ahead(38));
        walker.move = aside.move = true;
        walker.speed = 3;
        aside.speed = 2;
        GameObject car = Place("Car", -2, Ahead(40), 9), fireBall = Place("FireBall", -6, Ahead(20));
        car.transform.rotation = Quaternion.Euler(0, 180, 0);
        car.AddComponent<CarMove>().speed = 10;
        fireBall.AddComponent<FireBall>();
        Vector3 w = walker.transform.position, a = aside.transform.position, c = car.transform.position, f = fireBall.transform.position;
        Do("wait 0.5");
        // Half a second at each speed: 3 gives 1.5, 2 gives 1 and the car's 10 gives 5, while the
        // fireball, at its own speed, covers 7.5.
        Assert.Equal(w.z - 1.5f, walker.transform.position.z, 1);
        Assert.Equal(a.z - 1, aside.transform.position.z, 1);
        Assert.Equal(c.z - 5, car.transform.position.z, 1);
        Assert.Equal(f.z - 7.5f, fireBall.transform.position.z, 1);
        Assert.Null(GameObject.Find("Bullet(Clone)"));

        Shoot();
        // The dead zombie stays active for its destroyTimer of 1 s.
        Assert.True(walker.death && walker.gameObject.activeSelf);
        Do("wait 1");
        Assert.False(walker.gameObject.activeSelf);
        ZombiManager holder = Zombi("Zombi", 2, Ahead(6));
        holder.move = true;
        holder.speed = 3;
        Do("wait 1");
        Assert.True(holder.hold && holder.GetComponent<Animator>().GetBool("Hold Player"));
        Assert.Equal(Player.transform.position.z, holder.transform.position.z, 2);

        Relaunch();
        SoldierManager1 melee = Enemy<SoldierManager1>("Soldier2", 2, Ahead(8));
        SoldierManager gunner = Soldier(2, Ahead(38));
        melee.move = gunner.move = true;
        melee.speed = gunner.speed = 1;
        Do("wait 0.1");
        GameObject bullet = GameObject.Find("Bullet(Clone)");
        Assert.NotNull(gunner.weaponFxPos.transform.Find("Fx(Clone)"));
        float shotAt = bullet.transform.position.z;
        Do("wait 0.5");
        // The bullet also covers 7.5 in 0.5 s.
        Assert.Equal(shotAt - 7.5f, bullet.transform.position.z, 1);
        Assert.True(!melee.move && melee.GetComponent<Animator>().GetBool("Attack") && Player.death);

        Relaunch();
        SoldierManager1 slasher = Enemy<SoldierManager1>("Soldier2", 2, Ahead(3.5f));
        SoldierManager shooter = Soldier(2, Ahead(38));
        Do("wait 0.05");
        Assert.True(slasher.attacking && shooter.shooting);
        // Moving left takes the runner out of lane 2, so neither soldier sees it and it survives.
        Do("tap LeftButton", "wait 2.1");
        Assert.False(slasher.playerInSight || slasher.attacking || Player.death);
        Assert.False(shooter.playerInSight || shooter.shooting);
    }
}
