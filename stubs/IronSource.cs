// Stand-in for the IronSource ad SDK, an ad service that can't be reached here: each call prints
// one line with its arguments.
using UnityEngine;

public class IronSource
{
    public static readonly IronSource Agent = new IronSource();

    public void reportAppStarted() { Debug.Log("IronSource: reportAppStarted"); }
    public void validateIntegration() { Debug.Log("IronSource: validateIntegration"); }
    public void init(string appKey) { Debug.Log("IronSource: init " + appKey); }
    public void setConsent(bool consent) { Debug.Log("IronSource: setConsent " + consent); }
}

public class IronSourceConfig
{
    public static readonly IronSourceConfig Instance = new IronSourceConfig();

    public void setClientSideCallbacks(bool status) { Debug.Log("IronSource: setClientSideCallbacks " + status); }
}
