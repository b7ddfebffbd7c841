// Stand-in for Google Play Games behind Unity's Social API (UnityEngine.Social,
// UnityEngine.SocialPlatforms). Nothing is sent: reported scores and opened screens are kept in
// Local for the host to read.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Local.scores[board] = score;
            callback?.Invoke(true);
        }

        public static void ShowLeaderboardUI() { Local.opened.Add("leaderboard"); }
        public static void ShowAchievementsUI() { Local.opened.Add("achievements"); }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>The platform the reports go to here.</summary>
    public static class Local
    {
        public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public static readonly List<string> opened = new List<string>();
    }
}
