/*
 * Drives the in-game overlay from GameManager state. It fills in the current character's name and
 * face, shows the revive countdown while revive is on, and opens or closes the tutorial,
 * notification, revive and water elements on request. OnApplicationPause and Continue work as a
 * pair: leaving the app freezes time, mutes audio and shows the continue button, and Continue
 * undoes each of those.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HudManager : MonoBehaviour 
{
    public GameManager gameManager;
    public PlayerManager playerManager;

    public GameObject tutorialWindow;
    public GameObject tutorialShowValid;
    public GameObject notification;
    public Image notificationIcon;
    public Text notificationText;

    public GameObject reviveButton;
    public Text reviveTimer;

    public GameObject continueButton;

    public Text playerName;
    public Image playerFace;
    public Text playerScoreText;
    public Text playerCrateText;

    public GameObject backPackUI;
    public GameObject ammoBoxUI;
    public GameObject energyDrinkUI;

    public Slider backPackBar;
    public Slider ammoBoxBar;
    public Slider energyDrinkBar;

    public GameObject water;
    public Button waterButton;
    public Image waterIcon;

    public GameObject waterUI;
    public Slider waterBar;

    public void UpdateStart()
    {
        // Both the label and the sprite path UI/<name> come from characterCurrent, so the
        // character's name must match a sprite under Resources/UI.
        playerName.text = gameManager.characterCurrent;
        playerFace.sprite = Resources.Load<Sprite>("UI/" + gameManager.characterCurrent);
    }

    public void Update()
    {
        if(gameManager.reviveOn)
        {
            // The float timer is rounded to whole seconds, so 3.4 shows as 3.
            reviveTimer.text = Mathf.RoundToInt(gameManager.reviveTimer).ToString();
        }
    }

    public void TutorialOn()
    {
        tutorialWindow.SetActive(true);
    }

    public void TutorialOff()
    {
        // While the game is paused, closing is refused, so the tutorial cannot restore time behind
        // the continue button.
        if(!gameManager.pause)
        {
            Time.timeScale = 1;
            tutorialWindow.SetActive(false);
        }
    }

    public void TutorialShowOn()
    {
        tutorialShowValid.SetActive(true);
    }

    public void TutorialShowOff()
    {
        tutorialShowValid.SetActive(false);
    }

    public void ButtonReady()
    {
        waterButton.interactable = true;
        waterIcon.color = new Color32(255, 255, 255, 255);
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            // Only the pause half is handled here; returning to the app leaves the game frozen
            // until Continue is pressed.
            Time.timeScale = 0;
            AudioListener.volume = 0;
            gameManager.pause = true;
            continueButton.SetActive(true);
        }
    }

    /// <summary>
    /// Must be run with StartCoroutine. The notification stays up for three seconds, then gets half
    /// a second for its closing animation before it is hidden.
    /// </summary>
    public IEnumerator Notification(string icon, string text)
    {
        notification.SetActive(true);
        notification.GetComponent<Animator>().SetTrigger("NotificationOn");
        notificationIcon.sprite = Resources.Load<Sprite>("UI/" + icon);
        notificationText.text = text;
        yield return new WaitForSeconds(3.0f);
        notification.GetComponent<Animator>().SetTrigger("NotificationOff");
        yield return new WaitForSeconds(0.5f);
        notification.SetActive(false);
    }

    public void Continue()
    {
        continueButton.SetActive(false);
        gameManager.pause = false;
        AudioListener.volume = gameManager.dataManager.volume;
        // Time resumes only if the tutorial is closed, at half speed while water is on; otherwise
        // TutorialOff restores the time scale.
        if (!tutorialWindow.activeSelf)
        {
            Time.timeScale = gameManager.waterOn ? .5f : 1;
        }
    }

    public void ReviveOn()
    {
        reviveButton.SetActive(true);
    }

    public void ReviveOff()
    {
        reviveButton.SetActive(false);
    }

    public void WaterOn()
    {
        water.SetActive(true);
    }

    public void WaterUse()
    {
        playerManager.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Water") as AudioClip);
        waterButton.interactable = false;
        // Alpha 128 is about half of 255, so the icon looks dimmed until ButtonReady or WaterReUse
        // restores full alpha.
        waterIcon.color = new Color32(255, 255, 255, 128);
        gameManager.WaterOn();
    }

    public void WaterReUse()
    {
        waterButton.interactable = true;
        waterIcon.color = new Color32(255, 255, 255, 255);
    }
}
