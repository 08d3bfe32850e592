using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// Rewarded video on the DataManager's child, kept across loads. The camp requests an ad on each visit
/// and shows it from the ad request window.
/// </summary>
public class AdMobRewardedVideo : MonoBehaviour
{
    public string adUnitId;

    private RewardBasedVideoAd rewardBasedVideo;

    void Awake()
    {
        // Subscribed once, since this object lives as long as DataManager.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
    }

    public void RequestAd()
    {
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), adUnitId);
    }

    /// <summary>
    /// The show button is disabled until the panel opens again. With no ad loaded the request panel
    /// gives way to the failed window.
    /// </summary>
    public void ShowAd()
    {
        CampManager campManager = GameObject.Find("CampManager").GetComponent<CampManager>();
        campManager.adRequestWindowPanel.transform.Find("AdRequestWindow/ShowAd").GetComponent<Button>().interactable = false;

        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            campManager.adRequestWindowPanel.SetActive(false);
            campManager.adFailedWindowPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the reward window; TakeAdReward gives the crates and closes it.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        CampManager campManager = GameObject.Find("CampManager").GetComponent<CampManager>();
        campManager.adRequestWindowPanel.SetActive(false);
        campManager.adRewardWindowPanel.SetActive(true);
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("Rewarded video failed to load: " + args.Message);
    }
}
