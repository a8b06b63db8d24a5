/*
 * Shows an AdMob medium-rectangle banner in the bottom-left corner through one instance that
 * survives scene loads. Each showbanner call destroys any current banner and then builds and loads
 * a new one, unless ConsoliGSSUtills reports that ads are removed. hidebanner destroys the banner.
 */
using UnityEngine;
using GoogleMobileAds.Api;



public class AdmobBanner : MonoBehaviour {
    private BannerView bannerView;
    public string bannerID;

    private static AdmobBanner admobBanner;
    public static AdmobBanner _Instance
    {
        get
        {
            return admobBanner;
        }
    }

    void Awake()
    {

        if (admobBanner == null)
        {
            admobBanner = this;
        }
        else
        {
            // A later copy destroys its whole GameObject, so only the first instance stays
            // reachable through _Instance.
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(this);

    }

    public void Start()
    {


    }

    private void RequestBanner()

    {
        AdRequest request = new AdRequest.Builder().Build();
        hidebanner();
        bannerView = new BannerView(bannerID, AdSize.MediumRectangle, AdPosition.BottomLeft);
        bannerView.LoadAd(request);
    }


    public void showbanner()
    {if(!ConsoliGSSUtills.areAdsRemoved())
        RequestBanner();

        if (bannerView != null)
            bannerView.Show();
    }

    public void hidebanner()
    {
        if (bannerView != null)
            bannerView.Destroy();
        bannerView = null;
    }



}
