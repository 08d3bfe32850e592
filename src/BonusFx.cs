/*
 * Scrolls this renderer's main texture vertically, offset equal to elapsed game seconds.
 */
using UnityEngine;

public class BonusFx : MonoBehaviour
{

    public Renderer rend;

    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    void Update()
    {
        rend.material.SetTextureOffset("_MainTex", new Vector2(0, Time.time * 1));
    }
}
