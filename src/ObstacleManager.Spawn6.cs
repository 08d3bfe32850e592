/*
 * Spawns one row of obstacles at the `spawn` transform, with the layout chosen by the shared
 * `spawnPhase` field. Each branch loads prefabs from Resources by path, often with a random
 * numeric suffix, and places them in four lanes at x offsets -6, -2, +2 and +6. Three of the lanes
 * get Block prefabs and the +2 lane gets a Dodge or Destroy prefab. Layouts built from the Move
 * folders also place a fixed Block_10 at the centre and skip `Crate()`. The other layouts finish
 * by calling `Crate()`. `spawn` and `spawnPhase` must be set before the call, and the method keeps
 * no reference to what it creates.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ObstacleManager : MonoBehaviour
{
    //*************SPAWN************
    public void Spawn6()
    {
        // `spawnPhase` selects one of fourteen layouts, and each branch tests a distinct value, so
        // exactly one runs. Any other value, such as 0 or 15, matches no branch: nothing is
        // spawned and `Crate()` is not called.
        if (spawnPhase == 1)
        {
            // With int arguments `Random.Range` excludes its maximum, so (1, 21) picks Block_1
            // through Block_20 from the Idle folder. If the path has no GameObject,
            // `Resources.Load` with `as` yields null and `Instantiate` throws, which skips the
            // rest of the branch including `Crate()`.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            // The outer-left lane is 6 units left of `spawn` and lifted 0.05. For example, `spawn`
            // at (0, 0, 50) gives (-6, 0.05, 50). The position/rotation overload of `Instantiate`
            // creates the clone at the scene root, so it does not follow `spawn` afterwards.
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0,180,0));

            // Each lane draws its own random index, so two lanes can get the same Block prefab in
            // one row.
            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            // The inner-left lane sits at x - 2 with no height lift, unlike the outer lanes.
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Range(1, 4) gives Dodge_1, Dodge_2 or Dodge_3, with equal odds.
            GameObject dodge = Resources.Load("Game/Obstacle/Dodge/Idle/Dodge_" + Random.Range(1, 4)) as GameObject;
            // This is the only Dodge placement in the method, and it uses identity rotation while
            // every Block here is turned 180 degrees about Y.
            Instantiate(dodge, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 0, 0));

            // The outer-right lane mirrors `blockLeft`, giving the lane spacing of 4 units: -6,
            // -2, +2, +6.
            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            // The same 0.05 lift as the outer-left lane, so both outer lanes sit equally high
            // above `spawn`.
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            // Runs only after all four lanes are placed. All ten Idle-folder layouts end this way;
            // the four Move-folder layouts (3, 7, 8, 11) do not.
            Crate();
        }
        else if (spawnPhase == 2)
        {
            // Phase 2 repeats phase 1's three Block lanes and changes only the +2 lane.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Range(1, 11) gives Destroy_1 through Destroy_10 from the Idle folder, placed turned
            // 180 degrees, unlike phase 1's Dodge.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range(1, 11)) as GameObject;
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 3)
        {
            // Move-folder blocks use Range(1, 10), which gives Block_1 through Block_9. Block_10
            // is therefore never drawn at random and appears only through the fixed load further
            // down.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Destroy_1 through Destroy_10 again, but from the Move folder, so this is a different
            // set of assets from phase 2's draw.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range(1, 11)) as GameObject;
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // A fixed Block_10 with no random suffix. Each Move layout places it in place of the
            // `Crate()` call that the Idle layouts make.
            GameObject block10 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            // x offset 0 puts it midway between the inner lanes at -2 and +2, at spawn height. For
            // example, `spawn` at (0, 0, 50) gives (0, 0, 50).
            Instantiate(block10, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if (spawnPhase == 4)
        {
            // Phases 4, 5, 9, 12 and 13 share this Idle layout. They differ only in which fixed
            // Destroy prefab fills the +2 lane and whether it is turned.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // A fixed index with no random draw, turned 180 degrees like the blocks.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_45") as GameObject;
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 5)
        {
            // Same three Block lanes as phase 4, only the +2 lane prefab and its rotation change.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Another fixed Destroy index, loaded by exact path.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_41") as GameObject;
            // Placed with identity rotation, as are Idle Destroy_42 in phase 9 and Destroy_43 in
            // phase 13. Every other Destroy placement is turned 180 degrees.
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 0, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 6)
        {
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Range(11, 21) gives Destroy_11 through Destroy_20. Phases 2, 6, 10 and 14 draw from
            // consecutive bands of ten: 1–10, 11–20, 21–30 and 31–40.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range(11, 21)) as GameObject;
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 7)
        {
            // Phase 7 is the Move layout of phase 3 with a different Destroy band in the +2 lane.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Move folder, Range(11, 21), so Destroy_11 through Destroy_20. It pairs with the Idle
            // draw of phase 6.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range(11, 21)) as GameObject;
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block10 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            // The centred Block_10 again. No `Crate()` follows in this branch.
            Instantiate(block10, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if (spawnPhase == 8)
        {
            // Phase 8 keeps the random Move blocks but fills the +2 lane with one fixed prefab.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Loaded from the Move folder and turned 180 degrees. Phase 9 loads Destroy_42 from
            // the Idle folder with identity rotation, so the shared number names two separate
            // paths.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_42") as GameObject;
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block10 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            // As in phases 3, 7 and 11, the row closes with Block_10 at the exact spawn position.
            Instantiate(block10, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if (spawnPhase == 9)
        {
            // Phase 9 returns to the Idle layout that ends with `Crate()`.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Fixed Idle path, distinct from the Move/Destroy_42 used in phase 8.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_42") as GameObject;
            // Identity rotation, not the 180-degree turn the blocks get.
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 0, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 10)
        {
            // Phase 10 is the Idle layout whose +2 lane draws the third band of ten.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Range(21, 31) gives Destroy_21 through Destroy_30.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range(21, 31)) as GameObject;
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 11)
        {
            // Phase 11 is the last Move layout: Block_1 through Block_9 in the three Block lanes.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Move folder, Destroy_21 through Destroy_30, matching phase 10's band.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range(21, 31)) as GameObject;
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block10 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            // The final Block_10 placement. Phases 3, 7, 8 and 11 are the only branches that place
            // it.
            Instantiate(block10, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if (spawnPhase == 12)
        {
            // Phase 12 is another Idle layout with a fixed +2 prefab.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Destroy_44, turned 180 degrees like the blocks.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_44") as GameObject;
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 13)
        {
            // Phase 13 keeps the standard Idle lanes and `Crate()` ending.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Destroy_43 by fixed path.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_43") as GameObject;
            // Identity rotation, matching the unturned Destroy placements in phases 5 and 9.
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 0, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 14)
        {
            // The highest layout number; any `spawnPhase` above 14 falls through every branch and
            // spawns nothing.
            GameObject blockLeft = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockLeft1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockLeft1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Range(31, 41) gives Destroy_31 through Destroy_40, the last band. No random draw
            // reaches 41 or above, so Destroy_41 through Destroy_45 are loaded only by their fixed
            // paths.
            GameObject unBlock = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range(31, 41)) as GameObject;
            Instantiate(unBlock, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject blockRight1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(blockRight1, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            // As in every Idle branch, `Crate()` runs last, after the four lane objects exist.
            Crate();
        }
    }

}
