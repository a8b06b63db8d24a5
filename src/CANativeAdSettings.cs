/*
 * Serializable native ad settings: an enabled flag, an ad type defaulting to ADMOBNATIVEAD, a
 * position, a width and a height.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
[System.Serializable]
public class CANativeAdSettings {

    public bool enabled;

	public NativeAds adType = NativeAds.ADMOBNATIVEAD;
	public AdPosition position;
	public int width;
	public int height;
}
