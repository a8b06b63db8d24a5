// Stand-in for the AdMob SDK (GoogleMobileAds.Api), an ad service that can't be reached here: no
// ad is fetched or shown; each call prints one line with its arguments.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdSize
    {
        MediumRectangle
    }

    public enum AdPosition
    {
        BottomLeft
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        private readonly string adUnitId;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            Debug.Log("AdMob: BannerView " + adUnitId + " " + size + " " + position);
        }

        public void LoadAd(AdRequest request) { Debug.Log("AdMob: LoadAd " + adUnitId); }
        public void Show() { Debug.Log("AdMob: Show " + adUnitId); }
        public void Destroy() { Debug.Log("AdMob: Destroy " + adUnitId); }
    }
}
