/*
 * Reward adds rewardCoin to GameManager.Instance's count and writes the new total to its coin
 * text, but only while the ad manager's reward flag is set.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public static MainMenu Instance;
    public int rewardCoin;

    void Awake()
    {
        Instance = this;
    }

    public void Reward()
    {
        if (AdmobManager.Instance.reward)
        {
            GameManager.Instance.collectCoin += rewardCoin;
            GameManager.Instance.coinText.text = GameManager.Instance.collectCoin.ToString();
        }
    }
}
