/*
 * Switches to the scene named Camp when LoadScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroLoadScene : MonoBehaviour 
{
	void LoadScene()
    {
        SceneManager.LoadScene("Camp");
    }
}
