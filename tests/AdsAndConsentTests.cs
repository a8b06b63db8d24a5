/*
 * xUnit checks of the consent flow, the AdMob banner, the rewarded video and the ad scene
 * settings, judged by the lines the scripts print and the PlayerPrefs they store. The consent
 * tests start a ConsentScript, call its answer methods (Yes, No, Decline, openPrivacyPolicy) and
 * then count the printed SDK lines, which proves ads and analytics start once and with the right
 * consent flag. Other tests seed prefs before Start to show how an earlier answer, or the flag for
 * arriving from another scene, changes what a launch does.
 */
using UnityEngine;
using Xunit;

public class AdsAndConsentTests : TestScene
{
    /// <summary>
    /// The exact line CAWrapper.init prints for the example key, the "ads" object and this
    /// machine's device id, so Count picks out inits with the given consent flag.
    /// </summary>
    private static string Init(bool consent)
    {
        return "CAWrapper: init example-app-key ads " + SystemInfo.deviceUniqueIdentifier + " " + consent;
    }

    [Fact]
    public void FirstLaunchShowsTheDialogAndYesStartsAdsAndAnalytics()
    {
        ConsentScript consent = StartConsent();
        Assert.True(consent.dialog.activeSelf);
        // Before an answer no ad SDK is initialized.
        Assert.DoesNotContain("CAWrapper: init", Printed);

        consent.Yes();

        Assert.False(consent.dialog.activeSelf);
        Assert.False(ConsentScript.showConsent());
        Assert.True(ConsentScript.getuserconsent());
        Assert.Equal(1, Count(Init(true)));
        Assert.Equal(1, Count("IronSource: setConsent True"));
        Assert.Equal(1, Count("IronSource: init example-app-key"));
        Assert.Equal(1, Count("GameAnalytics: Initialize"));
    }

    [Fact]
    public void NoShowsTheDeclineDialogAndDeclineStartsAdsWithoutConsent()
    {
        ConsentScript consent = StartConsent();
        consent.No();
        Assert.True(consent.NoDialog.activeSelf);
        Assert.False(ConsentScript.showConsent());
        Assert.DoesNotContain("CAWrapper: init", Printed);

        consent.Decline();

        Assert.False(consent.NoDialog.activeSelf);
        Assert.False(ConsentScript.getuserconsent());
        Assert.Equal(1, Count(Init(false)));
        Assert.Equal(1, Count("IronSource: setConsent False"));
        // Declining still starts ads, without consent, but never starts analytics.
        Assert.DoesNotContain("GameAnalytics", Printed);
    }

    [Fact]
    public void ALaterLaunchStartsFromTheStoredAnswerUnlessComingFromAnotherScene()
    {
        // A stored earlier yes keeps the dialog off and starts ads and analytics at once.
        PlayerPrefs.SetInt("showConsent", 1);
        PlayerPrefs.SetInt("setConsent", 1);
        ConsentScript consent = StartConsent();
        Assert.False(consent.dialog.activeSelf);
        Assert.Equal(1, Count(Init(true)));
        Assert.Equal(1, Count("GameAnalytics: Initialize"));

        ClearPrinted();
        // Arriving from another scene shows the dialog again without starting IronSource, and the
        // flag is reset to 0, so it holds for one launch only.
        PlayerPrefs.SetInt("Coming_From_OtherScene", 1);
        consent = StartConsent();
        Assert.True(consent.dialog.activeSelf);
        Assert.DoesNotContain("IronSource", Printed);
        Assert.Equal(0, PlayerPrefs.GetInt("Coming_From_OtherScene"));
    }

    [Theory]
    [InlineData(ConsentScript.brand.Gss, "gssDialog", "GssokButton", true)]
    [InlineData(ConsentScript.brand.Melrovik, "melrovikDialog", "melrovikokButton", false)]
    [InlineData(ConsentScript.brand.IxvoRio, "theIxvoRioDialog", "IxvoRiookButton", false)]
    [InlineData(ConsentScript.brand.Wpl, "group2Dialog", "group2okButton", false)]
    [InlineData(ConsentScript.brand.VelneNex, "group1Dialog", "group1okButton", false)]
    public void EachBrandShowsItsArtAndOpensItsPrivacyLink(ConsentScript.brand brand, string dialog, string okButton, bool noButtonOn)
    {
        ConsentScript consent = StartConsent(brand);
        Assert.Equal(dialog, consent.bg.sprite.name);
        Assert.Equal(okButton, consent.okButton.sprite.name);
        // Only the Gss brand keeps the no button on.
        Assert.Equal(noButtonOn, consent.noButton.gameObject.activeSelf);

        consent.openPrivacyPolicy();

        Assert.Contains("Application.OpenURL https://example.com/privacy/" + brand, Printed);
        // Opening the privacy link also counts as having answered the dialog.
        Assert.False(ConsentScript.showConsent());
    }

    [Fact]
    public void AMissingKeyMeansAskAndNoConsent()
    {
        Assert.True(ConsentScript.showConsent());
        Assert.False(ConsentScript.getuserconsent());
        // Stored as 2, consent still reads as given.
        PlayerPrefs.SetInt("setConsent", 2);
        Assert.True(ConsentScript.getuserconsent());
    }

    [Fact]
    public void TheBannerShowsAndHidesUnlessAdsAreRemoved()
    {
        AdmobBanner banner = Make("ads").AddComponent<AdmobBanner>();
        banner.bannerID = "banner";
        banner.showbanner();
        Assert.Contains("AdMob: BannerView banner MediumRectangle BottomLeft", Printed);
        Assert.Contains("AdMob: LoadAd banner", Printed);
        Assert.Contains("AdMob: Show banner", Printed);
        // A second showbanner destroys the earlier view first, and hidebanner destroys again: two
        // Destroy lines.
        banner.showbanner();
        Assert.Equal(1, Count("AdMob: Destroy banner"));
        banner.hidebanner();
        Assert.Equal(2, Count("AdMob: Destroy banner"));

        ClearPrinted();
        // With removeAds at 1, showbanner prints nothing from AdMob.
        PlayerPrefs.SetInt("removeAds", 1);
        Make("ads").AddComponent<AdmobBanner>().showbanner();
        Assert.DoesNotContain("AdMob", Printed);
    }

    [Fact]
    public void TheRewardedVideoInitializesOnceAndShowsWhatWasLoadedPerScene()
    {
        Program.Launch(ConsentScript.brand.Gss);
        ConsoliAds ads = Program.Find("ads").GetComponent<ConsoliAds>();
        ads.initialize(true);
        // Across two initialize calls, only one init line is printed.
        ads.initialize(true);
        Assert.Equal(1, Count(Init(true)));

        CARewardedVideo video = new CARewardedVideo();
        // Scene 1 is loaded, so it is available while scene 2 is not; showing 2 fails, showing 1
        // succeeds and removes it, so a second show of 1 fails.
        video.requestAd(1);
        Assert.True(video.IsAdAvailable(1));
        Assert.False(video.IsAdAvailable(2));
        Assert.False(video.showAd(2));
        Assert.True(video.showAd(1));
        Assert.False(video.showAd(1));
    }

    [Fact]
    public void IronSourceStartsOnce()
    {
        CASupersonicManager.Instance.startSupersonic("key");
        // Two starts print one reportAppStarted and one init.
        CASupersonicManager.Instance.startSupersonic("key");
        Assert.Equal(1, Count("IronSource: reportAppStarted"));
        Assert.Equal(1, Count("IronSource: init key"));
    }

    [Fact]
    public void AdSceneSettingsAreFirstOnceAndFailOverToEmpty()
    {
        CAInterstitialAndVideoSettings interstitial = new CAInterstitialAndVideoSettings();
        CARewardedVideoSettings rewarded = new CARewardedVideoSettings();
        // IsFirst is true on the first read only, so reading it changes it.
        Assert.True(interstitial.IsFirst);
        Assert.False(interstitial.IsFirst);
        Assert.True(rewarded.IsFirst);
        Assert.False(rewarded.IsFirst);
        Assert.Equal(AdNetworkTypeInterstitialAndVideo.EMPTY, interstitial.failOver);
        Assert.Equal(AdNetworkTypeRewardedVideo.EMPTY, rewarded.failOver);
    }
}
