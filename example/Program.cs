// The engine's part: the scene, its messages and frames.
using System;
using UnityEngine;

public static class Program
{
    public static AdmobManager admob;
    public static GameManager game;
    public static GameObject player, copy; // copy: the next scene's ad manager

    public static void Scene(bool online)
    {
        // Scene runs once per test in one process, so the static instance left by an earlier scene
        // is cleared first.
        AdmobManager._instance = null; // a new game
        Application.internetReachability = online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        GameObject ads = new(), manager = new();
        copy = new();
        admob = ads.AddComponent<AdmobManager>();
        admob.InterstitialId = "interstitial";
        admob.rewardId = "reward";
        // Added after admob, so its Awake runs second; AdManagerCopyDestroysItself expects this
        // copy destroyed and admob kept as Instance.
        copy.AddComponent<AdmobManager>();
        game = manager.AddComponent<GameManager>();
        game.coinText = new();
        game.collectCoinText = new();
        game.lvl_Coin = new[] { 20, 25 };
        game.splineNo = 1;
        manager.AddComponent<MainMenu>().rewardCoin = 5;
        player = new() { tag = "Player" };
        player.AddComponent<CoinCollector>();
        player.AddComponent<ExitGame>();
        // AddComponent already ran every Awake, so Start is sent only after all objects exist, in
        // this order.
        foreach (GameObject obj in new[] { ads, copy, manager, player })
            obj.SendMessage("Start");
    }

    public static GameObject Enter(string tag)
    {
        GameObject other = new() { tag = tag };
        // The collider is the single argument, and only a non-public OnTriggerEnter on the
        // player's components receives it.
        player.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
        return other;
    }

    public static void RunFrames()
    {
        // LateUpdate follows each frame that still leaves a coroutine running, not the last one.
        while (MonoBehaviour.RunFrame())
            player.SendMessage("LateUpdate");
    }

    static void Main(string[] args)
    {
        // Example: no args or {"Coin"} is online; {"offline", "Coin"} is offline and enters only
        // Coin.
        bool online = args.Length == 0 || args[0] != "offline";
        Scene(online);
        foreach (string tag in online ? args : args[1..])
            Enter(tag);
        Console.WriteLine("Coins: " + game.coinText.text + ", level's coins: " + game.collectCoinText.text);
        admob.ShowInterstial();
        admob.ShowRewardAdd();
        RunFrames();
        Console.WriteLine("Coins: " + game.coinText.text);
        Application.quitting += () => Console.WriteLine("The game quit.");
        // Pressed stays Escape, so the next LateUpdate should raise the quitting handler added
        // above, as EscapeQuits checks.
        Input.pressed = KeyCode.Escape;
        player.SendMessage("LateUpdate");
    }
}
