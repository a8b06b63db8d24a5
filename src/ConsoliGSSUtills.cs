using UnityEngine;

public static class ConsoliGSSUtills
{
    /// <summary>
    /// True once a remove-ads purchase has stored its flag.
    /// </summary>
    public static bool areAdsRemoved()
    {
        return PlayerPrefs.GetInt("removeAds", 0) == 1;
    }

    public static void log(string eventName)
    {
        Debug.Log("Event: " + eventName);
    }
}
