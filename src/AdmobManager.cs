/*
 * Keeps one persistent instance that loads and shows Google Mobile Ads interstitial and rewarded
 * video ads. Start subscribes to the rewarded-video events and, if the device has a network,
 * requests both ad kinds. Every close or load failure requests a fresh ad, so that another one
 * starts loading. The show methods start coroutines that wait until the ad reports loaded, pause
 * briefly, then show it. The public reward flag is cleared on open, close or failure, and is set
 * only by the rewarded callback, which also calls MainMenu.Instance.Reward().
 */
using GoogleMobileAds.Api;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AdmobManager : MonoBehaviour
{
    public static AdmobManager _instance;
    InterstitialAd interstitial;
    BannerView bannerView;
    RewardBasedVideoAd rewardBasedVideo;

    public string InterstitialId;
    public string rewardId;
    public bool reward;
    public static AdmobManager Instance
    {
        get { return _instance; }
    }
    /// <summary>
    /// The first instance stays in _instance; any later copy destroys its own GameObject, so
    /// Instance keeps returning the first one.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(this);
        if (_instance == null)
            _instance = this;
        else
        {
            DestroyObject(gameObject);
        }

    }
    void Start()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdOpening += new EventHandler<EventArgs>(HandleRewardBasedVideoOpened);

        rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;

        MobileAds.Initialize(InterstitialId);
        MobileAds.Initialize(rewardId);
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            RequestRewardBasedVideo();
            RequestInterstitial();
        }
    }

    private void RequestInterstitial()
    {
        // A new InterstitialAd object with freshly attached handlers is created on each request,
        // replacing the previous one in the field.
        interstitial = new InterstitialAd(InterstitialId);

        AdRequest request = new AdRequest.Builder().Build();
        interstitial.OnAdFailedToLoad += HandleFailedToLoadInterstitial;
        interstitial.OnAdClosed += HandleOnAdClosed;
        interstitial.LoadAd(request);
    }

    private void RequestRewardBasedVideo()
    {
        AdRequest request = new AdRequest.Builder().Build();
        // The shared rewarded-video object from Start is reused; only its load is repeated.
        rewardBasedVideo.LoadAd(request, rewardId);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        reward = false;
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        reward = false;
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        reward = false;
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // The flag stays true from here until the next open, close or load failure resets it.
        reward = true;
        RequestRewardBasedVideo();
        MainMenu.Instance.Reward();
    }
    public void ShowRewardAdd()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (!rewardBasedVideo.IsLoaded())
                RequestRewardBasedVideo();
            StartCoroutine(WaitAndShowRewardAdd());
        }
    }
    IEnumerator WaitAndShowRewardAdd()
    {
        // WaitUntil re-checks the condition every frame; the second IsLoaded check covers the
        // state changing during the 0.05 second pause.
        yield return new WaitUntil(() => rewardBasedVideo.IsLoaded());
        yield return new WaitForSeconds(.05f);
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
    }
    public void HandleFailedToLoadInterstitial(object sender, AdFailedToLoadEventArgs args)
    {
        RequestInterstitial();
    }
    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        RequestInterstitial();
    }
    public void ShowInterstial()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // A new request is made only when no interstitial object exists yet; an existing one
            // is handed to the coroutine to wait on.
            if (interstitial == null)
                RequestInterstitial();
            StartCoroutine(WaitAndShowInterstial());
        }
    }
    IEnumerator WaitAndShowInterstial()
    {
        yield return new WaitUntil(() => interstitial.IsLoaded());
        yield return new WaitForSeconds(.05f);
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
