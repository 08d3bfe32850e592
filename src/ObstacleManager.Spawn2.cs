/*
 * Builds one row of obstacles whose contents depend on the integer field spawnPhase, loading each
 * prefab by path from a Resources folder and instantiating it at a fixed x offset from the spawn
 * transform. Every handled phase fills four lanes at x−6, x−2, x+2 and x+6, with a Block at x−6
 * and x+2 and a Dodge or Destroy prefab at x−2 and x+6. Phases 3, 7, 8 and 11 draw from the Move
 * folders and add a fifth Block at the spawn point itself. The other phases use the Idle folders
 * and end by calling Crate. Spawn2 only reads spawnPhase and spawn, so the caller must set both
 * before calling it.
 */
using System;
using UnityEngine;

public partial class ObstacleManager : MonoBehaviour
{
	/// <summary>
	/// A spawnPhase outside 1 to 14 matches no branch, so nothing is instantiated and Crate is not
	/// called. If a path does not resolve to a GameObject, the `as` cast yields null and
	/// Instantiate throws. That stops the branch partway, and the obstacles already created stay in
	/// the scene.
	/// </summary>
	public void Spawn2()
	{
		// Phase 1 is the only branch that uses Dodge prefabs. All later phases put Destroy prefabs
		// in the x−2 and x+6 lanes.
		if(spawnPhase == 1)
        {
			// Random.Range with int arguments excludes the upper bound, so Range(1, 21) picks
			// Block_1 to Block_20. Each lane draws independently, so both Block lanes can get the
			// same prefab. For example, a roll of 7 loads "Game/Obstacle/Block/Idle/Block_7".
			GameObject BLOCK1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			// Worked example: with spawn at (10, 0, 5), this Block lands at (4, 0.05, 5). The two
			// outer lanes (±6) are raised by 0.05, while the inner lanes (±2) sit at spawn height.
			// Every Block in every phase gets the same 180° yaw.
			Instantiate(BLOCK1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Range(1, 4) gives Dodge_1 to Dodge_3, since 4 is excluded.
			GameObject DODGE1 = Resources.Load("Game/Obstacle/Dodge/Idle/Dodge_" + UnityEngine.Random.Range(1, 4)) as GameObject;
			// Dodge prefabs keep the identity rotation, unlike the 180° yaw given to the Blocks
			// beside them.
			Instantiate(DODGE1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 0, 0));
			GameObject BLOCK3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK3, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DODGE3 = Resources.Load("Game/Obstacle/Dodge/Idle/Dodge_" + UnityEngine.Random.Range(1, 4)) as GameObject;
			// With spawn at (10, 0, 5), this outer lane lands at (16, 0.05, 5), mirroring the x−6
			// Block at (4, 0.05, 5).
			Instantiate(DODGE3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
			// Crate runs only after all four lanes are instantiated, so an exception from any
			// Instantiate above skips it.
			Crate();
		}
		else if (spawnPhase == 2)
        {
			GameObject BLOCK1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Range(1, 11) picks Destroy_1 to Destroy_10. Phases 6, 10 and 14 shift this to 11–20,
			// 21–30 and 31–40, so each of these phases draws from its own band of ten Idle Destroy
			// prefabs.
			GameObject DESTROY1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + UnityEngine.Random.Range(1, 11)) as GameObject;
			Instantiate(DESTROY1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK3, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY3 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + UnityEngine.Random.Range(1, 11)) as GameObject;
			Instantiate(DESTROY3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			Crate();
		}
		else if (spawnPhase == 3)
		{
			// Move Blocks are drawn from Range(1, 10), which gives 1 to 9. Block_10 is therefore
			// never chosen at random and is loaded only by name for the centre slot below.
			GameObject BLOCK5 = Resources.Load("Game/Obstacle/Block/Move/Block_" + UnityEngine.Random.Range(1, 10)) as GameObject;
			Instantiate(BLOCK5, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Phase 3 uses the same 1–10 band as phase 2 but reads from the Move folder. Phases 7
			// and 11 repeat this layout with bands 11–20 and 21–30.
			GameObject DESTROY5 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + UnityEngine.Random.Range(1, 11)) as GameObject;
			Instantiate(DESTROY5, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK7 = Resources.Load("Game/Obstacle/Block/Move/Block_" + UnityEngine.Random.Range(1, 10)) as GameObject;
			Instantiate(BLOCK7, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY7 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + UnityEngine.Random.Range(1, 11)) as GameObject;
			Instantiate(DESTROY7, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// The fifth obstacle is placed exactly at the spawn position, with no x or y offset.
			// For spawn (10, 0, 5) it sits at (10, 0, 5), midway between the x−2 and x+2 lanes.
			// This branch does not call Crate.
			GameObject BLOCK9 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
			Instantiate(BLOCK9, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
		}
		else if (spawnPhase == 4)
        {
			GameObject BLOCK1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Phases 4, 5, 8, 9, 12 and 13 place one fixed-numbered Destroy prefab in both lanes
			// instead of drawing at random. Those numbers, 41 to 45, lie above the 1–40 reached by
			// the random bands.
			GameObject DESTROY1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_45") as GameObject;
			Instantiate(DESTROY1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK3, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY3 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_45") as GameObject;
			Instantiate(DESTROY3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			Crate();
		}
		else if(spawnPhase == 5)
        {
			GameObject BLOCK1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Phase 5 places Destroy_41 in both Destroy lanes.
			GameObject DESTROY1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_41") as GameObject;
			// Destroy_41 keeps zero rotation, unlike the 180° used for most Destroy prefabs.
			// Phases 9 and 13 do the same with Destroy_42 and Destroy_43.
			Instantiate(DESTROY1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 0, 0));
			GameObject BLOCK3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK3, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY3 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_41") as GameObject;
			Instantiate(DESTROY3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
			Crate();
		}
		else if(spawnPhase == 6)
        {
			GameObject BLOCK1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Range(11, 21) yields Destroy_11 to Destroy_20 in each of the two lanes, drawn
			// independently.
			GameObject DESTROY1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + UnityEngine.Random.Range(11, 21)) as GameObject;
			Instantiate(DESTROY1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK3, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY3 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + UnityEngine.Random.Range(11, 21)) as GameObject;
			Instantiate(DESTROY3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			Crate();
		}
		else if(spawnPhase == 7)
        {
			// Phase 7 repeats the phase 3 layout, including the centre Block_10 and no Crate call,
			// with Move Destroy prefabs from the 11–20 band.
			GameObject BLOCK5 = Resources.Load("Game/Obstacle/Block/Move/Block_" + UnityEngine.Random.Range(1, 10)) as GameObject;
			Instantiate(BLOCK5, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY5 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + UnityEngine.Random.Range(11, 21)) as GameObject;
			Instantiate(DESTROY5, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK7 = Resources.Load("Game/Obstacle/Block/Move/Block_" + UnityEngine.Random.Range(1, 10)) as GameObject;
			Instantiate(BLOCK7, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY7 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + UnityEngine.Random.Range(11, 21)) as GameObject;
			Instantiate(DESTROY7, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK9 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
			Instantiate(BLOCK9, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
		}
		else if(spawnPhase == 8)
        {
			GameObject BLOCK5 = Resources.Load("Game/Obstacle/Block/Move/Block_" + UnityEngine.Random.Range(1, 10)) as GameObject;
			Instantiate(BLOCK5, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Phase 8 loads Destroy_42 from the Move folder with a 180° yaw. Phase 9 loads
			// Destroy_42 from the Idle folder with zero rotation, so the two phases use different
			// resource paths despite the shared number.
			GameObject DESTROY5 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_42") as GameObject;
			Instantiate(DESTROY5, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK7 = Resources.Load("Game/Obstacle/Block/Move/Block_" + UnityEngine.Random.Range(1, 10)) as GameObject;
			Instantiate(BLOCK7, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY7 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_42") as GameObject;
			Instantiate(DESTROY7, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// As in phases 3, 7 and 11, the centre slot always takes Move Block_10 at the spawn
			// position itself.
			GameObject BLOCK9 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
			Instantiate(BLOCK9, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
		}
		else if(spawnPhase == 9)
        {
			GameObject BLOCK1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_42") as GameObject;
			// The Idle Destroy_42 here, like the one at x+6, is left unrotated, matching phases 5
			// and 13.
			Instantiate(DESTROY1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 0, 0));
			GameObject BLOCK3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK3, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY3 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_42") as GameObject;
			Instantiate(DESTROY3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
			Crate();
		}
		else if(spawnPhase == 10)
        {
			GameObject BLOCK1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Range(21, 31) yields Destroy_21 to Destroy_30.
			GameObject DESTROY1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + UnityEngine.Random.Range(21, 31)) as GameObject;
			Instantiate(DESTROY1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK3, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY3 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + UnityEngine.Random.Range(21, 31)) as GameObject;
			Instantiate(DESTROY3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			Crate();
		}
		else if(spawnPhase == 11)
        {
			// Phase 11 is the last Move phase. It keeps the five-obstacle layout with Move Destroy
			// prefabs from the 21–30 band and no Crate call.
			GameObject BLOCK5 = Resources.Load("Game/Obstacle/Block/Move/Block_" + UnityEngine.Random.Range(1, 10)) as GameObject;
			Instantiate(BLOCK5, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY5 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + UnityEngine.Random.Range(21, 31)) as GameObject;
			Instantiate(DESTROY5, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK7 = Resources.Load("Game/Obstacle/Block/Move/Block_" + UnityEngine.Random.Range(1, 10)) as GameObject;
			Instantiate(BLOCK7, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY7 = Resources.Load("Game/Obstacle/Destroy/Move/Destroy_" + UnityEngine.Random.Range(21, 31)) as GameObject;
			Instantiate(DESTROY7, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK9 = Resources.Load("Game/Obstacle/Block/Move/Block_10") as GameObject;
			Instantiate(BLOCK9, new Vector3(spawn.position.x, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
		}
		else if(spawnPhase == 12)
        {
			GameObject BLOCK1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Destroy_44 fills both Destroy lanes with the 180° yaw, as Destroy_45 does in phase
			// 4.
			GameObject DESTROY1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_44") as GameObject;
			Instantiate(DESTROY1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK3, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY3 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_44") as GameObject;
			Instantiate(DESTROY3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			Crate();
		}
		else if(spawnPhase == 13)
        {
			GameObject BLOCK1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Destroy_43 is placed with zero rotation in both lanes, as in the Destroy_41 and Idle
			// Destroy_42 phases.
			GameObject DESTROY1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_43") as GameObject;
			Instantiate(DESTROY1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 0, 0));
			GameObject BLOCK3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK3, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY3 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_43") as GameObject;
			Instantiate(DESTROY3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 0, 0));
			Crate();
		}
		else if(spawnPhase == 14)
        {
			GameObject BLOCK1 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK1, new Vector3(spawn.position.x - 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Range(31, 41) yields Destroy_31 to Destroy_40, the highest of the four random Idle
			// bands.
			GameObject DESTROY1 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + UnityEngine.Random.Range(31, 41)) as GameObject;
			Instantiate(DESTROY1, new Vector3(spawn.position.x - 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject BLOCK3 = Resources.Load("Game/Obstacle/Block/Idle/Block_" + UnityEngine.Random.Range(1, 21)) as GameObject;
			Instantiate(BLOCK3, new Vector3(spawn.position.x + 2, spawn.position.y, spawn.position.z), Quaternion.Euler(0, 180, 0));
			GameObject DESTROY3 = Resources.Load("Game/Obstacle/Destroy/Idle/Destroy_" + UnityEngine.Random.Range(31, 41)) as GameObject;
			Instantiate(DESTROY3, new Vector3(spawn.position.x + 6, spawn.position.y + 0.05f, spawn.position.z), Quaternion.Euler(0, 180, 0));
			// Phase 14 is the highest value handled. Anything larger falls past this branch and
			// spawns nothing.
			Crate();
		}
	}
}
