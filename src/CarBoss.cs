/*
 * Drives a boss vehicle that, once StartBoss switches it on, advances each frame at the game
 * manager's player speed and attacks a player it detects behind it. Each Update casts five rays
 * toward world -Z from lateral offsets 0, ±4 and ±8 and stores the results in the sight flags. A
 * front sighting starts both the Shooting and Launching coroutines, a side sighting only
 * Launching, and the shooting and launching flags act as cooldown locks. Shot spends armor before
 * life, calls LostArmor when armor reaches zero, calls Kill when life runs out, and calls Turn
 * every fifth hit to swap the car sideways between Carposition 1 and 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarBoss : MonoBehaviour
{
    /// <summary>
    /// Filled in Start from the object named GameManager; Update reads its playerSpeed and Kill
    /// uses the obstacle manager taken from it.
    /// </summary>
    [HideInInspector] public GameManager gameManager;
    [HideInInspector] public ObstacleManager obstacleManager;

    public GameObject player;
    public GameObject boss;

    public GameObject weaponFxPos;
    public GameObject weaponFx;
    public GameObject bullet;

    public GameObject currentExplosive;
    public GameObject armorObject;
    public GameObject startBossObject;
    public GameObject engine;
    public GameObject Tyre1;
    public GameObject Tyre2;

    /// <summary>
    /// Shared output of every raycast in Update, so it holds only the most recent hit.
    /// </summary>
    public RaycastHit hit;

    public bool startBoss;
    public bool playerInSightFront;
    public bool playerInSightRight;
    public bool playerInSightLeft;
    public bool playerInSightRightRight;
    public bool playerInSightLeftLeft;

    public bool shooting;
    public bool launching;

    public bool lostArmor;
    public bool death;

    /// <summary>
    /// Counts hits since the last turn; Shot resets it to 0 when it reaches 5.
    /// </summary>
    public int shotCount;
    /// <summary>
    /// Side position toggled by Turn: 1 moves right by 4 and becomes 2, 2 moves left by 4 and
    /// becomes 1, and any other value produces no move.
    /// </summary>
    public int Carposition;

    /// <summary>
    /// Hit points, reduced only once armor is spent; Kill runs when it reaches 0 or below.
    /// </summary>
    public int life;
    public int armor;

    public float speed;

    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        obstacleManager = gameManager.obstacleManager;
    }

    void Update()
    {
        if (startBoss)
        {
            // Moves along local +Z at the player's rate and hands the player reference to the
            // BossManager every frame.
            transform.Translate(new Vector3(0, 0, 1) * Time.deltaTime * gameManager.playerSpeed);
            boss.GetComponent<BossManager>().player = player;
        }

        // The ray starts 1 unit above the car and tests only layer 8 within 35 units along world
        // -Z. A layer-8 hit on an object not tagged Player leaves the flag at its previous value;
        // only a miss clears it.
        if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), -Vector3.forward, out hit, 35, 1 << 8))
        {
            if (hit.collider.gameObject.tag == "Player")
            {
                playerInSightFront = true;
            }
        }
        else
        {
            playerInSightFront = false;
        }

        // The same test shifted 4 units along +X; the next three rays use -4, +8 and -8.
        if (Physics.Raycast(new Vector3(transform.position.x + 4, transform.position.y + 1, transform.position.z), -Vector3.forward, out hit, 35, 1 << 8))
        {
            if (hit.collider.gameObject.tag == "Player")
            {
                playerInSightRight = true;
            }
        }
        else
        {
            playerInSightRight = false;
        }

        if (Physics.Raycast(new Vector3(transform.position.x - 4, transform.position.y + 1, transform.position.z), -Vector3.forward, out hit, 35, 1 << 8))
        {
            if (hit.collider.gameObject.tag == "Player")
            {
                playerInSightLeft = true;
            }
        }
        else
        {
            playerInSightLeft = false;
        }

        if (Physics.Raycast(new Vector3(transform.position.x + 8, transform.position.y + 1, transform.position.z), -Vector3.forward, out hit, 35, 1 << 8))
        {
            if (hit.collider.gameObject.tag == "Player")
            {
                playerInSightRightRight = true;
            }
        }
        else
        {
            playerInSightRightRight = false;
        }

        if (Physics.Raycast(new Vector3(transform.position.x - 8, transform.position.y + 1, transform.position.z), -Vector3.forward, out hit, 35, 1 << 8))
        {
            if (hit.collider.gameObject.tag == "Player")
            {
                playerInSightLeftLeft = true;
            }
        }
        else
        {
            playerInSightLeftLeft = false;
        }

        // Both coroutines are started every frame the player is in front; each returns at once
        // while its own flag is set, which limits firing to one shot per 1.5 s and one launch per
        // 2 s.
        if (!death && startBoss && playerInSightFront)
        {
            StartCoroutine(Shooting());
            StartCoroutine(Launching());
        }

        // Side sightings trigger only the launch; checking launching here avoids starting a
        // coroutine that would just exit.
        if (!death && startBoss && playerInSightRight && !launching)
        {
            StartCoroutine(Launching());
        }

        if (!death && startBoss && playerInSightLeft && !launching)
        {
            StartCoroutine(Launching());
        }

        if (!death && startBoss && playerInSightRightRight && !launching)
        {
            StartCoroutine(Launching());
        }

        if (!death && startBoss && playerInSightLeftLeft && !launching)
        {
            StartCoroutine(Launching());
        }
    }

    /// <summary>
    /// Besides setting startBoss, which gates movement and attacks in Update, it shows the engine,
    /// hides the start object and enables the armor's box collider.
    /// </summary>
    public void StartBoss() // Called when the boss switch on
    {
        startBoss = true;
        engine.SetActive(true);
        startBossObject.SetActive(false);
        armorObject.GetComponent<BoxCollider>().enabled = true;
    }

    public IEnumerator Shooting()
    {
        // Skipped while a shot is cooling down or the player is dead; otherwise the 1.5 s cooldown
        // runs even if the player has left the front ray, but a shot is fired only while still in
        // sight.
        if (!shooting && !player.GetComponent<PlayerManager>().death)
        {
            shooting = true;
            if (playerInSightFront)
            {
                GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Soldier/Shot") as AudioClip);

                Instantiate(weaponFx, weaponFxPos.transform.position, Quaternion.identity, weaponFxPos.transform);
                // The bullet spawns at a fixed height of 0.9, at the car's x and the muzzle's z,
                // turned 180° about Y.
                Instantiate(bullet, new Vector3(transform.position.x, 0.9f, weaponFxPos.transform.position.z), Quaternion.Euler(0, 180, 0));
            }

            yield return new WaitForSeconds(1.5f);
            shooting = false;
        }
    }

    public IEnumerator Launching()
    {
        if (!launching && !player.GetComponent<PlayerManager>().death)
        {
            launching = true;
            // A launch only sets the Launch trigger on the boss Animator; the 2-second wait below
            // is the cooldown before another.
            boss.GetComponent<Animator>().SetTrigger("Launch");

            yield return new WaitForSeconds(2);
            launching = false;
        }
    }

    public void Shot()
    {
        // Example with armor 2 and life 3: hits 1 and 2 remove armor, the second also calling
        // LostArmor, hits 3 to 5 take life, and the fifth both kills and, as shotCount reaches 5,
        // calls Turn.
        if (armor != 0)
        {
            armor--;
        }
        else
        {
            life--;
            if (life <= 0)
            {
                Kill();
            }
        }

        // lostArmor limits LostArmor to one call, since armor stays 0 on every later hit.
        if (armor == 0 && !lostArmor)
        {
            LostArmor();
        }

        shotCount++;
        if (shotCount == 5)
        {
            shotCount = 0;
            Turn();
        }
    }

    public void Kill()
    {
        // Setting death stops every new attack in Update.
        death = true;

        // The sound plays on the FxManager's AudioSource because this object is deactivated at the
        // end of Kill.
        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);

        Instantiate(Resources.Load("Particle/Dust/Explosion2") as GameObject, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 2, gameObject.transform.position.z), Quaternion.Euler(90, 0, 0));
        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(currentExplosive.transform.position.x, currentExplosive.transform.position.y, currentExplosive.transform.position.z), Quaternion.Euler(90, 0, 0));

        // Awards 500 points, calls SpawnPause and clears isBoss on the obstacle manager, then
        // hides the explosive and the car.
        gameManager.PlayerScore(500);

        obstacleManager.SpawnPause();
        obstacleManager.isBoss = false;

        currentExplosive.SetActive(false);
        gameObject.SetActive(false);
    }

    public void Turn()
    {
        if (Carposition == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Boss/Turn") as AudioClip);

            // Tweens 4 units along +X over 0.3 s while yawing; TurnRight waits the same 0.3 s
            // before straightening and recording the new position.
            LeanTween.moveX(gameObject, gameObject.transform.position.x + 4f, 0.3f).setEase(LeanTweenType.linear);
            LeanTween.rotateY(gameObject, gameObject.transform.rotation.y + 25, 0.3f).setEase(LeanTweenType.linear);

            // Kill may already have deactivated the object when the killing hit is also the fifth,
            // and a coroutine cannot be started on an inactive object.
            if (gameObject.activeSelf)
            {
                StartCoroutine(TurnRight());
            }
        }

        if (Carposition == 2)
        {
            GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Boss/Turn") as AudioClip);

            LeanTween.moveX(gameObject, gameObject.transform.position.x - 4f, 0.3f).setEase(LeanTweenType.linear);
            LeanTween.rotateY(gameObject, gameObject.transform.rotation.y - 25, 0.3f).setEase(LeanTweenType.linear);

            if (gameObject.activeSelf)
            {
                StartCoroutine(TurnLeft());
            }
        }

        // Dust is spawned under both tyres and parented to them on every call, whatever
        // Carposition holds.
        Instantiate(Resources.Load("Particle/Dust/SlideDust") as GameObject, new Vector3(Tyre1.transform.position.x, Tyre1.transform.position.y - 0.2f, Tyre1.transform.position.z), Quaternion.identity, Tyre1.transform);
        Instantiate(Resources.Load("Particle/Dust/SlideDust") as GameObject, new Vector3(Tyre2.transform.position.x, Tyre2.transform.position.y - 0.2f, Tyre2.transform.position.z), Quaternion.identity, Tyre2.transform);
    }

    /// <summary>
    /// Resets rotation to identity after the tween and records position 2, so the next Turn goes
    /// back left.
    /// </summary>
    public IEnumerator TurnRight()
    {
        yield return new WaitForSeconds(0.3f);
        transform.rotation = Quaternion.Euler(0, 0, 0);
        Carposition = 2;
    }

    /// <summary>
    /// Mirror of TurnRight, recording position 1.
    /// </summary>
    public IEnumerator TurnLeft()
    {
        yield return new WaitForSeconds(0.3f);
        transform.rotation = Quaternion.Euler(0, 0, 0);
        Carposition = 1;
    }

    public void LostArmor()
    {
        lostArmor = true;
        GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Boss/LostArmor") as AudioClip);

        // Only the armor's renderer is hidden; its box collider stays enabled.
        armorObject.GetComponent<Renderer>().enabled = false;
    }
}
