using UnityEngine;

/// <summary>
/// Explosive barrier, on the tagged collider child of the obstacle: shots take its life, and at 0 it
/// blows up and hides the whole obstacle.
/// </summary>
public class BarrierExplosive1 : MonoBehaviour
{
    public GameManager gameManager;

    public int life;

    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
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
        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);

        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.Euler(90, 0, 0));

        gameManager.PlayerScore(50);

        // The tagged collider is a child of the obstacle, so the parent is hidden.
        transform.parent.gameObject.SetActive(false);
    }
}
