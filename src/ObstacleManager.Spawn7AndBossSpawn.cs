/*
 * Spawns rows of obstacles for ObstacleManager. Spawn7 reads spawnPhase and, for values 1 to 14,
 * loads prefabs from Resources by path and instantiates them in lanes around the spawn transform.
 * BossSpawn sets isBoss and places one CarBoss prefab in one of two inner lanes, ahead of the
 * spawner. Each path is a folder plus a random or fixed index, so the number ranges here must
 * match prefabs that exist in those Resources folders, or Load returns null and Instantiate fails.
 * Spawn7 reads spawnPhase but never assigns it, so the row that appears depends on how spawnPhase
 * was set before the call, and values outside 1 to 14 spawn nothing.
 */
using UnityEngine;

public partial class ObstacleManager : MonoBehaviour
{
    /// <summary>
    /// Every phase builds the same row: an outer object at x-6, Block prefabs at x-2 and x+2, and
    /// another outer object at x+6, all at spawn's z. Branches that load from Move folders (phases
    /// 3, 7, 8 and 11) add a fifth object, Block_10, at the center x and do not call Crate. All
    /// other branches end with a Crate call after their four objects. The else-if chain stops at
    /// the first match, so one call spawns at most one row.
    /// </summary>
    public void Spawn7()
    {
        // Random.Range with int arguments excludes the upper bound, so Range(1, 4) picks Dodge_1
        // to Dodge_3 and Range(1, 21) picks Block_1 to Block_20. Each lane makes its own draw, so
        // the two blocks, or the two Dodge objects, can differ or be the same prefab. The Dodge
        // objects keep the identity rotation, while the blocks are turned 180 degrees about y.
        if(spawnPhase==1)
        {
            GameObject obj01 = Resources.Load("Game/Obstacle/Dodge/Idle/Dodge_" + Random.Range(1, 4)) as GameObject;
            // In every phase the 0.05 lift on y applies only to the outer lanes at x-6 and x+6.
            // The inner Block lanes and the center object stay at spawn's y.
            Instantiate(obj01, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            GameObject obj02 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(obj02, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj03 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(obj03, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj04 = Resources.Load("Game/Obstacle/Dodge/Idle/Dodge_" + Random.Range(1, 4)) as GameObject;
            Instantiate(obj04, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            Crate();
        }
        else if(spawnPhase==2)// 壊される車
        {
            // The outer lanes draw from Destroy_1 to Destroy_10 in the Idle folder, each side
            // separately. Unlike the Dodge objects in phase 1, these get the 180 degree y
            // rotation.
            GameObject obj11 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range(1, 11)) as GameObject;
            Instantiate(obj11, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj12 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(obj12, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj13 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(obj13, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj14 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" +Random.Range(1,11)) as GameObject;
            Instantiate(obj14, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if(spawnPhase==3)//除ずされる車を動く
        {
            // Every lane loads from a Move folder. Block/Move is drawn with Range(1, 10), which
            // gives Block_1 to Block_9. Block_10 from the same folder is placed separately, below,
            // at the center x with no y lift. This branch spawns five objects and calls Crate
            // nowhere.
            GameObject obj21 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range(1, 11)) as GameObject;
            Instantiate(obj21, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj22 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(obj22, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj23 = Resources.Load("Game/Obstacle/Block/Move/Block_" +Random.Range(1,10)) as GameObject;
            Instantiate(obj23, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj24 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range(1, 11)) as GameObject;
            Instantiate(obj24, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj25 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(obj25, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if(spawnPhase==4)
        {
            // Instead of a random draw, both outer lanes load the fixed index Destroy_45, so left
            // and right are always the same prefab. They keep the 180 degree rotation. The inner
            // Block draws stay random, as in phase 1.
            GameObject obj31 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_45") as GameObject;
            Instantiate(obj31, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj32 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(obj32, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj33 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(obj33, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj34 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_45") as GameObject;
            Instantiate(obj34, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if(spawnPhase==5)
        {
            // Both outer lanes load the fixed Destroy_41 with the identity rotation, not 180. The
            // fixed Idle indices 42 in phase 9 and 43 in phase 13 get the same rotation. Fixed
            // index 45 in phase 4 and 44 in phase 12 are turned 180.
            GameObject obj41 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_41") as GameObject;
            Instantiate(obj41, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            GameObject obj42 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(obj42, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj43 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(obj43, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj44 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_41") as GameObject;
            Instantiate(obj44, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            Crate();
        }
        else if(spawnPhase==6)
        {
            // Range(11, 21) moves the random Destroy pool to Destroy_11 to Destroy_20. Phases 10
            // and 14 use the next blocks of ten, 21 to 30 and 31 to 40. Each random Idle stage
            // therefore draws from a pool that does not overlap the others.
            GameObject obj51 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" +Random.Range(11,21)) as GameObject;
            Instantiate(obj51, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj52 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj52, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj53 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj53, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj54 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" +Random.Range(11,21)) as GameObject;
            Instantiate(obj54, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if(spawnPhase==7)
        {
            // This is the same five-object Move layout as phase 3, with the outer pool moved to
            // Destroy_11 to Destroy_20 in the Move folder. The blocks are Block_1 to Block_9, the
            // center object is the fixed Block_10, and Crate is not called.
            GameObject obj61 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" +Random.Range(11,21)) as GameObject;
            Instantiate(obj61, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj62 = Resources.Load("Game/Obstacle/Block/Move/Block_" +Random.Range(1,10)) as GameObject;
            Instantiate(obj62, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj63 = Resources.Load("Game/Obstacle/Block/Move/Block_" +Random.Range(1,10)) as GameObject;
            Instantiate(obj63, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj64 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" +Random.Range(11,21)) as GameObject;
            Instantiate(obj64, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj65 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(obj65, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if(spawnPhase==8)
        {
            // Both outer lanes load the fixed Destroy_42 from the Move folder with the 180
            // rotation. Phase 9 loads Destroy_42 from the Idle folder and uses the identity
            // rotation. These are different paths, so changing one prefab leaves the other phase
            // unaffected.
            GameObject obj71 =  Resources.Load("Game/Obstacle/Destroy/Move/Destroy_42") as GameObject;
            Instantiate(obj71, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj72 = Resources.Load("Game/Obstacle/Block/Move/Block_" +Random.Range(1,10)) as GameObject;
            Instantiate(obj72, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj73 = Resources.Load("Game/Obstacle/Block/Move/Block_" +Random.Range(1,10)) as GameObject;
            Instantiate(obj73, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj74 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_42") as GameObject;
            Instantiate(obj74, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            // The center Block_10 is used in every Move phase, and it is the one Block/Move index
            // that the random draws, capped at 9, never return.
            GameObject obj75 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(obj75, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if(spawnPhase==9)
        {
            // The Idle version of index 42 goes on both outer lanes with the identity rotation.
            // The row then ends with Crate, as the other Idle phases do.
            GameObject obj81 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_42") as GameObject;
            Instantiate(obj81, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            GameObject obj82 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj82, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj83 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj83, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj84 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_42") as GameObject;
            Instantiate(obj84, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            Crate();
        }
        else if(spawnPhase==10)
        {
            // Example: if Range(21, 31) returns 25, the left lane gets Destroy_25. The right lane
            // makes its own draw below and may return any value from 21 to 30.
            GameObject obj91 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" +Random.Range(21,31)) as GameObject;
            Instantiate(obj91, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj92 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj92, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj93 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj93, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj94 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" +Random.Range(21,31)) as GameObject;
            Instantiate(obj94, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if(spawnPhase==11)
        {
            // This is the Move layout again, with Destroy_21 to Destroy_30 on the outer lanes,
            // Block_1 to Block_9 inside and Block_10 in the center. There is no Crate call.
            GameObject obj101 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" +Random.Range(21,31)) as GameObject;
            Instantiate(obj101, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj102 = Resources.Load("Game/Obstacle/Block/Move/Block_" +Random.Range(1,10)) as GameObject;
            Instantiate(obj102, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj103 = Resources.Load("Game/Obstacle/Block/Move/Block_" +Random.Range(1,10)) as GameObject;
            Instantiate(obj103, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj104 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" +Random.Range(21,31)) as GameObject;
            Instantiate(obj104, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj105 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(obj105, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if(spawnPhase==12)
        {
            // Both outer lanes load the fixed Idle Destroy_44 with the 180 rotation, followed by
            // random blocks and a Crate call.
            GameObject obj111 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_44") as GameObject;
            Instantiate(obj111, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj112 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj112, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj113 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj113, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj114 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_44") as GameObject;
            Instantiate(obj114, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if(spawnPhase==13)
        {
            // Both outer lanes load the fixed Idle Destroy_43 with the identity rotation, matching
            // the treatment of indices 41 and 42 in phases 5 and 9.
            GameObject obj121 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_43") as GameObject;
            Instantiate(obj121, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            GameObject obj122 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj122, new Vector3(spawn.position.x -2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj123 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj123, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj124 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_43") as GameObject;
            Instantiate(obj124, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            Crate();
        }
        else if(spawnPhase==14)
        {
            // This is the last branch. The random Idle pool is now Destroy_31 to Destroy_40. A
            // spawnPhase of 15 or more, or below 1, matches nothing, and the call returns without
            // spawning.
            GameObject obj131 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" +Random.Range(31,41)) as GameObject;
            Instantiate(obj131, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj132 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj132, new Vector3(spawn.position.x -2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj133 = Resources.Load("Game/Obstacle/Block/Idle/Block_" +Random.Range(1,21)) as GameObject;
            Instantiate(obj133, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject obj134 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" +Random.Range(31,41)) as GameObject;
            Instantiate(obj134, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }

    }
    /// <summary>
    /// Marks a boss as active, then spawns one CarBoss at an inner lane, 100 units ahead of the
    /// spawner on z with the identity rotation. Through Carposition, the spawned car learns which
    /// of the two lanes it was placed in.
    /// </summary>
    public void BossSpawn()
    {
        // isBoss is set before the prefab is loaded, so it stays true even if the load or
        // instantiation below throws.
        isBoss = true;
        // Range(1, 3) returns only 1 or 2, so exactly one of the two branches below runs on each
        // call, with equal chance.
        int boss = UnityEngine.Random.Range(1, 3);
        if(boss==1)//左車
        {
            GameObject obj = Resources.Load("Game/Obstacle/Boss/CarBoss") as GameObject;
            // Example: with spawn at x 0 and z 10, the car appears at x -2 and z 110. The inner
            // block lane used by Spawn7 is at the same x, but this lane is farther ahead.
            GameObject car=Instantiate(obj, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z + 100), Quaternion.Euler(0, 0, 0));
            // GetComponent is called on the new clone, not on the prefab, so the value applies to
            // this instance alone. The prefab must carry a CarBoss component, or this assignment
            // fails.
            car.GetComponent<CarBoss>().Carposition = 1;
        }
        else if(boss==2)//右車
        {
            GameObject obj = Resources.Load("Game/Obstacle/Boss/CarBoss") as GameObject;
            // This mirrors the first branch at x+2 and sets Carposition to 2. Both branches load
            // the same prefab path, so the lane and the Carposition value are the only
            // differences.
            GameObject car = Instantiate(obj,new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z + 100), Quaternion.Euler(0, 0, 0));
            car.GetComponent<CarBoss>().Carposition = 2;
        }
    }
}
