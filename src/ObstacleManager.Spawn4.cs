/*
 * Builds one row of obstacles at the spawn transform, choosing prefabs by the current value of
 * spawnPhase. Each phase from 1 to 14 loads prefabs by path from Resources and instantiates them
 * at four x offsets from spawn: -6, -2, +2 and +6. The first three slots always hold blocks, and
 * the phase decides whether those come from the Idle or the Move folder and which Dodge or Destroy
 * prefab fills the fourth slot. Idle phases then call Crate, while phases 3, 7, 8 and 11 add a
 * fixed Block_10 at the centre instead. Any spawnPhase outside 1 to 14 spawns nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class ObstacleManager : MonoBehaviour
{
    /// <summary>
    /// Only the first matching branch runs, so each call places a single row. Unity's integer
    /// Random.Range excludes its upper bound, so Range(1, 21) yields 1 to 20 and Range(1, 10)
    /// yields 1 to 9. Prefabs are loaded again on every call. If a path names no GameObject, the
    /// as-cast gives null and Instantiate throws, and any slots already placed in that row stay in
    /// the scene.
    /// </summary>
    public void Spawn4()
    {
        // Phase 1 is the only phase that draws from the Dodge folder, and its fourth slot gets one
        // of Dodge_1 to Dodge_3.
        if (spawnPhase == 1)
        {
            // The outer lanes sit 0.05 above the inner ones. For example, with spawn at (10, 0,
            // 50) this block lands at (4, 0.05, 50) and the next one at (8, 0, 50). Euler(0, 180,
            // 0) gives every block a half turn about the vertical axis.
            GameObject A = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(A, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            // Each slot rolls its own index, so two or three lanes can end up with the same Block
            // prefab.
            GameObject B = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(B, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject C = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(C, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject D = Resources.Load("Game/Obstacle/Dodge/Idle/Dodge_" + Random.Range(1, 4)) as GameObject;
            // This prefab keeps identity rotation instead of the half turn used for the blocks, as
            // do the fourth slots of phases 5, 9 and 13.
            Object.Instantiate(D, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            // Crate runs only after all four lanes are placed. Every Idle phase calls it and the
            // Move phases skip it.
            Crate();
        }
        else if (spawnPhase == 2)
        {
            // Phase 2 keeps phase 1's three Idle blocks and swaps the Dodge lane for an Idle
            // Destroy prefab with the half turn.
            GameObject A = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(A, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject B = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(B, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject C = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(C, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            // Destroy indices run 1 to 10 here. Later Idle phases move this window to 11-20, 21-30
            // and 31-40, or use one fixed number.
            GameObject D = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range(1, 11)) as GameObject;
            Object.Instantiate(D, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 3)
        {
            // Move blocks are rolled from 1 to 9, which leaves Block_10 for the fixed centre slot
            // added at the end of the branch.
            int A1 = Random.Range(1, 10);
            int B1 = Random.Range(1, 10);
            int C1 = Random.Range(1, 10);
            // E1 covers 1 to 10, the same window as phase 2, but it is loaded from the Move
            // Destroy folder. All four indices are drawn before any load or instantiate happens.
            int E1 = Random.Range(1, 11);
            GameObject A = Resources.Load("Game/Obstacle/Block/Move/Block_" + A1) as GameObject;
            Object.Instantiate(A, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject B = Resources.Load("Game/Obstacle/Block/Move/Block_" + B1) as GameObject;
            Object.Instantiate(B, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject C = Resources.Load("Game/Obstacle/Block/Move/Block_" + C1) as GameObject;
            Object.Instantiate(C, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject D = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + E1) as GameObject;
            Object.Instantiate(D, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            // The fifth prefab sits exactly at spawn's position with no height offset, midway
            // between the -2 and +2 lanes. This phase makes no Crate call.
            GameObject E = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Object.Instantiate(E, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if (spawnPhase == 4)
        {
            // Phase 4 follows phase 2 except that the fourth lane is always the Idle prefab
            // Destroy_45.
            GameObject D = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(D, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject E = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(E, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject F = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(F, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject G = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_45") as GameObject;
            Object.Instantiate(G, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 5)
        {
            // Phase 5 uses the same three Idle blocks, with the single prefab Destroy_41 in the
            // fourth lane.
            GameObject A = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(A, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject B = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(B, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject C = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(C, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject D = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_41") as GameObject;
            // Identity rotation here, unlike the half turn Destroy prefabs get in phases 2, 4, 6,
            // 10, 12 and 14.
            Object.Instantiate(D, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            Crate();
        }
        else if (spawnPhase == 6)
        {
            // Phase 6 is the Idle row with its Destroy index drawn from the second window.
            GameObject D = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(D, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject E = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(E, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject F = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(F, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            // Range(11, 21) yields 11 to 20.
            GameObject G = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range(11, 21)) as GameObject;
            Object.Instantiate(G, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 7)
        {
            // Phase 7 has the same shape as phase 3, but its Move Destroy index comes from 11 to
            // 20 and is rolled inline.
            int A2 = Random.Range(1, 10);
            int B2 = Random.Range(1, 10);
            int C2 = Random.Range(1, 10);
            GameObject A = Resources.Load("Game/Obstacle/Block/Move/Block_" + A2) as GameObject;
            Object.Instantiate(A, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject B = Resources.Load("Game/Obstacle/Block/Move/Block_" + B2) as GameObject;
            Object.Instantiate(B, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject C = Resources.Load("Game/Obstacle/Block/Move/Block_" + C2) as GameObject;
            Object.Instantiate(C, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject D = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range(11, 21)) as GameObject;
            Object.Instantiate(D, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject E = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Object.Instantiate(E, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if (spawnPhase == 8)
        {
            // Phase 8 rolls its Move block indices inline rather than ahead of time, so the random
            // draws still follow lane order from left to right.
            GameObject A = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Object.Instantiate(A, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject B = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Object.Instantiate(B, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject C = Resources.Load("Game/Obstacle/Block/Move/Block_" + Random.Range(1, 10)) as GameObject;
            Object.Instantiate(C, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            // The fourth lane is always the Move prefab Destroy_42. Phase 9 uses the same number
            // from the Idle folder.
            GameObject D = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_42") as GameObject;
            Object.Instantiate(D, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject E = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Object.Instantiate(E, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if (spawnPhase == 9)
        {
            // Phase 9 is an Idle row that ends in a fixed Destroy prefab and a Crate call.
            GameObject D = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(D, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject E = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(E, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject F = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(F, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject G = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_42") as GameObject;
            // The Idle Destroy_42 keeps identity rotation, while phase 8's Move Destroy_42 gets
            // the half turn.
            Object.Instantiate(G, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            Crate();
        }
        else if (spawnPhase == 10)
        {
            // E5 is drawn before the three block indices, so it uses the first random value of
            // this row. Its range is 21 to 30.
            int E5 = Random.Range(21, 31);
            GameObject D = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(D, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject E = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(E, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject F = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(F, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject G = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + E5) as GameObject;
            Object.Instantiate(G, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 11)
        {
            // Phase 11 is the Move counterpart of phase 10. It pairs Move blocks from 1 to 9 with
            // a Move Destroy index from 21 to 30, and all four are rolled before loading.
            int A4 = Random.Range(1, 10);
            int B4 = Random.Range(1, 10);
            int C4 = Random.Range(1, 10);
            int E6 = Random.Range(21, 31);
            GameObject A = Resources.Load("Game/Obstacle/Block/Move/Block_" + A4) as GameObject;
            Object.Instantiate(A, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject B = Resources.Load("Game/Obstacle/Block/Move/Block_" + B4) as GameObject;
            Object.Instantiate(B, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject C = Resources.Load("Game/Obstacle/Block/Move/Block_" + C4) as GameObject;
            Object.Instantiate(C, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject D = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + E6) as GameObject;
            Object.Instantiate(D, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            // The centre Block_10 is placed last, after the four lanes, just as in phases 3, 7 and
            // 8.
            GameObject E = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Object.Instantiate(E, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
        }
        else if (spawnPhase == 12)
        {
            // Phase 12 is the Idle row with the fixed Destroy_44 turned half around.
            GameObject D = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(D, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject E = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(E, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject F = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(F, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject G = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_44") as GameObject;
            Object.Instantiate(G, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            Crate();
        }
        else if (spawnPhase == 13)
        {
            // Phase 13 draws three Idle blocks and then places a single fixed Destroy prefab.
            GameObject E = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(E, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject F = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(F, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject G = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(G, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject H = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_43") as GameObject;
            // Destroy_43 keeps identity rotation, like the fourth slots of phases 1, 5 and 9.
            Object.Instantiate(H, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
            Crate();
        }
        else if (spawnPhase == 14)
        {
            // E7 covers 31 to 40, the highest Destroy window this method uses. Like E5 in phase
            // 10, it is rolled before the blocks.
            int E7 = Random.Range(31, 41);
            GameObject E = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(E, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject F = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(F, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject G = Resources.Load("Game/Obstacle/Block/Idle/Block_" + Random.Range(1, 21)) as GameObject;
            Object.Instantiate(G, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
            GameObject H = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + E7) as GameObject;
            Object.Instantiate(H, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
            // As in the other Idle phases, Crate follows the row. This is the last branch, so a
            // spawnPhase above 14 reaches the end of the method having placed nothing.
            Crate();
        }
    }
}
