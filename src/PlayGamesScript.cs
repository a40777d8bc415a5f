/*
 * Makes Google Play Games the active Social platform at start and signs the player in. It also
 * offers static helpers that report to and show leaderboards.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class PlayGamesScript : MonoBehaviour
{
    void Start()
    {
        PlayGamesPlatform.InitializeInstance(new PlayGamesClientConfiguration.Builder().Build());
        PlayGamesPlatform.Activate();
        SignIn();
    }

    public static void SignIn()
    {
        // The sign-in result is ignored.
        UnityEngine.Social.localUser.Authenticate((success) => {});
    }

    // Example: Social.ReportScore
    public static void AddScoreToLeaderboard(string leaderboardId, long score)
    {
        // The score argument is replaced by the saved BestScore, so that stored value is what gets
        // reported.
        score = PlayerPrefs.GetInt("BestScore");
        UnityEngine.Social.ReportScore(score, leaderboardId, (success) => {});
    }

    // Example: Social.ShowLeaderboardUI
    public static void ShowLeaderboardsUI()
    {
        UnityEngine.Social.ShowLeaderboardUI();
    }
}
