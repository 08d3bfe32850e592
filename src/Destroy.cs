/*
 * Deactivates its object, rather than destroying it, once the inspector-set time in seconds has
 * passed after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Destroy : MonoBehaviour
{

    public float time;
    
    void Start()
    {
        StartCoroutine(DestroyCount());
    }

    IEnumerator DestroyCount()
    {
        yield return new WaitForSeconds(time);

        if(gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }

}
