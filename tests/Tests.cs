/*
 * Exercises the example scene under xUnit: each test rebuilds it with Scene, drives it through
 * messages, ad calls and frames, then checks texts, destroyed flags, counters or console output.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using static Program;

// One class: the engine's state is shared.
public class Tests
{
    [Fact]
    public void EscapeQuits()
    {
        Scene(true);
        int quits = 0;
        Application.quitting += () => quits++;
        player.SendMessage("LateUpdate");
        Input.pressed = KeyCode.Escape;
        player.SendMessage("LateUpdate");
        // Input.pressed is static, so leaving Escape would make later LateUpdate calls quit too.
        Input.pressed = KeyCode.None;
        Assert.Equal(1, quits);
    }

    [Fact]
    public void OnlyCoinsCount()
    {
        Scene(true);
        GameObject coin = Enter("Coin"), enemy = Enter("Enemy");
        Assert.Equal("1", game.coinText.text);
        // 25 equals lvl_Coin[splineNo] as Scene sets them: {20, 25} at index 1.
        Assert.Equal("25", game.collectCoinText.text);
        Assert.True(coin.destroyed && !enemy.destroyed);
    }

    [Fact]
    public void AdManagerCopyDestroysItself()
    {
        Scene(true);
        Assert.True(copy.destroyed && AdmobManager.Instance == admob);
    }

    [Fact]
    public void InterstitialShowsEachTimeOnline()
    {
        Scene(false);
        StringWriter output = new();
        Console.SetOut(output);
        admob.ShowInterstial();
        Application.internetReachability = default; // back online
        admob.ShowInterstial();
        admob.ShowInterstial();
        RunFrames();
        // Two occurrences split into three parts, so exactly two interstitials must print over the
        // offline call and the two online ones.
        Assert.Equal(3, output.ToString().Split("InterstitialAd").Length);
    }

    [Fact]
    public void WatchedVideoRewardsOnce()
    {
        Scene(true);
        // Makes ShowRewardAdd find no loaded video; the next assertion expects it to have loaded
        // one.
        RewardBasedVideoAd.Instance.loaded = false; // not loaded yet
        admob.ShowRewardAdd();
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
        RunFrames();
        Assert.Equal(5, game.collectCoin);
        Assert.False(admob.reward);
        admob.reward = true;
        // A failed load is expected to clear the reward flag set just above.
        admob.HandleRewardBasedVideoFailedToLoad(null, new AdFailedToLoadEventArgs());
        Assert.False(admob.reward);
    }
}
