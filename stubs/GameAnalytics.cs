// Stand-in for the GameAnalytics SDK, an analytics service that can't be reached here: the call
// prints one line.
using UnityEngine;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static void Initialize() { Debug.Log("GameAnalytics: Initialize"); }
    }
}
