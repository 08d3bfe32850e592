/*
 * Spins the propeller about its local Z axis at 1000 degrees per second.
 */
using UnityEngine;

public class Propeller : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        transform.Rotate(new Vector3(0, 0, 1) * Time.deltaTime * 1000);
    }
}
