/// <summary>
/// Shared constants: request status strings, SDK version identifiers, a load threshold, and a
/// default network error message.
/// </summary>
public static class CAConstants
{

    public const string REQUEST_LOADED = "loaded";
    public const string REQUEST_FAILED = "failed";
    public const string ConsoliAdsVersion = "3.2.2";
    public const string sdkVersionID = "39";

    public const float LOAD_THRESHOLD = 5;

    public static string networkErrorMsg = "Sorry! There was a Network Error";
}
