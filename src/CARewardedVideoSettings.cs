/*
 * Serializable rewarded-video settings, matching the interstitial settings: a skip-first flag, a
 * network list, an EMPTY fail-over, a one-shot first flag and a counter.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CARewardedVideoSettings {

	public bool skipFirst;
	public AdNetworkTypeRewardedVideo[] networkList;
	public AdNetworkTypeRewardedVideo failOver = AdNetworkTypeRewardedVideo.EMPTY;

    private  bool isFirst = true;
    private int count;


    /// <summary>
    /// Reading this consumes the flag: the first read returns true, and every read after it returns
    /// false.
    /// </summary>
    public bool IsFirst{
        get{
            bool retValue = this.isFirst;
            this.isFirst = false;
            return retValue;
        }   
    }

    public int Count{
        get{
            return count;
        }
        set{ 
            count = value;
        }   
    }
}
