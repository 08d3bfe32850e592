/*
 * Moves this object forward each frame at the player's speed once the player is ready, and
 * alternates spawning stretches with pauses. While spawning, each distanceDifficulty units
 * travelled calls Spawning, which runs the current pattern and picks its successor; after 10
 * seconds SpawnPause ends the stretch and picks a new phase. During a pause, covering
 * distancePause units resumes spawning and may call Bonus. isBoss freezes both counters.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class ObstacleManager : MonoBehaviour
{
	public void Start()
	{
		// Integer Random.Range excludes its maximum, so this yields 1 to 7, one per Spawn method.
		this.spawnCurrent = UnityEngine.Random.Range(1, 8);
		this.spawnPhase = 1;
		this.lastSpawnPhase = 1;
		// Exclusive upper bound for RandomSpawnPhase, so phases 1 to 4 until SpawnPause raises it.
		this.spawnPhaseMax = 5;
		this.spawnTimerSwitchPhase = 10f;
		this.startPos = base.transform.position;
		this.distanceDifficulty = 50f;
		this.distancePause = 75f;
	}

	private void Update()
	{
		if (this.gameManager.playerManager.readyToStart)
		{
			// All distances below come from this motion, so a player speed of zero stalls both
			// spawning and pauses.
			base.transform.Translate(new Vector3(0f, 0f, 1f) * Time.deltaTime * this.gameManager.playerSpeed);
			if (this.isSpawning && !this.isBoss)
			{
				this.spawnTimerSwitchPhase -= Time.deltaTime;
				this.currentPos = base.transform.position;
				this.distanceBetween = Vector3.Distance(this.startPos, this.currentPos);
				if (this.distanceBetween >= this.distanceDifficulty)
				{
					// Moving the reference point makes each stretch fire once: with 50, spawns
					// occur at 50, 100, 150 units.
					this.startPos = this.currentPos;
					this.isSpawningDistance = true;
				}
			}
			else if (!this.isSpawning && !this.isBoss)
			{
				// pauseStart records the pause's starting position only on its first frame.
				if (!this.pauseStart)
				{
					this.distanceBetween2 = 0f;
					this.pauseStart = true;
					this.startPos2 = base.transform.position;
				}
				this.currentPos2 = base.transform.position;
				this.distanceBetween2 = Vector3.Distance(this.startPos2, this.currentPos2);
				if (this.distanceBetween2 >= this.distancePause)
				{
					this.startPos2 = this.currentPos2;
					this.isSpawning = true;
					// Phase 15 is not listed, so it never triggers Bonus.
					if (this.spawnPhase == 1 || this.spawnPhase == 2 || this.spawnPhase == 4 || this.spawnPhase == 5 || this.spawnPhase == 6 || this.spawnPhase == 9 || this.spawnPhase == 10 || this.spawnPhase == 12 || this.spawnPhase == 13 || this.spawnPhase == 14)
					{
						this.Bonus();
					}
					this.pauseStart = false;
				}
			}
			if (this.isSpawningDistance && this.isSpawning)
			{
				this.isSpawningDistance = false;
				this.Spawning();
			}
			// The timer only drops while spawning, and SpawnPause resets it to 10.
			if (this.spawnTimerSwitchPhase <= 0f)
			{
				this.SpawnPause();
			}
		}
	}

	public void SpawnPause()
	{
		this.isSpawning = false;
		this.distanceBetween = 0f;
		this.spawnTimerSwitchPhase = 10f;
		// Sets the exclusive bound: difficulty 1 gives phases 1 to 8, 2 gives 1 to 11, 3 gives 1
		// to 14; other values keep the previous bound.
		if (this.gameManager.playerRunDifficulty == 1)
		{
			this.spawnPhaseMax = 9;
		}
		if (this.gameManager.playerRunDifficulty == 2)
		{
			this.spawnPhaseMax = 12;
		}
		if (this.gameManager.playerRunDifficulty == 3)
		{
			this.spawnPhaseMax = 15;
		}
		if (this.gameManager.playerRunDifficulty >= 4)
		{
			int num = UnityEngine.Random.Range(1, 101);
			// Range(1, 101) yields 1 to 100, so 96 to 100 is a 5% chance of phase 15.
			if (num > 95)
			{
				this.spawnPhase = 15;
			}
			else
			{
				this.RandomSpawnPhase();
			}
		}
		else
		{
			this.RandomSpawnPhase();
		}
		// The random draw never reaches 15, so only the 5% branch leads to BossSpawn;
		// lastSpawnPhase is left unchanged then.
		if (this.spawnPhase == 15)
		{
			this.BossSpawn();
		}
	}

	/// <summary>
	/// Keeps drawing via ReRandomSpawnPhase until the phase differs from the last one, e.g. last 3
	/// and draw 3 forces another draw.
	/// </summary>
	public void RandomSpawnPhase()
	{
		this.spawnPhase = UnityEngine.Random.Range(1, this.spawnPhaseMax);
		if (this.spawnPhase == this.lastSpawnPhase)
		{
			this.ReRandomSpawnPhase();
			return;
		}
		this.lastSpawnPhase = this.spawnPhase;
	}

	public void ReRandomSpawnPhase()
	{
		this.spawnPhase = UnityEngine.Random.Range(1, this.spawnPhaseMax);
		if (this.spawnPhase == this.lastSpawnPhase)
		{
			this.RandomSpawnPhase();
			return;
		}
		this.lastSpawnPhase = this.spawnPhase;
	}

	/// <summary>
	/// Fixed successor table: from 5, a draw of 1 to 5 maps to 3, 6, 4, 1 or 7; from 7 only 5 or 6
	/// follow.
	/// </summary>
	public void Spawning()
	{
		if (this.spawnCurrent == 1)
		{
			this.Spawn1();
			int num = UnityEngine.Random.Range(1, 4);
			if (num == 1)
			{
				this.spawnCurrent = 5;
				return;
			}
			if (num == 2)
			{
				this.spawnCurrent = 4;
				return;
			}
			if (num == 3)
			{
				this.spawnCurrent = 2;
				return;
			}
		}
		else if (this.spawnCurrent == 2)
		{
			this.Spawn2();
			int num = UnityEngine.Random.Range(1, 4);
			if (num == 1)
			{
				this.spawnCurrent = 3;
				return;
			}
			if (num == 2)
			{
				this.spawnCurrent = 6;
				return;
			}
			if (num == 3)
			{
				this.spawnCurrent = 1;
				return;
			}
		}
		else if (this.spawnCurrent == 3)
		{
			this.Spawn3();
			int num = UnityEngine.Random.Range(1, 4);
			if (num == 1)
			{
				this.spawnCurrent = 5;
				return;
			}
			if (num == 2)
			{
				this.spawnCurrent = 6;
				return;
			}
			if (num == 3)
			{
				this.spawnCurrent = 2;
				return;
			}
		}
		else if (this.spawnCurrent == 4)
		{
			this.Spawn4();
			int num = UnityEngine.Random.Range(1, 4);
			if (num == 1)
			{
				this.spawnCurrent = 5;
				return;
			}
			if (num == 2)
			{
				this.spawnCurrent = 6;
				return;
			}
			if (num == 3)
			{
				this.spawnCurrent = 1;
				return;
			}
		}
		else if (this.spawnCurrent == 5)
		{
			this.Spawn5();
			int num = UnityEngine.Random.Range(1, 6);
			if (num == 1)
			{
				this.spawnCurrent = 3;
				return;
			}
			if (num == 2)
			{
				this.spawnCurrent = 6;
				return;
			}
			if (num == 3)
			{
				this.spawnCurrent = 4;
				return;
			}
			if (num == 4)
			{
				this.spawnCurrent = 1;
				return;
			}
			if (num == 5)
			{
				this.spawnCurrent = 7;
				return;
			}
		}
		else if (this.spawnCurrent == 6)
		{
			this.Spawn6();
			int num = UnityEngine.Random.Range(1, 6);
			if (num == 1)
			{
				this.spawnCurrent = 3;
				return;
			}
			if (num == 2)
			{
				this.spawnCurrent = 5;
				return;
			}
			if (num == 3)
			{
				this.spawnCurrent = 4;
				return;
			}
			if (num == 4)
			{
				this.spawnCurrent = 2;
				return;
			}
			if (num == 5)
			{
				this.spawnCurrent = 7;
				return;
			}
		}
		else if (this.spawnCurrent == 7)
		{
			this.Spawn7();
			int num = UnityEngine.Random.Range(1, 3);
			if (num == 1)
			{
				this.spawnCurrent = 5;
				return;
			}
			if (num == 2)
			{
				this.spawnCurrent = 6;
			}
		}
	}

	public GameManager gameManager;

	public Transform spawn;

	public Vector3 startPos;

	public Vector3 currentPos;

	public float distanceBetween;

	/// <summary>
	/// Distance travelled between consecutive pattern spawns.
	/// </summary>
	public float distanceDifficulty;

	public Vector3 startPos2;

	public Vector3 currentPos2;

	public float distanceBetween2;

	/// <summary>
	/// Distance a pause lasts before spawning resumes.
	/// </summary>
	public float distancePause;

	public bool pauseStart;

	public bool isSpawningDistance;

	/// <summary>
	/// Pattern to run on the next Spawning call, 1 to 7.
	/// </summary>
	public int spawnCurrent;

	public int spawnPhase;

	public int lastSpawnPhase;

	/// <summary>
	/// Exclusive maximum for random phase draws.
	/// </summary>
	public int spawnPhaseMax;

	public float spawnTimerBase;

	public float spawnTimer;

	public float spawnTimerSwitchPhase;

	public float spawnTimerPause;

	public bool isSpawning;

	public bool isBoss;
}
