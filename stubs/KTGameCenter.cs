// Stand-in for the KTGameCenter plugin (the platform's leaderboards and achievements service, not
// reachable here): each call prints one line with its arguments.
using System.Globalization;
using UnityEngine;

public class KTGameCenter
{
    private static readonly KTGameCenter sharedCenter = new KTGameCenter();

    public static KTGameCenter SharedCenter()
    {
        return sharedCenter;
    }

    public void SubmitFloatScore(float score, int decimals, string leaderboardId)
    {
        Debug.Log("KTGameCenter: SubmitFloatScore " + score.ToString(CultureInfo.InvariantCulture) + " " + decimals + " " + leaderboardId);
    }

    public void SubmitAchievement(int percent, string achievementId, bool showBanner)
    {
        Debug.Log("KTGameCenter: SubmitAchievement " + percent + " " + achievementId + " " + showBanner);
    }
}
