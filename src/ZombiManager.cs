/*
 * Controls one zombie: while move is set and it is neither dead nor holding the player,
 * FixedUpdate walks it along local +Z, and after death it counts destroyTimer down and deactivates
 * the object. Shot applies damage according to the tag, and Kill plays a random death animation
 * and sound, scores 50 points and reports to ZombiCount. HoldPlayer freezes the zombie at the
 * player's depth. Armored zombies lose their bucket through the LostBucket coroutine once their
 * armor is gone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZombiManager : MonoBehaviour
{
    [HideInInspector] public GameManager gameManager;

    public int life;
    public int armor;

    public GameObject bucket;
    public bool lostBucket;

    public float speed;

    public GameObject zombiObject1;
    public GameObject zombiObject2;
    public GameObject zombiObject3;

    public GameObject barrierFire;

    public bool move;
    public bool death;
    public bool hold;

    /// <summary>
    /// Seconds between Kill and deactivation; a value of 0 or less deactivates the object on the
    /// first physics step after death.
    /// </summary>
    public float destroyTimer;

    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    void FixedUpdate()
    {
        if (!death && !hold)
        {
            if (move)
            {
                transform.Translate(new Vector3(0, 0, 1) * Time.deltaTime * speed);
            }
        }

        if (death)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the countdown runs in
            // seconds.
            destroyTimer -= Time.deltaTime;
            if (destroyTimer <= 0)
            {
                gameObject.SetActive(false);
            }
        }
    }

    public void Shot()
    {
        // Only the Zombi and ZombiArmored tags take damage, and other tags ignore Shot. Damage Nb
        // is 1 or 2 because the integer Random.Range excludes its maximum.
        if (gameObject.tag == "Zombi")
        {
            GetComponent<Animator>().SetInteger("Damage Nb", Random.Range(1, 3));
            GetComponent<Animator>().SetTrigger("Damage");

            life--;
            if (life <= 0)
            {
                Kill();
            }
        }

        if (gameObject.tag == "ZombiArmored")
        {
            // Armor absorbs hits one at a time before life; with armor 1 and life 2, the first hit
            // removes the armor and starts LostBucket, and the third hit kills.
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

            // lostBucket is set as soon as the coroutine starts, so later hits at zero armor don't
            // launch the bucket again.
            if (armor == 0 && !lostBucket)
            {
                StartCoroutine(LostBucket());
            }
        }
    }

    public void Kill()
    {
        death = true;

        // Destroying the capsule collider stops it from registering further hits or collisions.
        Destroy(GetComponent<CapsuleCollider>());

        GetComponent<Animator>().SetInteger("Death Nb", Random.Range(1, 5));
        GetComponent<Animator>().SetTrigger("Death");

        // Picks Death_1 to Death_3, while Death Nb above ranges from 1 to 4.
        int currentSound = Random.Range(1, 4);
        GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Zombi/Death_" + currentSound.ToString()) as AudioClip);

        if (gameObject.tag == "Zombi")
        {
            gameManager.PlayerScore(50);
        }

        if (gameObject.tag == "ZombiArmored")
        {
            gameManager.PlayerScore(50);
        }

        // Flame zombies hide their three body objects and switch on the barrier fire object.
        if (gameObject.tag == "ZombiFlame")
        {
            gameManager.PlayerScore(50);
            zombiObject1.SetActive(false);
            zombiObject2.SetActive(false);
            zombiObject3.SetActive(false);
            barrierFire.SetActive(true);
        }

        if (gameObject.tag == "ZombiExplosive")
        {
            gameManager.PlayerScore(50);
        }

        // Every Kill is reported, whatever the tag.
        gameManager.ZombiCount();
    }

    public void HoldPlayer(GameObject player)
    {
        // hold stops movement in FixedUpdate, and the zombie snaps to the player's z while keeping
        // its own x and y.
        hold = true;

        GetComponent<Animator>().SetTrigger("Hold Player");
        gameObject.transform.position = new Vector3(transform.position.x, transform.position.y, player.transform.position.z);

        GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Zombi/TakeDown") as AudioClip);
    }

    public IEnumerator LostBucket()
    {
        lostBucket = true;

        // The bucket is detached first so it can fly off on its own; gravity and spin are added
        // 0.1 s after the upward impulse, and the bucket is destroyed 1.75 s after that.
        bucket.transform.parent = null;
        bucket.GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-0.5f, 0.5f), 1, 0.5f) * 15, ForceMode.Impulse);

        yield return new WaitForSeconds(0.1f);

        bucket.GetComponent<Rigidbody>().useGravity = true;
        bucket.GetComponent<Rigidbody>().AddTorque(new Vector3(360, 180, 0) * 5000, ForceMode.Impulse);

        yield return new WaitForSeconds(1.75f);

        Destroy(bucket);
    }
}
