/*
 * Serializable per-scene ad setup that pairs a scene type with interstitial/video, rewarded video,
 * native and banner settings.
 */
using System;
[System.Serializable]
public class CAScene {

	public SceneTypes sceneType;
	public CAInterstitialAndVideoSettings interstitialAndVideo;
	public CARewardedVideoSettings rewardedVideo;
    public CANativeAdSettings native;
    public CABannerSettings banner;
}
