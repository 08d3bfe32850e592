/*
 * Moves the fireball along its local -Z axis at a fixed 15 units per second.
 */
using UnityEngine;

public class FireBall : MonoBehaviour
{
    void Update()
    {
        transform.Translate(new Vector3(0, 0, -1) * Time.deltaTime * 15);
    }
}
