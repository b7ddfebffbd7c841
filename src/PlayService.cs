using UnityEngine;

/// <summary>
/// Google Play Games reports. Report_Gem posts the saved gem count to the gem leaderboard.
/// </summary>
public class PlayService : MonoBehaviour
{
    public static PlayService inst;
    public string gem_leaderboard = "leaderboard_gems";

    void Awake()
    {
        inst = this;
    }

    public void Report_Gem()
    {
        Social.ReportScore(Save.save.gem, gem_leaderboard, (bool success) => { });
    }
}
