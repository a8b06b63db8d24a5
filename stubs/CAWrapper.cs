// Stand-in for the ConsoliAds native SDK behind CARewardedVideo, an ad service that can't be
// reached here: no ad is fetched or shown, each call prints one line, and the SDK's state is kept:
// initialized once init ran, and a requested scene has a video ready until it is shown.
using System.Collections.Generic;
using UnityEngine;

public static class CAWrapper
{
    private static bool initialized;
    private static readonly HashSet<int> loadedScenes = new HashSet<int>();

    public static bool checkInitialized()
    {
        Debug.Log("CAWrapper: checkInitialized " + initialized);
        return initialized;
    }

    public static void init(string appKey, string gameObjectName, string uniqueDeviceID, bool userConsent)
    {
        Debug.Log("CAWrapper: init " + appKey + " " + gameObjectName + " " + uniqueDeviceID + " " + userConsent);
        initialized = true;
    }

    public static void requestRewardedVideo(int sceneID)
    {
        Debug.Log("CAWrapper: requestRewardedVideo " + sceneID);
        loadedScenes.Add(sceneID);
    }

    public static bool isRewardedVideoAvailable(int sceneID)
    {
        Debug.Log("CAWrapper: isRewardedVideoAvailable " + sceneID + " " + loadedScenes.Contains(sceneID));
        return loadedScenes.Contains(sceneID);
    }

    public static bool showRewardedVideo(int sceneID)
    {
        bool shown = loadedScenes.Remove(sceneID);
        Debug.Log("CAWrapper: showRewardedVideo " + sceneID + " " + shown);
        return shown;
    }

    public static void sendStatsOnPause(string deviceID)
    {
        Debug.Log("CAWrapper: sendStatsOnPause " + deviceID);
    }
}
