/*
 * Melee soldier: it walks forward, but its raycast reaches only 3 units toward negative Z. On
 * seeing the player it stops and plays a slash attack at most every 2 seconds. Death scoring,
 * sounds and delayed destruction work as for the shooting soldier.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoldierManager1 : MonoBehaviour
{

    public GameManager gameManager;

    public RaycastHit hit;

    public Transform startDetection;
    public Transform endDetection;

    public GameObject player;

    public int life;

    public float speed;

    public bool move;

    public bool death;

    public bool playerInSight;
    public bool attacking;

    public float destroyTimer;

   
    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    void Update()
    {
        // Casts from 1 unit above the feet, 3 units toward negative Z, and hits only layer 8.
        if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), -Vector3.forward, out hit, 3, 1 << 8))
        {
            if (hit.collider.gameObject.tag == "Player")
            {
                player = hit.collider.gameObject;

                playerInSight = true;

                // Nothing here sets move back to true, so once the player has been in reach the
                // soldier stays put.
                move = false;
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

        // Started every frame the player is in reach; the attacking flag lets only one slash
        // through per 2 s.
        if(!death && playerInSight)
        {
            StartCoroutine(Attacking());
        }

        

        if(death)
        {
            destroyTimer -= Time.deltaTime;

            if(destroyTimer <= 0)
            {
                Destroy(gameObject);
            }
        }
    }

    public IEnumerator Attacking()
    {
        // A dead player is never attacked, though the soldier stays stopped.
        if (!attacking && !player.GetComponent<PlayerManager>().death)
        {
            attacking = true;

            GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Soldier/Slash") as AudioClip);
            GetComponent<Animator>().SetTrigger("Attack");

            yield return new WaitForSeconds(2);

            attacking = false;
        }
    }

    public void Shot()
    {
        // Each call removes one life, and Kill runs once life is zero or below.
        life--;

        if (life <= 0)
        {
            Kill();
        }
    }

    public void Kill()
    {
        death = true;

        // Dropping the collider takes the body out of physics contacts during its death animation.
        Destroy(GetComponent<CapsuleCollider>());

        // Picks death animation 1 to 4, and the sound that follows is one of three.
        GetComponent<Animator>().SetInteger("Death Nb", Random.Range(1, 5));

        GetComponent<Animator>().SetTrigger("Death");

        int deathSound = Random.Range(1, 4);

        GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Soldier/Death_" + deathSound) as AudioClip);


        // Awards 75 points and updates the GameManager's soldier tally.
        gameManager.PlayerScore(75);
        gameManager.SoldierCount();
    }
}
