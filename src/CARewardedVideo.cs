/*
 * Rewarded-video ad network that hands show, availability and request calls, each keyed by scene
 * ID, straight to CAWrapper.
 */
using UnityEngine;

public class CARewardedVideo : AdNetwork{


    public override void initialize(string gameObjectName,string uniqueDeviceID,bool userConsent){

        // CAWrapper.init runs only when checkInitialized reports false, so if the wrapper is
        // already set up, this network's appKey and consent are not passed again.
        if(!CAWrapper.checkInitialized()){
         CAWrapper.init(appKey,gameObjectName,uniqueDeviceID,userConsent);
        }
    }

    public override bool showAd(int sceneID) {
        return CAWrapper.showRewardedVideo(sceneID);
    }

    public override bool IsAdAvailable(int sceneID) {
        return CAWrapper.isRewardedVideoAvailable(sceneID);
    }

    public override void requestAd(int sceneID) {

        CALogManager.Instance.Log("CARewardedVideo: requestAd called");
        CAWrapper.requestRewardedVideo(sceneID);

    }

    public void sendStatsOnPause(string deviceID){
        CAWrapper.sendStatsOnPause(deviceID);
    }

    /// <summary>
    /// Has no effect; in this class, consent reaches the wrapper only through initialize.
    /// </summary>
    public override void setUserConsent(bool userConsent) {}
}
