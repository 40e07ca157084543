/*
 * Coins and diamonds live in PlayerPrefs rather than fields, so every read loads the stored value
 * and every write stores it. Coins are kept as an invariant-culture string, so fractions and
 * values beyond int range survive.
 */
using System.Globalization;
using UnityEngine;

// 游戏数据，保存在PlayerPrefs
public class GameData : MonoBehaviour
{
    public static GameData Instance;

    public double coinNum
    {
        // A stored string that isn't a number makes the read throw FormatException.
        get { return double.Parse(PlayerPrefs.GetString("CoinNum", "0"), CultureInfo.InvariantCulture); }
        set { PlayerPrefs.SetString("CoinNum", value.ToString(CultureInfo.InvariantCulture)); }
    }

    public int diamondsNum
    {
        get { return PlayerPrefs.GetInt("DiamondsNum", 0); }
        set { PlayerPrefs.SetInt("DiamondsNum", value); }
    }

    private void Awake()
    {
        Instance = this;
    }
}
