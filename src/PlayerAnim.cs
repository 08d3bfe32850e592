/*
 * Animator helper on a child of the player. It selects the animation set named after the current
 * weapon and plays that weapon's reload sounds through the parent's AudioSource. On ReadyToStart
 * it starts music if enabled, then hands over to the parent's PlayerManager.
 */
using UnityEngine;

public class PlayerAnim : MonoBehaviour 
{
    public GameManager gameManager;

    void Start()
    {
        // The weapon name is used as an Animator bool name, so it must match a parameter there.
        GetComponent<Animator>().SetBool(gameManager.weapon, true);
    }

    public void Reload1()
    {
        transform.parent.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/Weapon/" + gameManager.weapon + "/Magazine") as AudioClip);
    }

    public void Reload2()
    {
        transform.parent.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/Weapon/" + gameManager.weapon + "/Reload") as AudioClip);
    }

    public void ReadyToStart()
    {
        GetComponent<Animator>().SetTrigger("ReadyToStart");
        if (gameManager.dataManager.music)
        {
            gameManager.musicManager.SetActive(true);
        }
        transform.parent.GetComponent<PlayerManager>().ReadyToStart();
    }

}
