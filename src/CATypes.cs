/// <summary>
/// Ad network and native ad choices; SceneTypes declares no values.
/// </summary>
public enum AdNetworkTypeInterstitialAndVideo
{
    EMPTY
}

public enum AdNetworkTypeRewardedVideo
{
    EMPTY
}

public enum NativeAds
{
    ADMOBNATIVEAD
}

public enum SceneTypes
{
}
