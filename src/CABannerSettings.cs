/// <summary>
/// Empty serializable settings class with no fields or other members.
/// </summary>
[System.Serializable]
public class CABannerSettings {
}
