using System;
class CASupersonicManager
{

    /// <summary>
    /// specifies whether SupersonicManager has started processing or not.
    /// </summary>
    bool IsStarted = false;

    /// <summary>
    /// Checks whether the SS has been initialized.
    /// </summary>
    bool isInitialized = false;

    static CASupersonicManager _instance;

    CASupersonicManager()
    {

    }

    public static CASupersonicManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new CASupersonicManager();

            }
            return _instance;
        }
    }


    /// <summary>
    /// Establishes a new session with the IronSource server. 
    /// </summary>
    /// <param name="appKey"></param>
    public void startSupersonic(String appKey)
    {
        if (!IsStarted)
        {
            // Set first so repeat calls skip the SDK calls, even if one of them throws.
            IsStarted = true;
            IronSource.Agent.reportAppStarted();
            // Configured before init so client-side callbacks apply to the new session.
            IronSourceConfig.Instance.setClientSideCallbacks(true);
            IronSource.Agent.validateIntegration();

            IronSource.Agent.init(appKey);
        }
    }


    /// <summary>
    /// Set User Consent for Personalized Ads
    /// </summary>
    /// <param name="consent">If set to <c>true</c> consent.</param>

    public void setUserConsent(bool consent)
    {
        // Not gated on IsStarted, so this also runs before startSupersonic.
        IronSource.Agent.setConsent(consent);
    }
}
