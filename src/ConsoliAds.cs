using UnityEngine;

/// <summary>
/// Manager of the CA* ad classes: once the user's consent is known, starts the networks this
/// project holds with the appKey.
/// </summary>
public class ConsoliAds : MonoBehaviour
{
    public static ConsoliAds Instance;

    public string appKey;

    private CARewardedVideo rewardedVideo;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(this);
    }

    public void initialize(bool userConsent)
    {
        if (rewardedVideo == null)
        {
            rewardedVideo = new CARewardedVideo();
            rewardedVideo.appKey = appKey;
        }
        rewardedVideo.initialize(gameObject.name, SystemInfo.deviceUniqueIdentifier, userConsent);

        CASupersonicManager.Instance.setUserConsent(userConsent);
        CASupersonicManager.Instance.startSupersonic(appKey);
    }
}
