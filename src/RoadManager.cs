/*
 * Builds a continuing road from five reusable segments laid one after another along this object's
 * z axis. UpdateStart places a random first segment. Each later call to RandomNextRoad picks a
 * different segment, hides the one from two steps back, and has MoveRoad put the new one farther
 * ahead. roadDistance grows by 111.8 after every placement, and nextRoadInstance blocks further
 * placement for half a second after each one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RoadManager : MonoBehaviour {

    public int instanceRoadCount = 0;

    public int startRoadNumber;
    public int nextRoadNumber;
    public int CurrentRoadNumber;
    public int LastRoadNumber;

    public float roadDistance;

    public bool hitRoad = false;
    public bool nextRoadInstance = false;

    public GameObject roadStart;

    // list road 
    public GameObject road_1;
    public GameObject road_2;
    public GameObject road_3;
    public GameObject road_4;
    public GameObject road_5;

    public void UpdateStart()
    {
        // Placement offsets run 27.95, 139.75, 251.55 and so on, each 111.8 beyond the last.
        roadDistance = 27.95f;
        startRoadInstance();
    }

    public void startRoadInstance()
    {
        // Random.Range with int bounds excludes the upper bound, so the result is 1 to 5, one for
        // each road field.
        startRoadNumber = Random.Range(1, 6);
        CurrentRoadNumber = startRoadNumber;

        if (startRoadNumber == 1)
        {
            road_1.SetActive(true);
            road_1.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + roadDistance);
        }
        else if (startRoadNumber == 2)
        {
            road_2.SetActive(true);
            road_2.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + roadDistance);
        }
        else if (startRoadNumber == 3)
        {
            road_3.SetActive(true);
            road_3.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + roadDistance);
        }
        else if (startRoadNumber == 4)
        {
            road_4.SetActive(true);
            road_4.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + roadDistance);
        }
        else if (startRoadNumber == 5)
        {
            road_5.SetActive(true);
            road_5.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + roadDistance);
        }

        roadDistance = roadDistance + 111.8f;
    }

    public void RandomNextRoad()
    {
        if (roadStart.activeSelf)
        {
            roadStart.SetActive(false);
        }

        // While MoveRoad is closed it places nothing, so a repeat call then hides and renumbers
        // no segment either.
        if (nextRoadInstance)
        {
            return;
        }

        nextRoadNumber = Random.Range(1, 6);
        CheckNextRoad();
    }

    public void CheckNextRoad()
    {
        // A repeat of the current number is rerolled by calling RandomNextRoad again, so this
        // recursion ends only when a different number comes up.
        if ( nextRoadNumber != CurrentRoadNumber)
        {
            // instanceRoadCount is still 0 on the first pass, so the first call hides nothing and
            // the start segment stays visible.
            if (instanceRoadCount > 0)
            {
                // The number can equal LastRoadNumber. With start 3, then 5, then 3 again, road 3
                // is hidden here and MoveRoad shows it again farther on.
                if (LastRoadNumber == 1)
                {
                    road_1.SetActive(false);
                }
                else if (LastRoadNumber == 2)
                {
                    road_2.SetActive(false);
                }
                else if (LastRoadNumber == 3)
                {
                    road_3.SetActive(false);
                }
                else if (LastRoadNumber == 4)
                {
                    road_4.SetActive(false);
                }
                else if (LastRoadNumber == 5)
                {
                    road_5.SetActive(false);
                }
            }
            // LastRoadNumber must take the old current value before CurrentRoadNumber is
            // overwritten, or the segment to hide on the next call would be lost.
            LastRoadNumber = CurrentRoadNumber;
            CurrentRoadNumber = nextRoadNumber;
            MoveRoad(CurrentRoadNumber);
        }
        else
        {
            RandomNextRoad();
        }
    }

    public void MoveRoad(int road)
    {
        // instanceRoadCount never goes above 1; it only marks that MoveRoad has run once.
        if(instanceRoadCount < 1)
        {
            instanceRoadCount = instanceRoadCount + 1;
        }
        if (!nextRoadInstance)
        {
            nextRoadInstance = true;
            if (road == 1)
            {
                road_1.SetActive(true);
                road_1.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + roadDistance);
            }
            else if (road == 2)
            {
                road_2.SetActive(true);
                road_2.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + roadDistance);
            }
            else if (road == 3)
            {
                road_3.SetActive(true);
                road_3.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + roadDistance);
            }
            else if (road == 4)
            {
                road_4.SetActive(true);
                road_4.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + roadDistance);
            }
            else if (road == 5)
            {
                road_5.SetActive(true);
                road_5.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + roadDistance);
            }

            // The coroutine reopens placement after 0.5 seconds and also clears hitRoad.
            StartCoroutine(NextRoadInstanceUpdate());
            roadDistance = roadDistance + 111.8f;
        }
    }

    public IEnumerator NextRoadInstanceUpdate()
    {
        yield return new WaitForSeconds(0.5f);
        hitRoad = false;
        nextRoadInstance = false;
    }
}
