/*
 * Builds one wave of obstacles across a row at the spawn transform, and the integer spawnPhase
 * picks which of fourteen layouts is used. Each branch loads prefabs by path with Resources.Load,
 * mostly picking a numbered variant with Random.Range, and instantiates them at x offsets of -6,
 * -2, +2 and +6 from spawn.position, keeping its z. Phases 3, 7, 8 and 11 use moving prefabs, add
 * a fixed Block_10 at the centre and skip Crate. Every other phase uses idle prefabs and ends with
 * a call to Crate. The instances that Instantiate returns are discarded, so the method keeps no
 * references to what it spawns.
 */
using UnityEngine;

public partial class ObstacleManager : MonoBehaviour {

    /// <summary>
    /// Each call places one full wave. If spawnPhase is outside 1 to 14, no branch matches, nothing
    /// is spawned and Crate is not called. Every path must name a prefab under a Resources folder.
    /// Resources.Load returns null for a missing path, the as-cast keeps it null, and Instantiate
    /// then throws, which stops the rest of that wave partway through.
    /// </summary>
    public void Spawn3 () {
        /* Normal Obstacle Pattern */
        if (spawnPhase == 1) {
            // Row 1
            GameObject Dodge1 = Resources.Load ("Game/Obstacle/Dodge/Idle/Dodge_" + Random.Range (1, 4)) as GameObject;
            // Random.Range with int arguments excludes its maximum, so (1, 4) picks Dodge_1,
            // Dodge_2 or Dodge_3. This is the only Dodge spawn in the method, and it uses rotation
            // (0, 0, 0) where the blocks use 180 about y. The outer lanes at -6 and +6 are raised
            // 0.05 above spawn.position.y, while the inner lanes sit at it exactly.
            Instantiate (Dodge1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 0, 0));

            // Row 2
            GameObject Block1 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            // Range(1, 21) gives Block_1 to Block_20. Each lane makes its own draw, so two or
            // three lanes can get the same variant. If spawn.position is (0, 1, 50), this block
            // lands at (-2, 1, 50).
            Instantiate (Block1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject Block2 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject Block3 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            // The +6 lane mirrors the -6 lane and gets the same 0.05 lift. With spawn.position (0,
            // 1, 50), it lands at (6, 1.05, 50).
            Instantiate (Block3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Crate runs only after all four obstacles of the wave have been instantiated, in the
            // same call.
            Crate ();
        } else if (spawnPhase == 2) {
            // Row 1
            GameObject Destroy1 = Resources.Load ("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range (1, 11)) as GameObject;
            // Range(1, 11) picks Destroy_1 to Destroy_10 from the Idle folder. Phase 3 draws from
            // the same numbers, but from the Move folder.
            Instantiate (Destroy1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 2
            GameObject Block1 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject Block2 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject Block3 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            Crate ();
        } else if (spawnPhase == 3) {
            // Row 1
            GameObject DestroyM1 = Resources.Load ("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range (1, 11)) as GameObject;
            // In the Move folder, the Destroy variant is drawn from 1 to 10, the same band phase 2
            // uses for Idle.
            Instantiate (DestroyM1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 2
            GameObject BlockM1 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            // Range(1, 10) gives Block_1 to Block_9 from the Move folder. Block_10 can never be
            // drawn at random and is placed only as the fixed centre piece below.
            Instantiate (BlockM1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject BlockM2 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            Instantiate (BlockM2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject BlockM3 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            // The +6 lane still gets the 0.05 lift in moving waves, just as in idle ones.
            Instantiate (BlockM3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Special
            GameObject BlockM10 = Resources.Load ("Game/Obstacle/Block/Move/Block_10") as GameObject;
            // Offset 0 puts this piece midway between the -2 and +2 lanes, at spawn height with no
            // lift. It is the last spawn of the branch, and this branch does not call Crate.
            Instantiate (BlockM10, new Vector3 (spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
        } else if (spawnPhase == 4) {
            // Row 1
            GameObject Destroy1 = Resources.Load ("Game/Obstacle/Destroy/Idle/Destroy_45") as GameObject;
            // Destroy_45 is fixed, so only the three blocks vary in this phase. The fixed variants
            // 41 to 45 lie above every random Destroy band in this method (1-10, 11-20, 21-30,
            // 31-40), so they appear only through their own phases.
            Instantiate (Destroy1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 2
            GameObject Block1 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject Block2 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject Block3 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            Crate ();
        } else if (spawnPhase == 5) {
            // Row 1
            GameObject Destroy1 = Resources.Load ("Game/Obstacle/Destroy/Idle/Destroy_41") as GameObject;
            // Destroy_41 is fixed and uses rotation (0, 0, 0), unlike the 180 used by Destroy_45
            // in phase 4. Phases 9 and 13 also use 0 for their fixed Destroy variants.
            Instantiate (Destroy1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 0, 0));

            // Row 2
            GameObject Block1 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject Block2 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject Block3 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            Crate ();
        } else if (spawnPhase == 6) {
            // Row 1
            GameObject Destroy1 = Resources.Load ("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range (11, 21)) as GameObject;
            // Range(11, 21) picks Destroy_11 to Destroy_20. Phase 7 uses the same band from the
            // Move folder.
            Instantiate (Destroy1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 2
            GameObject Block1 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject Block2 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject Block3 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            Crate ();
        } else if (spawnPhase == 7) {
            // Row 1
            GameObject DestroyM1 = Resources.Load ("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range (11, 21)) as GameObject;
            // This is the Move counterpart of phase 6's band, 11 to 20. The three blocks still
            // come from Move variants 1 to 9.
            Instantiate (DestroyM1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 2
            GameObject BlockM1 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            Instantiate (BlockM1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject BlockM2 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            Instantiate (BlockM2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject BlockM3 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            Instantiate (BlockM3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Special
            GameObject BlockM10 = Resources.Load ("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate (BlockM10, new Vector3 (spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
        } else if (spawnPhase == 8) {
            // Row 1
            GameObject DestroyM1 = Resources.Load ("Game/Obstacle/Destroy/Move/Destroy_42") as GameObject;
            // Move/Destroy_42 is fixed. It is a different asset path from Idle/Destroy_42 in phase
            // 9, so each path needs its own prefab.
            Instantiate (DestroyM1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 2
            GameObject BlockM1 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            Instantiate (BlockM1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject BlockM2 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            Instantiate (BlockM2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject BlockM3 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            Instantiate (BlockM3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Special
            GameObject BlockM10 = Resources.Load ("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate (BlockM10, new Vector3 (spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
        } else if (spawnPhase == 9) {
            // Row 1
            GameObject Destroy1 = Resources.Load ("Game/Obstacle/Destroy/Idle/Destroy_42") as GameObject;
            // Idle/Destroy_42 is fixed and faces rotation (0, 0, 0). The three blocks are still
            // drawn from Idle 1 to 20.
            Instantiate (Destroy1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 0, 0));

            // Row 2
            GameObject Block1 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject Block2 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject Block3 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            Crate ();
        } else if (spawnPhase == 10) {
            // Row 1
            GameObject Destroy1 = Resources.Load ("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range (21, 31)) as GameObject;
            // Range(21, 31) picks Destroy_21 to Destroy_30. Phase 11 mirrors this band with Move
            // prefabs.
            Instantiate (Destroy1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 2
            GameObject Block1 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject Block2 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject Block3 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            Crate ();
        } else if (spawnPhase == 11) {
            // Row 1
            GameObject DestroyM1 = Resources.Load ("Game/Obstacle/Destroy/Move/Destroy_" + Random.Range (21, 31)) as GameObject;
            // In the Move folder, the Destroy variant is drawn from 21 to 30. As in the other
            // moving waves, Block_10 sits at the centre and Crate is not called.
            Instantiate (DestroyM1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 2
            GameObject BlockM1 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            Instantiate (BlockM1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject BlockM2 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            Instantiate (BlockM2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject BlockM3 = Resources.Load ("Game/Obstacle/Block/Move/Block_" + Random.Range (1, 10)) as GameObject;
            Instantiate (BlockM3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Special
            GameObject BlockM10 = Resources.Load ("Game/Obstacle/Block/Move/Block_10") as GameObject;
            Instantiate (BlockM10, new Vector3 (spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
        } else if (spawnPhase == 12) {
            // Row 1
            GameObject Destroy1 = Resources.Load ("Game/Obstacle/Destroy/Idle/Destroy_44") as GameObject;
            // Destroy_44 is fixed and keeps the 180 rotation about y, as Destroy_45 does in phase
            // 4.
            Instantiate (Destroy1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 2
            GameObject Block1 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject Block2 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject Block3 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            Crate ();
        } else if (spawnPhase == 13) {
            // Row 1
            GameObject Destroy1 = Resources.Load ("Game/Obstacle/Destroy/Idle/Destroy_43") as GameObject;
            // Destroy_43 is fixed and uses rotation (0, 0, 0), like Destroy_41 and
            // Idle/Destroy_42.
            Instantiate (Destroy1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 0, 0));

            // Row 2
            GameObject Block1 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject Block2 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject Block3 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            Crate ();
        } else if (spawnPhase == 14) {
            // Row 1
            GameObject Destroy1 = Resources.Load ("Game/Obstacle/Destroy/Idle/Destroy_" + Random.Range (31, 41)) as GameObject;
            // Range(31, 41) picks Destroy_31 to Destroy_40. This is the highest random band, and
            // no moving branch in this method draws from it.
            Instantiate (Destroy1, new Vector3 (spawn.position.x - 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 2
            GameObject Block1 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block1, new Vector3 (spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));
            GameObject Block2 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block2, new Vector3 (spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler (0, 180, 0));

            // Row 3
            GameObject Block3 = Resources.Load ("Game/Obstacle/Block/Idle/Block_" + Random.Range (1, 21)) as GameObject;
            Instantiate (Block3, new Vector3 (spawn.position.x + 6, (spawn.position.y + 0.05f), spawn.position.z), Quaternion.Euler (0, 180, 0));

            // This is the last branch, and there is no final else. A spawnPhase past 14 leaves the
            // method without spawning anything or calling Crate.
            Crate ();
        }
    }
}
