/*
 * Builds one row of obstacles around the spawn anchor, picking prefabs from Resources by the
 * current value of spawnPhase. Every handled phase fills the same four slots, at x offsets of -6,
 * -2, +2 and +6 from spawn.position, alternating a Dodge or Destroy prefab with a Block prefab.
 * Phases 3, 7, 8 and 11 load both kinds from the Move folders and add a fifth block at the centre
 * instead of calling Crate. Every other handled phase loads from the Idle folders and ends with
 * Crate. Prefab numbers are either drawn with Random.Range or fixed per phase, so two calls in the
 * same phase can give different rows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class ObstacleManager : MonoBehaviour {

    /// <summary>
    /// Reads spawnPhase and spawn but changes neither, so repeated calls in one phase keep using
    /// the same branch. Only values 1 to 14 have a branch; any other value, including 0 or a
    /// negative, falls through every test and nothing is spawned. Worked example: with
    /// spawn.position at (10, 1, 5) the four slots land at x = 4, 8, 12 and 16, with y = 1.05, 1, 1
    /// and 1.05.
    /// </summary>
    public void Spawn1() {
        // Phase 1 is the only branch that uses Dodge prefabs; every later phase puts Destroy
        // prefabs in the same two slots.
        if (spawnPhase == 1) {
            // The int overload of Random.Range excludes its upper bound, so this yields 1, 2 or 3,
            // never 4.
            int dodgeNb = Random.Range(1, 4);
            // The number is appended to the path, e.g. 2 gives "Game/Obstacle/Dodge/Idle/Dodge_2".
            // If no prefab exists at that path, Resources.Load returns null, the cast keeps it
            // null, and the Instantiate on the next line throws instead of skipping the slot.
            GameObject dodgePrefab = Resources.Load("Game/Obstacle/Dodge/Idle/Dodge_" + dodgeNb) as GameObject;
            // Leftmost slot, 6 units left of the anchor and lifted 0.05. Dodge prefabs keep their
            // authored rotation; Destroy prefabs in later phases are mostly turned 180 degrees.
            Instantiate(dodgePrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            // Range(1, 21) gives Block_1 through Block_20 from the Idle folder.
            int blockNb = Random.Range(1, 21);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb) as GameObject;
            // Blocks are always spawned turned 180 degrees about the y axis, in every phase and
            // every slot.
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            
            // The second pair rolls its numbers independently, so both Dodge slots may get the
            // same prefab or different ones.
            int dodgeNb2 = Random.Range(1, 4);
            GameObject dodgePrefab2 = Resources.Load("Game/Obstacle/Dodge/Idle/Dodge_" + dodgeNb2) as GameObject;
            // The inner slots at -2 and +2 sit exactly at the anchor height. The 0.05 lift follows
            // the slot, not the kind of prefab, so this Dodge is not raised while the first one
            // was.
            Instantiate(dodgePrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int blockNb2 = Random.Range(1, 21);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb2) as GameObject;
            // Rightmost slot, mirroring the leftmost one with the same 0.05 lift.
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Runs only after all four objects exist. The Move phases (3, 7, 8, 11) never reach a
            // Crate call.
            Crate();
        } else if (spawnPhase == 2) {
            // Phase 2 swaps Dodge for Destroy prefabs, drawing 1 to 10 from the Idle folder; the
            // block slots are chosen exactly as in phase 1.
            int destroyNb = Random.Range(1, 11);
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb) as GameObject;
            // Unlike the Dodge prefabs of phase 1, these Destroy prefabs are turned 180 degrees.
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb = Random.Range(1, 21);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Independent second roll; the same Destroy number may come up in both slots.
            int destroyNb2 = Random.Range(1, 11);
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb2 = Random.Range(1, 21);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Same closing step as phase 1, after all four obstacles exist.
            Crate();
        } else if (spawnPhase == 3) {
            // Phase 3 draws Destroy 1 to 10 like phase 2, but from the Move folder, so the path
            // and the loaded asset differ even when the number matches.
            int destroyNb = Random.Range(1, 11);
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + destroyNb) as GameObject;
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Range(1, 10) stops at 9 because the upper bound is excluded. Block_10 from the Move
            // folder is therefore never drawn at random and appears only as the fixed centre
            // block.
            int blockNb = Random.Range(1, 10);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Move/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int destroyNb2 = Random.Range(1, 11);
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + destroyNb2) as GameObject;
            // Second Move Destroy at +2, turned 180 degrees like the one at -6.
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb2 = Random.Range(1, 10);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Move/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // The centre slot at x offset 0 is empty in the Idle phases; here it gets Move
            // Block_10, placed at spawn.position itself with no lift, giving five objects in all.
            GameObject centreBlockPrefab = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(centreBlockPrefab, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
        } else if (spawnPhase == 4) {
            // Phase 4 fixes the Destroy number at 45 instead of rolling it, so both Destroy slots
            // load the same prefab.
            int destroyNb = 45;
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb) as GameObject;
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // The blocks are still random Idle ones from 1 to 20, as in phases 1 and 2.
            int blockNb = Random.Range(1, 21);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Same fixed number, so the +2 slot repeats the prefab used at -6.
            int destroyNb2 = 45;
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb2 = Random.Range(1, 21);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Idle phase, so it closes with Crate like phases 1 and 2.
            Crate();
        } else if (spawnPhase == 5) {
            // Phase 5 also uses a fixed Idle Destroy, number 41.
            int destroyNb = 41;
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb) as GameObject;
            // Here the Destroy prefab keeps rotation 0, unlike phase 4; phases 9 and 13 do the
            // same.
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int blockNb = Random.Range(1, 21);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // The second fixed Destroy uses the same number and the same unrotated placement at
            // +2.
            int destroyNb2 = 41;
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int blockNb2 = Random.Range(1, 21);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Idle phase, so the row ends with Crate.
            Crate();
        } else if (spawnPhase == 6) {
            // Phase 6 returns to random Destroy prefabs, one band higher: Range(11, 21) gives 11
            // to 20.
            int destroyNb = Random.Range(11, 21);
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb) as GameObject;
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb = Random.Range(1, 21);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Independent draw from the same 11 to 20 band.
            int destroyNb2 = Random.Range(11, 21);
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb2 = Random.Range(1, 21);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Idle phase, so it closes with Crate.
            Crate();
        } else if (spawnPhase == 7) {
            // Phase 7 uses the 11 to 20 band of phase 6 but from the Move folder, with random Move
            // blocks.
            int destroyNb = Random.Range(11, 21);
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + destroyNb) as GameObject;
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Again 1 to 9 only, leaving Block_10 for the centre.
            int blockNb = Random.Range(1, 10);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Move/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int destroyNb2 = Random.Range(11, 21);
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb2 = Random.Range(1, 10);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Move/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Centre block identical to phase 3: Move Block_10 at the anchor, turned 180 degrees,
            // and no Crate afterwards.
            GameObject centreBlockPrefab = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(centreBlockPrefab, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
        } else if (spawnPhase == 8) {
            // Phase 8 is the one Move phase with a fixed Destroy number, 42, loaded from the Move
            // folder.
            int destroyNb = 42;
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + destroyNb) as GameObject;
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb = Random.Range(1, 10);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Move/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // The second slot repeats the same fixed Move Destroy.
            int destroyNb2 = 42;
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb2 = Random.Range(1, 10);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Move/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Fifth, centre block as in the other Move phases.
            GameObject centreBlockPrefab = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(centreBlockPrefab, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
        }
        else if (spawnPhase == 9) {
            // Phase 9 reuses number 42 but from the Idle folder, so this path names a different
            // asset from phase 8's Move Destroy_42. Both copies keep rotation 0.
            int destroyNb = 42;
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb) as GameObject;
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            // Idle blocks drawn from 1 to 20.
            int blockNb = Random.Range(1, 21);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Same fixed Idle prefab in the +2 slot.
            int destroyNb2 = 42;
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int blockNb2 = Random.Range(1, 21);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Idle phase, so it closes with Crate.
            Crate();
        }
        else if (spawnPhase == 10) {
            // Phase 10 steps to the next random band: Range(21, 31) gives Destroy 21 to 30 from
            // the Idle folder.
            int destroyNb = Random.Range(21, 31);
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb) as GameObject;
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb = Random.Range(1, 21);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Independent draw from 21 to 30; it can match the first.
            int destroyNb2 = Random.Range(21, 31);
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb2 = Random.Range(1, 21);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Idle phase, so it closes with Crate.
            Crate();
        }
        else if (spawnPhase == 11) {
            // Phase 11 draws from the same 21 to 30 band, but from the Move folder.
            int destroyNb = Random.Range(21, 31);
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + destroyNb) as GameObject;
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Move blocks again limited to 1 to 9.
            int blockNb = Random.Range(1, 10);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Move/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            int destroyNb2 = Random.Range(21, 31);
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb2 = Random.Range(1, 10);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Move/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Centre Move Block_10, as in phases 3, 7 and 8; no Crate follows.
            GameObject centreBlockPrefab = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate(centreBlockPrefab, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
        }
        else if (spawnPhase == 12) {
            // Phase 12 fixes the Idle Destroy at 44, turned 180 degrees like phase 4.
            int destroyNb =44;
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb) as GameObject;
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb = Random.Range(1, 21);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Same fixed prefab repeated at +2.
            int destroyNb2 = 44;
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb2 = Random.Range(1, 21);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Idle phase, so it closes with Crate.
            Crate();
        }
        else if (spawnPhase == 13) {
            // Phase 13 fixes the Idle Destroy at 43 and, like phases 5 and 9, keeps it unrotated.
            int destroyNb = 43;
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb) as GameObject;
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int blockNb = Random.Range(1, 21);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Second copy of Destroy_43, also at rotation 0.
            int destroyNb2 = 43;
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 0f, 0f));
            int blockNb2 = Random.Range(1, 21);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // Idle phase, so it closes with Crate.
            Crate();
        }
        else if (spawnPhase == 14) {
            // Phase 14 uses the highest random band, Range(31, 41), giving Destroy 31 to 40. The
            // fixed numbers 41 to 45 sit above every random band, so random draws never reach
            // them.
            int destroyNb = Random.Range(31, 41);
            GameObject destroyPrefab = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb) as GameObject;
            Instantiate(destroyPrefab, new Vector3(spawn.position.x - 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb = Random.Range(1, 21);
            GameObject blockPrefab = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb) as GameObject;
            Instantiate(blockPrefab, new Vector3(spawn.position.x - 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));

            // Independent draw from 31 to 40.
            int destroyNb2 = Random.Range(31, 41);
            GameObject destroyPrefab2 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + destroyNb2) as GameObject;
            Instantiate(destroyPrefab2, new Vector3(spawn.position.x + 2f, spawn.position.y, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            int blockNb2 = Random.Range(1, 21);
            GameObject blockPrefab2 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + blockNb2) as GameObject;
            Instantiate(blockPrefab2, new Vector3(spawn.position.x + 6f, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0f, 180f, 0f));
            // This is the last branch. Any spawnPhase above 14 matches none of them, so the call
            // returns without loading anything or calling Crate.
            Crate();
        }
    }
}
