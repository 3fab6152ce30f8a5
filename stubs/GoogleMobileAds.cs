// A plain stand-in for the Google Mobile Ads SDK: a load succeeds at once; a shown ad is watched to the end.
using System;

namespace GoogleMobileAds.Api;

public static class MobileAds
{
    /// <summary>
    /// Does nothing here, while the real SDK initializes itself with this app ID.
    /// </summary>
    public static void Initialize(string appId) { }
}

public class AdRequest
{
    public class Builder
    {
        public AdRequest Build() => new();
    }
}

public class BannerView { }
public class AdFailedToLoadEventArgs { }
public class Reward { }

public class InterstitialAd
{
    protected string adUnitId;
    public bool loaded;
    public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
    public event EventHandler<EventArgs> OnAdClosed;
    public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;
    public void LoadAd(AdRequest request) => loaded = true;
    public bool IsLoaded() => loaded;

    public void Show()
    {
        Console.WriteLine(GetType().Name + " shown: " + adUnitId);
        loaded = false;
        Watched();
        OnAdClosed?.Invoke(this, EventArgs.Empty);
    }

    protected virtual void Watched() { }
}

public class RewardBasedVideoAd : InterstitialAd
{
    public static readonly RewardBasedVideoAd Instance = new();
    public event EventHandler<EventArgs> OnAdOpening;
    public event EventHandler<Reward> OnAdRewarded;
    RewardBasedVideoAd() : base(null) { }

    public void LoadAd(AdRequest request, string adUnitId)
    {
        this.adUnitId = adUnitId;
        LoadAd(request);
    }

    protected override void Watched()
    {
        OnAdOpening?.Invoke(this, EventArgs.Empty);
        OnAdRewarded?.Invoke(this, new Reward());
    }
}
