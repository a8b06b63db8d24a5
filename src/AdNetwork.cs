/// <summary>
/// Base of the ad networks that ConsoliAds starts; each one is given the app key.
/// </summary>
public abstract class AdNetwork
{
    public string appKey;

    public abstract void initialize(string gameObjectName, string uniqueDeviceID, bool userConsent);

    public abstract bool showAd(int sceneID);

    public abstract bool IsAdAvailable(int sceneID);

    public abstract void requestAd(int sceneID);

    public abstract void setUserConsent(bool userConsent);
}
