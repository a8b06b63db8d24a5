using UnityEngine;

/// <summary>
/// The coin store: the player's coins and the price of each train in coins.
/// </summary>
public class MyStorePlugin : MonoBehaviour {

    public static MyStorePlugin instance;

    public int[] _vehiclePricesList;

    void Awake()
    {
        instance = this;
    }

    public int getTotalCoins()
    {
        return PlayerPrefs.GetInt("totalCoins", 0);
    }

    public void setTotalCoins(int coins)
    {
        PlayerPrefs.SetInt("totalCoins", coins);
    }

    public int getPriceofVehicleInCoins(int index)
    {
        return _vehiclePricesList[index];
    }
}
