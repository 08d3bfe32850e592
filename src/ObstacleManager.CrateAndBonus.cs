/*
 * Drops random crate lines and pickups into four lanes around the spawn transform that
 * ObstacleManager's other parts also use. Crate always places one crate line at spawn z+20 and
 * ground height, and Spawn1 calls it after most obstacle rows. Bonus first rolls whether anything
 * appears, then a lane, then which of four pickups, placing it at z-25 and one unit up, so crates
 * and pickups sit 45 units apart along z. Each branch loads its prefab through Resources.Load and
 * instantiates it without keeping the returned object.
 */
using UnityEngine;

public partial class ObstacleManager : MonoBehaviour 
{
    /// <summary>
    /// Picks one of four lanes and drops a crate line 20 units ahead of the spawn point; each call
    /// places at most one crate line.
    /// </summary>
    public void Crate()
    {
        // Random.Range with ints excludes the upper bound, so this yields 1 to 4, one value per
        // lane, each with a 25% chance.
        int randomSpawn = Random.Range(1, 5);
        // The four tests cover every value randomSpawn can take, so exactly one branch runs and
        // every call places a crate line; value 1 is the x-6 lane.
        if (randomSpawn == 1)
        {
            // Yields 1 to 100; values 5 and above take the first crate line, so it appears 96% of
            // the time and the second line only on 1 to 4 (4%).
            int randomCrate = Random.Range(1, 101);
            // The second test is the exact complement of this one, so one of the two prefabs is
            // always chosen: a roll of 5 gives CrateLine_1 and a roll of 4 gives CrateLine_2.
            if (randomCrate >= 5)
            {
                // Resources.Load runs again on every call; if the path is missing, the cast gives
                // null and Instantiate fails.
                GameObject crate = Resources.Load("Game/Crate/CrateLine_1") as GameObject;
                // Lane offsets are -6, -2, +2 and +6 on x, so adjacent lanes are 4 units apart;
                // changing one lane means changing it in both crate and bonus placement.
                Instantiate(crate, new Vector3(spawn.position.x - 6, spawn.position.y, spawn.position.z + 20), Quaternion.Euler(0, 0, 0));
            }
            else if (randomCrate < 5)
            {
                // The rare line uses the same position and rotation as CrateLine_1, so only the
                // prefab differs.
                GameObject crate = Resources.Load("Game/Crate/CrateLine_2") as GameObject;
                Instantiate(crate, new Vector3(spawn.position.x - 6, spawn.position.y, spawn.position.z + 20), Quaternion.Euler(0, 0, 0));
            }
        }
        else if (randomSpawn == 2)
        {
            // Each lane draws its own variant roll with the same threshold of 5, so the 96/4 split
            // holds in every lane.
            int randomCrate = Random.Range(1, 101);
            if (randomCrate >= 5)
            {
                GameObject crate = Resources.Load("Game/Crate/CrateLine_1") as GameObject;
                // Lane 2 sits at x-2, the inner left slot.
                Instantiate(crate, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z + 20), Quaternion.Euler(0, 0, 0));
            }
            else if (randomCrate < 5)
            {
                GameObject crate = Resources.Load("Game/Crate/CrateLine_2") as GameObject;
                Instantiate(crate, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z + 20), Quaternion.Euler(0, 0, 0));
            }
        }
        else if (randomSpawn == 3)
        {
            int randomCrate = Random.Range(1, 101);
            if (randomCrate >= 5)
            {
                GameObject crate = Resources.Load("Game/Crate/CrateLine_1") as GameObject;
                // Lane 3 is the inner right slot at x+2.
                Instantiate(crate, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z + 20), Quaternion.Euler(0, 0, 0));
            }
            else if (randomCrate < 5)
            {
                GameObject crate = Resources.Load("Game/Crate/CrateLine_2") as GameObject;
                Instantiate(crate, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z + 20), Quaternion.Euler(0, 0, 0));
            }
        }
        else if (randomSpawn == 4)
        {
            int randomCrate = Random.Range(1, 101);
            if (randomCrate >= 5)
            {
                GameObject crate = Resources.Load("Game/Crate/CrateLine_1") as GameObject;
                // Lane 4 is the outermost slot at x+6, the same x as the +6 block slot in Spawn1
                // rows but 20 units further along z.
                Instantiate(crate, new Vector3(spawn.position.x + 6, spawn.position.y, spawn.position.z + 20), Quaternion.Euler(0, 0, 0));
            }
            else if (randomCrate < 5)
            {
                GameObject crate = Resources.Load("Game/Crate/CrateLine_2") as GameObject;
                Instantiate(crate, new Vector3(spawn.position.x + 6, spawn.position.y, spawn.position.z + 20), Quaternion.Euler(0, 0, 0));
            }
        }
    }

    /// <summary>
    /// Spawns at most one pickup, 25 units behind the spawn point and 1 unit above it, using the
    /// same four lane offsets as the crates.
    /// </summary>
    public void Bonus()
    {
        // Only rolls above 70 out of 1 to 100 spawn anything, so a pickup appears on 30% of calls.
        int randomSpawnBonus = Random.Range(1, 101);
        // There is no else branch, so a roll of 70 leaves the method without creating anything,
        // while 71 goes on to pick a lane.
        if (randomSpawnBonus > 70)
        {
            // Yields 1 to 4, so every lane is equally likely.
            int randomSpawn = Random.Range(1, 5);
            if (randomSpawn == 1)
            {
                // Roll split: 1 to 50 backpack (50%), 51 to 70 ammo box (20%), 71 to 90 energy
                // drink (20%), 91 to 100 box (10%). The ranges cover 1 to 100 without overlap, so
                // one pickup is always chosen.
                int randomBonus = Random.Range(1, 101);
                // The upper bound of each band is inclusive: 50 gives the backpack, 51 the ammo
                // box, 70 still the ammo box and 71 the energy drink.
                if (randomBonus <= 50)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/BackPack") as GameObject;
                    // Each pickup has its own rotation so its model faces the player; keep these
                    // Euler angles matched per prefab in every lane branch.
                    Instantiate(getBonus, new Vector3(spawn.position.x - 6, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(0, 180, 0));
                }
                else if (randomBonus > 50 && randomBonus <= 70)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/AmmoBox") as GameObject;
                    // The ammo box is pitched 270 degrees with no yaw, unlike the backpack's
                    // 180-degree yaw.
                    Instantiate(getBonus, new Vector3(spawn.position.x - 6, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(270, 0, 0));
                }
                else if (randomBonus > 70 && randomBonus <= 90)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/EnergyDrink") as GameObject;
                    // The energy drink takes the same 270-degree pitch plus a 90-degree roll.
                    Instantiate(getBonus, new Vector3(spawn.position.x - 6, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(270, 0, 90));
                }
                else if (randomBonus > 90)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/Box") as GameObject;
                    // The box is the only pickup placed at identity rotation.
                    Instantiate(getBonus, new Vector3(spawn.position.x - 6, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(0, 0, 0));
                }
            }
            else if (randomSpawn == 2)
            {
                // Lane 2 rolls the pickup type again, independent of the first roll that allowed a
                // spawn.
                int randomBonus = Random.Range(1, 101);
                if (randomBonus <= 50)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/BackPack") as GameObject;
                    Instantiate(getBonus, new Vector3(spawn.position.x - 2, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(0, 180, 0));
                }
                else if (randomBonus > 50 && randomBonus <= 70)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/AmmoBox") as GameObject;
                    Instantiate(getBonus, new Vector3(spawn.position.x - 2, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(270, 0, 0));
                }
                else if (randomBonus > 70 && randomBonus <= 90)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/EnergyDrink") as GameObject;
                    Instantiate(getBonus, new Vector3(spawn.position.x - 2, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(270, 0, 90));
                }
                else if (randomBonus > 90)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/Box") as GameObject;
                    Instantiate(getBonus, new Vector3(spawn.position.x - 2, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(0, 0, 0));
                }
            }
            else if (randomSpawn == 3)
            {
                // Lane 3 is at x+2. The lane branches differ only in the x offset, so a new pickup
                // or a changed weight must be added to all four.
                int randomBonus = Random.Range(1, 101);
                if (randomBonus <= 50)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/BackPack") as GameObject;
                    Instantiate(getBonus, new Vector3(spawn.position.x + 2, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(0, 180, 0));
                }
                else if (randomBonus > 50 && randomBonus <= 70)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/AmmoBox") as GameObject;
                    Instantiate(getBonus, new Vector3(spawn.position.x + 2, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(270, 0, 0));
                }
                else if (randomBonus > 70 && randomBonus <= 90)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/EnergyDrink") as GameObject;
                    Instantiate(getBonus, new Vector3(spawn.position.x + 2, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(270, 0, 90));
                }
                else if (randomBonus > 90)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/Box") as GameObject;
                    Instantiate(getBonus, new Vector3(spawn.position.x + 2, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(0, 0, 0));
                }
            }
            else if (randomSpawn == 4)
            {
                // Lane 4 is at x+6. Because randomSpawn is 1 to 4, one of these lane branches
                // always runs once the 30% roll passes.
                int randomBonus = Random.Range(1, 101);
                if (randomBonus <= 50)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/BackPack") as GameObject;
                    Instantiate(getBonus, new Vector3(spawn.position.x + 6, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(0, 180, 0));
                }
                else if (randomBonus > 50 && randomBonus <= 70)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/AmmoBox") as GameObject;
                    Instantiate(getBonus, new Vector3(spawn.position.x + 6, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(270, 0, 0));
                }
                else if (randomBonus > 70 && randomBonus <= 90)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/EnergyDrink") as GameObject;
                    Instantiate(getBonus, new Vector3(spawn.position.x + 6, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(270, 0, 90));
                }
                else if (randomBonus > 90)
                {
                    GameObject getBonus = Resources.Load("Game/Bonus/Box") as GameObject;
                    // The z-25 and y+1 offsets are the same in every branch, so shifting pickup
                    // placement means editing all sixteen Instantiate calls.
                    Instantiate(getBonus, new Vector3(spawn.position.x + 6, spawn.position.y + 1, spawn.position.z - 25), Quaternion.Euler(0, 0, 0));
                }
            }
        }
    }
}
