/*
 * Spawns a random explosive in one of the boss's two hands, then throws it along a spline toward
 * the player's lane and replaces it with an explosion, a sound and a lingering fire hazard.
 * TakeExplosive has to run before LaunchExplosive: it sets CurrentExplosive, which the launch
 * reads throughout, and it also hands that reference to the CarBoss component. The landing x comes
 * from PlayerManager.playerPos (1 to 4), and for the two middle lanes CarBoss.Carposition also
 * shapes the arc. Any other playerPos unparents the explosive and does nothing more.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossManager : MonoBehaviour
{

    /// <summary>
    /// Read for its PlayerManager.playerPos lane each time a throw begins.
    /// </summary>
    public GameObject player;

    /// <summary>
    /// Its CarBoss component receives every new explosive, and its Carposition chooses the arc for
    /// lanes 2 and 3.
    /// </summary>
    public GameObject carBoss;

    /// <summary>
    /// Explosive1 always spawns on and is parented to hand1, and explosive2 to hand2.
    /// </summary>
    public GameObject hand1;
    public GameObject hand2;

    /// <summary>
    /// Prefabs to spawn; the spawned instance's tag, BossExplosive1 or BossExplosive2, decides
    /// which fire hazard it leaves on impact.
    /// </summary>
    public GameObject explosive1;
    public GameObject explosive2;

    /// <summary>
    /// Overwritten by each TakeExplosive call and read again after LaunchExplosive's 1.25 s wait,
    /// so it has to stay the same instance until the launch ends.
    /// </summary>
    public GameObject CurrentExplosive;

    public Vector3 explosivePos;

    // Start is called before the first frame update
    void Start()
    {
       

    }

    // Update is called once per frame
    void Update()
    {
        
        
    

    }

    /// <summary>
    /// Picks a hand at random and spawns the matching explosive there as a child of that hand, so
    /// it follows the hand until launched.
    /// </summary>
    void TakeExplosive()
    {
        // The integer Random.Range excludes its upper bound, so choice is 1 or 2 with equal odds.
        int choice = Random.Range(1, 3);

        if(choice == 1)
        {
            // The hand-1 explosive is unrotated, while the hand-2 one below is turned 180 degrees
            // about Y.
            CurrentExplosive = Instantiate(explosive1, new Vector3(hand1.transform.position.x, hand1.transform.position.y, hand1.transform.position.z), Quaternion.Euler(0, 0, 0), hand1.transform);
            
            // CarBoss and this script now point at the same instance.
            carBoss.GetComponent<CarBoss>().currentExplosive = CurrentExplosive;
        }

        else if(choice == 2)
        {
            CurrentExplosive = Instantiate(explosive2, new Vector3(hand2.transform.position.x, hand2.transform.position.y, hand2.transform.position.z), Quaternion.Euler(0, 180, 0), hand2.transform);

            carBoss.GetComponent<CarBoss>().currentExplosive = CurrentExplosive;
        }
    }

    /// <summary>
    /// Coroutine that detaches the explosive and tweens it for 1.25 s to a target x for the
    /// player's lane. It waits the same 1.25 s, then plays the explosion sound, spawns dust, hides
    /// the explosive and drops a fire hazard at its last position. Start it with StartCoroutine
    /// only after TakeExplosive has set CurrentExplosive.
    /// </summary>
    IEnumerator LaunchExplosive()
    {
        // Unparenting lets the explosive stay where the spline leaves it instead of following the
        // hand.
        CurrentExplosive.transform.parent = null;

        if (player.GetComponent<PlayerManager>().playerPos == 1)
        {
            // LeanTween splines treat the first and last points as control points, so both are
            // duplicated. From a start at y 3, the path rises to 3.5 at x -3 and lands at y 0.5 at
            // x -6, with z unchanged.
            LeanTween.moveSpline(CurrentExplosive, new Vector3[]
            {
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(-3, CurrentExplosive.transform.position.y + 0.5f, CurrentExplosive.transform.position.z),
                new Vector3(-6, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
                new Vector3(-6, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
            }, 1.25f).setEase(LeanTweenType.linear);

            // The wait matches the tween time, so the effects below fire where the explosive has
            // landed.
            yield return new WaitForSeconds(1.25f);

            
            // The clip is loaded from Resources on each throw, and this object needs an
            // AudioSource.
            gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);

            // Dust is tilted 90 degrees about X at the landing point.
            Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z), Quaternion.Euler(90, 0, 0));

            // Hidden rather than destroyed; its position and tag are still read below.
            CurrentExplosive.SetActive(false);

            if (CurrentExplosive.tag == "BossExplosive1")
            {
                // The fire barrier sits at ground height y 0, while the fireball variant is placed
                // at y 1; both use the landing x and z.
                Instantiate(Resources.Load("Particle/Fire/BarrierFireBoss") as GameObject, new Vector3(CurrentExplosive.transform.position.x, 0, CurrentExplosive.transform.position.z), Quaternion.Euler(0, 0, 0));
            }

            else if (CurrentExplosive.tag == "BossExplosive2")
            {
                Instantiate(Resources.Load("Particle/Fire/FireBall") as GameObject, new Vector3(CurrentExplosive.transform.position.x, 1, CurrentExplosive.transform.position.z), Quaternion.Euler(0, 0, 0));
            }
        }

        else if (player.GetComponent<PlayerManager>().playerPos == 2)
        {
            // For lane 2 both arcs land at x -2, and only the apex differs: x -2 for Carposition 1
            // and x -1 for Carposition 2. Any other Carposition skips the tween but still waits
            // and explodes where the explosive was released.
            if (carBoss.GetComponent<CarBoss>().Carposition == 1)
            {
                LeanTween.moveSpline(CurrentExplosive, new Vector3[]
                {
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(-2, CurrentExplosive.transform.position.y + 0.5f, CurrentExplosive.transform.position.z),
                new Vector3(-2, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
                new Vector3(-2, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
                }, 1.25f).setEase(LeanTweenType.linear);
            }

            else if (carBoss.GetComponent<CarBoss>().Carposition == 2)
            {
                LeanTween.moveSpline(CurrentExplosive, new Vector3[]
                {
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(-1, CurrentExplosive.transform.position.y + 0.5f, CurrentExplosive.transform.position.z),
                new Vector3(-2, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
                new Vector3(-2, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
                }, 1.25f).setEase(LeanTweenType.linear);
            }

            

            // Shared by both Carposition branches, so the explosion timing stays the same.
            yield return new WaitForSeconds(1.25f);


            gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);

            Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z), Quaternion.Euler(90, 0, 0));

            CurrentExplosive.SetActive(false);

            if (CurrentExplosive.tag == "BossExplosive1")
            {
                Instantiate(Resources.Load("Particle/Fire/BarrierFireBoss") as GameObject, new Vector3(CurrentExplosive.transform.position.x, 0, CurrentExplosive.transform.position.z), Quaternion.Euler(0, 0, 0));
            }

            else if (CurrentExplosive.tag == "BossExplosive2")
            {
                Instantiate(Resources.Load("Particle/Fire/FireBall") as GameObject, new Vector3(CurrentExplosive.transform.position.x, 1, CurrentExplosive.transform.position.z), Quaternion.Euler(0, 0, 0));
            }
        }

        else if (player.GetComponent<PlayerManager>().playerPos == 3)
        {
            // Mirrors lane 2: the landing is at x 2, with the apex at x 2 for Carposition 2 and at
            // x 1 for Carposition 1.
            if (carBoss.GetComponent<CarBoss>().Carposition == 2)
            {
                LeanTween.moveSpline(CurrentExplosive, new Vector3[]
                {
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(2, CurrentExplosive.transform.position.y + 0.5f, CurrentExplosive.transform.position.z),
                new Vector3(2, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
                new Vector3(2, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
                }, 1.25f).setEase(LeanTweenType.linear);
            }

            else if (carBoss.GetComponent<CarBoss>().Carposition == 1)
            {
                LeanTween.moveSpline(CurrentExplosive, new Vector3[]
                {
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(1, CurrentExplosive.transform.position.y + 0.5f, CurrentExplosive.transform.position.z),
                new Vector3(2, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
                new Vector3(2, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
                }, 1.25f).setEase(LeanTweenType.linear);
            }



            yield return new WaitForSeconds(1.25f);


            gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);

            Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z), Quaternion.Euler(90, 0, 0));

            CurrentExplosive.SetActive(false);

            if (CurrentExplosive.tag == "BossExplosive1")
            {
                Instantiate(Resources.Load("Particle/Fire/BarrierFireBoss") as GameObject, new Vector3(CurrentExplosive.transform.position.x, 0, CurrentExplosive.transform.position.z), Quaternion.Euler(0, 0, 0));
            }

            else if (CurrentExplosive.tag == "BossExplosive2")
            {
                Instantiate(Resources.Load("Particle/Fire/FireBall") as GameObject, new Vector3(CurrentExplosive.transform.position.x, 1, CurrentExplosive.transform.position.z), Quaternion.Euler(0, 0, 0));
            }
        }

        else if (player.GetComponent<PlayerManager>().playerPos == 4)
        {
            // Mirrors lane 1: the apex is at x 3 and the landing at x 6, whatever the Carposition.
            LeanTween.moveSpline(CurrentExplosive, new Vector3[]
            {
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z),
                new Vector3(3, CurrentExplosive.transform.position.y + 0.5f, CurrentExplosive.transform.position.z),
                new Vector3(6, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
                new Vector3(6, CurrentExplosive.transform.position.y - 2.5f, CurrentExplosive.transform.position.z),
            }, 1.25f).setEase(LeanTweenType.linear);

            yield return new WaitForSeconds(1.25f);


            gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);

            Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(CurrentExplosive.transform.position.x, CurrentExplosive.transform.position.y, CurrentExplosive.transform.position.z), Quaternion.Euler(90, 0, 0));

            CurrentExplosive.SetActive(false);

            if (CurrentExplosive.tag == "BossExplosive1")
            {
                Instantiate(Resources.Load("Particle/Fire/BarrierFireBoss") as GameObject, new Vector3(CurrentExplosive.transform.position.x, 0, CurrentExplosive.transform.position.z), Quaternion.Euler(0, 0, 0));
            }

            else if (CurrentExplosive.tag == "BossExplosive2")
            {
                Instantiate(Resources.Load("Particle/Fire/FireBall") as GameObject, new Vector3(CurrentExplosive.transform.position.x, 1, CurrentExplosive.transform.position.z), Quaternion.Euler(0, 0, 0));
            }
        }
    }
}
