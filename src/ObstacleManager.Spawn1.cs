using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class ObstacleManager : MonoBehaviour {

    /// <summary>
    /// Builds one row of four obstacles across spawn, at x offsets -6, -2, +2 and +6. The two outer
    /// slots (-6 and +6) sit 0.05 higher than the inner two. In every phase the slots alternate: a
    /// non-block piece at -6 and +2, a block at -2 and +6. Any spawnPhase outside 1 to 14 spawns
    /// nothing and no crate.
    /// </summary>
    public void Spawn1() {
        if (spawnPhase == 1) {
            int RDXL1_D = Random.Range(1, 4);
            // Each call loads the prefab again through Resources.Load, once for every slot. The
            // returned instances are not stored, so cleanup of these objects must happen
            // elsewhere.
            GameObject Go1 = Resources.Load("Game/Obstacle/Dodge/Idle/Dodge_" + RDXL1_D) as GameObject;
            // Only dodge pieces are spawned with no yaw in this phase. The blocks beside them are
            // turned 180 degrees, so the two kinds face opposite ways.
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            // Random.Range with int arguments excludes the upper bound, so 1..21 gives Block_1 to
            // Block_20, and 1..4 above gives Dodge_1 to Dodge_3. Each Resources path must exist
            // for every index in the range, or the cast yields null and Instantiate fails.
            int RDXL1_B = Random.Range(1, 21);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL1_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            
            // The second pair draws its own indices, so the two dodges, or the two blocks, in one
            // row can be the same or different variants.
            int RDXL1_DD = Random.Range(1, 4);
            GameObject Go5 = Resources.Load("Game/Obstacle/Dodge/Idle/Dodge_" + RDXL1_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int RDXL1_BB = Random.Range(1, 21);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL1_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // The crate is added after the four-slot row. Phases 3, 7, 8 and 11 never call it.
            Crate();
        } else if (spawnPhase == 2) {
            // Destructible pieces use indices 1..10 here. Phases 6, 10 and 14 use the bands
            // 11..20, 21..30 and 31..40. Raising difficulty moves to a new band of prefabs, not a
            // wider one.
            int RDXL2_D = Random.Range(1, 11);
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL2_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL2_B = Random.Range(1, 21);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL2_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL2_DD = Random.Range(1, 11);
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL2_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL2_BB = Random.Range(1, 21);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL2_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            Crate();
        } else if (spawnPhase == 3) {
            int RDXL3_D = Random.Range(1, 11);
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + RDXL3_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Moving blocks are drawn only from 1..9. Block_10 is held back and placed by itself
            // at the row centre below, so it can never also fill a side slot.
            int RDXL3_B = Random.Range(1, 10);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Move/Block_" + RDXL3_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL3_DD = Random.Range(1, 11);
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + RDXL3_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL3_BB = Random.Range(1, 10);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Move/Block_" + RDXL3_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // This is a fifth piece at the exact spawn position with x offset 0, between the -2
            // and +2 slots. It takes the place of the crate in the moving phases 3, 7, 8 and 11.
            GameObject Go9 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(Go9, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
        } else if (spawnPhase == 4) {
            // Phases 4, 5, 8, 9, 12 and 13 pin the destructible piece to one prefab index (41 to
            // 45), outside the random bands 1..40. Both destructible slots then hold the same
            // piece.
            int RDXL4_D = 45;
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL4_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL4_B = Random.Range(1, 21);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL4_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL4_DD = 45;
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL4_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL4_BB = Random.Range(1, 21);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL4_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            Crate();
        } else if (spawnPhase == 5) {
            // This fixed piece, like those in phases 9 and 13, is spawned with no yaw, while the
            // blocks in the same row keep their 180-degree turn. Changing the rotation here
            // changes which way it faces.
            int RDXL5_D = 41;
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL5_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int RDXL5_B = Random.Range(1, 21);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL5_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL5_DD = 41;
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL5_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int RDXL5_BB = Random.Range(1, 21);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL5_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            Crate();
        } else if (spawnPhase == 6) {
            int RDXL6_D = Random.Range(11, 21);
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL6_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL6_B = Random.Range(1, 21);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL6_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL6_DD = Random.Range(11, 21);
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL6_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL6_BB = Random.Range(1, 21);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL6_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            Crate();
        } else if (spawnPhase == 7) {
            int RDXL7_D = Random.Range(11, 21);
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + RDXL7_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL7_B = Random.Range(1, 10);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Move/Block_" + RDXL7_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL7_DD = Random.Range(11, 21);
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + RDXL7_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL7_BB = Random.Range(1, 10);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Move/Block_" + RDXL7_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            GameObject Go9 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(Go9, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
        } else if (spawnPhase == 8) {
            // This is the same index 42 as phase 9, but loaded from the Move folder instead of
            // Idle. Destroy_42 has to exist in both folders.
            int RDXL8_D = 42;
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + RDXL8_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL8_B = Random.Range(1, 10);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Move/Block_" + RDXL8_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL8_DD = 42;
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + RDXL8_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL8_BB = Random.Range(1, 10);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Move/Block_" + RDXL8_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            GameObject Go9 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(Go9, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
        }
        else if (spawnPhase == 9) {
            // Phase 9 reuses index 42 from the Idle folder and spawns it unrotated, unlike phase
            // 8's rotated Move variant.
            int RDXL9_D = 42;
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL9_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int RDXL9_B = Random.Range(1, 21);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL9_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL9_DD = 42;
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL9_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int RDXL9_BB = Random.Range(1, 21);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL9_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            Crate();
        }
        else if (spawnPhase == 10) {
            // Indices 21..30 give Destroy_21 to Destroy_30. Phase 11 uses the same band from the
            // Move folder, so both folders need these indices.
            int RDXL10_D = Random.Range(21, 31);
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL10_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL10_B = Random.Range(1, 21);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL10_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL10_DD = Random.Range(21, 31);
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL10_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL10_BB = Random.Range(1, 21);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL10_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            Crate();
        }
        else if (spawnPhase == 11) {
            int RDXL11_D = Random.Range(21, 31);
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + RDXL11_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL11_B = Random.Range(1, 10);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Move/Block_" + RDXL11_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL11_DD = Random.Range(21, 31);
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + RDXL11_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL11_BB = Random.Range(1, 10);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Move/Block_" + RDXL11_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            GameObject Go9 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(Go9, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
        }
        else if (spawnPhase == 12) {
            // This is a fixed Idle variant that keeps the usual 180-degree turn. In phase 13,
            // index 43 is left unrotated.
            int RDXL12_D =44;
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL12_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL12_B = Random.Range(1, 21);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL12_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL12_DD = 44;
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL12_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL12_BB = Random.Range(1, 21);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL12_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            Crate();
        }
        else if (spawnPhase == 13) {
            int RDXL13_D = 43;
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL13_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int RDXL13_B = Random.Range(1, 21);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL13_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL13_DD = 43;
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL13_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int RDXL13_BB = Random.Range(1, 21);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL13_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            Crate();
        }
        else if (spawnPhase == 14) {
            // Indices 31..40 give Destroy_31 to Destroy_40, the highest random band. It sits just
            // below the fixed indices 41 to 45 used elsewhere.
            int RDXL14_D = Random.Range(31, 41);
            GameObject Go1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL14_D) as GameObject;
            Instantiate(Go1, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL14_B = Random.Range(1, 21);
            GameObject Go3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL14_B) as GameObject;
            Instantiate(Go3, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int RDXL14_DD = Random.Range(31, 41);
            GameObject Go5 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + RDXL14_DD) as GameObject;
            Instantiate(Go5, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int RDXL14_BB = Random.Range(1, 21);
            GameObject Go7 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + RDXL14_BB) as GameObject;
            Instantiate(Go7, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            Crate();
        }
    }
}
