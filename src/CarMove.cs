/*
 * Moves the object along its local +Z axis at speed units per second.
 */
using UnityEngine;

public class CarMove : MonoBehaviour
{
    public float speed;

    void Start()
    {
        
    }

    void Update()
    {
        transform.Translate(new Vector3(0, 0, 1) * Time.deltaTime * speed);
    }
}
