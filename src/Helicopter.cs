/*
 * Slides the helicopter along local +X at the game manager's player speed, with the manager looked
 * up by name in Start.
 */
using UnityEngine;

public class Helicopter : MonoBehaviour
{
    public GameManager gameManager;

    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    void Update()
    {
        transform.Translate(new Vector3(1, 0, 0) * Time.deltaTime * gameManager.playerSpeed);
    }
}
