/*
 * Holds the coin count, the two coin texts and the per-level coin table; Awake makes the latest
 * instance the shared Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public int collectCoin;
    public Text coinText;
    public Text collectCoinText;
    public int[] lvl_Coin;
    public int splineNo;

    void Awake()
    {
        Instance = this;
    }
}
