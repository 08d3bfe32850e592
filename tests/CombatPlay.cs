using UnityEngine;
using Xunit;

/// <summary>
/// Base of the combat tests: enemies and obstacles built as their prefabs would be, placed in the Run scene.
/// </summary>
public abstract class CombatPlay : Play
{
    protected static float Ahead(float distance) => Player.transform.position.z + distance;
    protected static Animator Runner => Player.player.GetComponent<Animator>();

    /// <summary>An enemy on layer 9 facing the runner, with the parts its script uses.</summary>
    protected static T Enemy<T>(string tag, float x, float z) where T : MonoBehaviour, new()
    {
        GameObject go = Scenes.Make(tag, null, true, tag, 9, new Vector3(x, 0, z));
        go.transform.rotation = Quaternion.Euler(0, 180, 0);
        go.AddComponent<Animator>();
        go.AddComponent<AudioSource>();
        go.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
        return go.AddComponent<T>();
    }

    protected static ZombiManager Zombi(string tag, float x, float z, int life = 1)
    {
        ZombiManager zombi = Enemy<ZombiManager>(tag, x, z);
        zombi.life = life;
        zombi.destroyTimer = 1;
        return zombi;
    }

    /// <summary>A ranged soldier with its gun: the bullet and muzzle flash prefabs and the flash's place.</summary>
    protected static SoldierManager Soldier(float x, float z)
    {
        SoldierManager soldier = Enemy<SoldierManager>("Soldier", x, z);
        soldier.life = 1;
        soldier.destroyTimer = 1;
        soldier.bullet = Engine.Prefab(Scenes.Bullet());
        soldier.weaponFx = Engine.Prefab(Scenes.Make("Fx"));
        soldier.weaponFxPos = Scenes.Make("WeaponFxPos", soldier.gameObject, true, null, 0, new Vector3(x, 1.5f, z - 0.5f));
        return soldier;
    }

    /// <summary>An armoured zombie wearing its bucket.</summary>
    protected static ZombiManager Armoured(float x, float z, int armor, int life)
    {
        ZombiManager zombi = Zombi("ZombiArmored", x, z, life);
        zombi.armor = armor;
        zombi.bucket = Scenes.Make("Bucket", zombi.gameObject, true, null, 0, new Vector3(x, 2, z));
        zombi.bucket.AddComponent<Rigidbody>().useGravity = false;
        return zombi;
    }

    /// <summary>A flame zombie: three model parts and its hidden fire barrier.</summary>
    protected static ZombiManager Flame(float x, float z)
    {
        ZombiManager zombi = Zombi("ZombiFlame", x, z);
        zombi.destroyTimer = 5;
        zombi.zombiObject1 = Scenes.Make("Body", zombi.gameObject);
        zombi.zombiObject2 = Scenes.Make("Head", zombi.gameObject);
        zombi.zombiObject3 = Scenes.Make("Flames", zombi.gameObject);
        zombi.barrierFire = Place("BarrierFire", x, z, 0, zombi.gameObject);
        zombi.barrierFire.SetActive(false);
        return zombi;
    }

    /// <summary>An obstacle whose tagged collider is a child, as barriers are built.</summary>
    protected static GameObject Barrier(string tag, float x, float z)
    {
        GameObject part = Place(tag, x, z, 9, Scenes.Make("Obstacle", null, true, null, 0, new Vector3(x, 0, z)));
        part.AddComponent<AudioSource>();
        return part;
    }

    protected void Shoot(int times = 1)
    {
        for (int i = 0; i < times; i++) Do("tap AttackButton", "wait 0.15");
    }

    /// <summary>After a death without medikit: back to the camp, then a new run with the runner ready.</summary>
    protected void Relaunch()
    {
        Assert.Contains("scene Camp", Do("wait 3"));
        Launch();
    }
}
