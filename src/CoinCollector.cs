/*
 * When this object's trigger touches a collider tagged "Coin", it increments the GameManager coin
 * count, refreshes both coin labels and destroys the coin.
 */
using UnityEngine;

public class CoinCollector : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Coin")
        {
            GameManager.Instance.collectCoin++;
            GameManager.Instance.coinText.text = GameManager.Instance.collectCoin.ToString();
            GameManager.Instance.collectCoinText.text = GameManager.Instance.lvl_Coin[GameManager.Instance.splineNo].ToString();
            Destroy(other.gameObject);
        }
    }
}
