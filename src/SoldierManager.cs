/*
 * Enemy soldier that walks along its local forward axis and fires a bullet at most every 2 seconds
 * while a raycast sees the player. When its life reaches zero it plays a random death animation
 * and sound, awards 75 points, reports to GameManager and is destroyed once destroyTimer runs out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoldierManager : MonoBehaviour
{

    public GameManager gameManager;

    public RaycastHit hit;

    public Transform startDetection;
    public Transform endDetection;

    public GameObject player;

    public GameObject weaponFxPos;
    public GameObject weaponFx;

    public GameObject bullet;

    public int life;

    public float speed;

    public bool move;
    public bool death;

    public bool playerInSight;
    public bool shooting;

    public float destroyTimer;


    // Start is called before the first frame update
    void Start()
    {
        // Requires a scene object named GameManager that has that component.
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Casts from 1 unit above the feet, 40 units toward negative Z, hitting only layer 8; a
        // miss clears playerInSight.
        if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), -Vector3.forward, out hit, 40, 1 << 8))
        {
            // A hit on anything else on layer 8 counts as the player being out of sight.
            if (hit.collider.gameObject.tag == "Player")
            {
                player = hit.collider.gameObject;

                playerInSight = true;
            }

            else
            {
                playerInSight = false;
            }
        }
        else
        {
            playerInSight = false;
        }

        if(!death && move)
        {
            transform.Translate(new Vector3(0, 0, 1) * Time.deltaTime * speed);
        }

        // Starts a coroutine on every frame the player is seen; the shooting flag makes all but
        // one return at once, which limits fire to one shot per 2 s.
        if(!death && playerInSight)
        {
            StartCoroutine(Shooting());
        }

        

        // destroyTimer counts down only after death, so it is how long the body stays before the
        // object is destroyed.
        if(death)
        {
            destroyTimer -= Time.deltaTime;

            if(destroyTimer <= 0)
            {
                Destroy(gameObject);
            }
        }
    }

    public IEnumerator Shooting()
    {
        // player is set by the raycast before Update starts this, and a dead player stops the
        // firing.
        if (!shooting && !player.GetComponent<PlayerManager>().death)
        {
            shooting = true;

            GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Soldier/Shot") as AudioClip);

            Instantiate(weaponFx, weaponFxPos.transform.position, Quaternion.identity, weaponFxPos.transform);

            // The bullet spawns at height 1, at the soldier's x and the muzzle's z, facing 180
            // degrees about Y.
            Instantiate(bullet, new Vector3(transform.position.x, 1, weaponFxPos.transform.position.z), Quaternion.Euler(0, 180, 0), null);

            yield return new WaitForSeconds(2);

            shooting = false;
        }
    }

    public void Shot()
    {
        life--;

        if (life <= 0)
        {
            Kill();
        }
    }

    public void Kill()
    {
        death = true;

        // Removing the capsule collider takes the body out of physics contacts while the death
        // animation plays.
        Destroy(GetComponent<CapsuleCollider>());

        // The integer Random.Range(1, 5) picks death animation 1 to 4, and the sound below picks
        // Death_1 to Death_3.
        GetComponent<Animator>().SetInteger("Death Nb", Random.Range(1, 5));

        GetComponent<Animator>().SetTrigger("Death");

        int deathSound = Random.Range(1, 4);

        GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Soldier/Death_" + deathSound) as AudioClip);


        gameManager.PlayerScore(75);
        gameManager.SoldierCount();
    }
}
