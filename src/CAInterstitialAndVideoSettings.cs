/*
 * Serializable interstitial and video settings: a skip-first flag, a list of ad networks, a
 * fail-over network defaulting to EMPTY, a one-shot first-read flag and a settable counter.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CAInterstitialAndVideoSettings {

    public bool skipFirst;
    public AdNetworkTypeInterstitialAndVideo[] networkList;
    public AdNetworkTypeInterstitialAndVideo failOver = AdNetworkTypeInterstitialAndVideo.EMPTY;

    private  bool isFirst = true;
    private int count;


    /// <summary>
    /// The getter clears isFirst, so only the first read on an instance returns true and every
    /// later read returns false.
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
