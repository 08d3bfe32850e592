/*
 * Builds one row of obstacles at the spawn point, choosing one of fourteen layouts from spawnPhase
 * through an if/else chain. Every layout fills four slots at x offsets of -6, -2, +2 and +6 from
 * spawn.position. Each prefab is fetched by path from a Resources folder and copied with
 * Instantiate. The -2 slot holds the phase-specific Dodge or Destroy piece, and the other three
 * slots hold Block prefabs. The Move layouts add a fifth fixed block at the spawn point and skip
 * Crate, while the Idle layouts end by calling Crate.
 */
using UnityEngine;

public partial class ObstacleManager : MonoBehaviour
{
    /// <summary>
    /// Nothing is returned and each Instantiate result is discarded, so this method keeps no handle
    /// on the obstacles it creates. A spawnPhase outside 1 to 14 matches no branch, and the call
    /// then does nothing, including no Crate call.
    /// </summary>
    public void Spawn5()
    {
        // Phase 1 is the only layout whose -2 slot takes a Dodge prefab; every other branch puts a
        // Destroy prefab there.
        if (spawnPhase == 1)
        {
            // Unity's integer Random.Range excludes its upper bound, so Random.Range(1, 21) picks
            // one of Block_1 through Block_20. The path is rebuilt and loaded again on every call,
            // so adding a Block_21 asset would also need the bound raised to 22.
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            // The outer slots at x-6 and x+6 sit 0.05 above spawn.position.y, while the inner
            // slots at x-2 and x+2 use the spawn height unchanged. For example, with the spawn x
            // at 0 the columns land at -6, -2, 2 and 6, four units apart. Blocks are turned 180
            // degrees about Y.
            Instantiate(block1, new Vector3(spawn.position.x-6, spawn.position.y+0.05f, spawn.position.z), Quaternion.Euler(0,180,0));
            
            // Random.Range(1, 4) gives Dodge_1, Dodge_2 or Dodge_3. If a built path names no
            // asset, Resources.Load returns null and the as cast keeps null. Instantiate then
            // throws, which stops the rest of this layout from being placed.
            GameObject dodge1 = Resources.Load("Game/Obstacle/Dodge/Idle/Dodge_" + Random.Range(1, 4)) as GameObject;
            // This piece keeps a zero rotation, unlike the blocks, so its prefab appears in its
            // authored facing.
            Instantiate(dodge1, new Vector3(spawn.position.x-2, spawn.position.y, spawn.position.z), Quaternion.Euler(0,0,0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            // The +2 slot mirrors the -2 slot on the other side of spawn.position. Each block load
            // is an independent draw, so two or three blocks in one row may be the same prefab.
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x+6, spawn.position.y+0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Crate is called only after all four slots exist. The Idle layouts end this way,
            // while the Move layouts (3, 7, 8 and 11) never call it.
            Crate();
        }

        else if (spawnPhase == 2)
        {
            // Phase 2 matches phase 1 except in the -2 slot, which draws Destroy_1 through
            // Destroy_10 from the Idle folder and turns that piece 180 degrees.
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject destroy1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range(1, 11)) as GameObject;
            Instantiate(destroy1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            Crate();
        }

        else if (spawnPhase == 3)
        {
            // Move blocks come from a separate folder, and Random.Range(1, 10) yields only Block_1
            // through Block_9. Block_10 is never drawn at random here; it is placed on its own at
            // the end of the branch.
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            // Placement offsets, heights and rotation are the same as in the Idle layouts; only
            // the prefab folder differs.
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // The -2 slot uses the Move Destroy set with the same 1 to 10 range that phase 2 uses
            // for its Idle set.
            GameObject destroy1 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range(1, 11)) as GameObject;
            Instantiate(destroy1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // A fifth object, always Block_10 from the Move folder, goes exactly at spawn.position
            // with no offset, between the -2 and +2 slots. The Move layouts end here without
            // calling Crate.
            GameObject block4 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(block4, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }

        else if (spawnPhase == 4)
        {
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Phase 4 fixes the -2 slot to one named Destroy asset instead of a random one. Phases
            // 5, 8, 9, 12 and 13 do the same with other fixed names.
            GameObject destroy1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_45") as GameObject;
            Instantiate(destroy1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            Crate();
        }

        else if (spawnPhase == 5)
        {
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // The variable is named dodge1, but it loads from the Destroy folder; only the path
            // decides which prefab appears. Like the fixed pieces of phases 9 and 13, this one is
            // placed with zero rotation rather than 180 degrees.
            GameObject dodge1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_41") as GameObject;
            Instantiate(dodge1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 0, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            Crate();
        }

        else if (spawnPhase == 6)
        {
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Phase 6 draws Destroy_11 through Destroy_20. The Idle Destroy ranges step by ten
            // across the phases: 1 to 10 in phase 2, 11 to 20 here, 21 to 30 in phase 10 and 31 to
            // 40 in phase 14.
            GameObject dodge1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range(11, 21)) as GameObject;
            Instantiate(dodge1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            Crate();
        }

        else if (spawnPhase == 7)
        {
            // Phase 7 repeats the phase 3 Move layout, with the -2 slot drawn from Move Destroy_11
            // through Destroy_20.
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject destroy1 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range(11, 21)) as GameObject;
            Instantiate(destroy1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block4 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(block4, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }

        else if (spawnPhase == 8)
        {
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Phase 8 keeps the Move block layout but fixes the -2 slot to a single named Move
            // Destroy asset.
            GameObject destroy1 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_42") as GameObject;
            Instantiate(destroy1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block4 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            // As in phases 3, 7 and 11, the centred Block_10 closes the Move layout and no Crate
            // call follows.
            Instantiate(block4, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }

        else if (spawnPhase == 9)
        {
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject destroy1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_42") as GameObject;
            // Phase 9 loads the Idle asset with the same number that phase 8 loads from the Move
            // folder, and sets it with zero rotation.
            Instantiate(destroy1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 0, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            Crate();
        }

        else if (spawnPhase == 10)
        {
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Random.Range(21, 31) gives Destroy_21 through Destroy_30.
            GameObject destroy1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range(21, 31)) as GameObject;
            Instantiate(destroy1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            Crate();
        }

        else if (spawnPhase == 11)
        {
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // This is the Move counterpart of phase 10: the same 21 to 30 range, but taken from
            // the Move Destroy folder, followed by the centred Block_10 and no Crate call.
            GameObject destroy1 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range(21, 31)) as GameObject;
            Instantiate(destroy1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block4 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(block4, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }

        else if (spawnPhase == 12)
        {
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // This fixed Idle Destroy asset is turned 180 degrees, like the randomly drawn ones.
            GameObject destroy1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_44") as GameObject;
            Instantiate(destroy1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            Crate();
        }

        else if (spawnPhase == 13)
        {
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject destroy1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_43") as GameObject;
            // This is another fixed Idle Destroy asset, placed at zero rotation.
            Instantiate(destroy1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 0, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            Crate();
        }

        else if (spawnPhase == 14)
        {
            GameObject block1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Random.Range(31, 41) covers Destroy_31 through Destroy_40, the last of the four
            // ten-wide Idle ranges. No branch draws an Idle Destroy number above 40 at random, so
            // within this method the Idle assets numbered 41 to 45 are reached only through the
            // fixed paths.
            GameObject destroy1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range(31, 41)) as GameObject;
            Instantiate(destroy1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block2, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));

            GameObject block3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Instantiate(block3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));

            // Phase 14 is the last branch. If spawnPhase is set past 14, this method spawns
            // nothing.
            Crate();
        }
    }
}
