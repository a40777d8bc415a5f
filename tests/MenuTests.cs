/*
 * Checks the menu scene through host commands: the saved best score, Start, the credits and
 * how-to-play pages, Quit, the sound choice and the leaderboard. This class loads no scene of its
 * own, so most tests begin on the scene Host.Start leaves and wait 0.1 s first.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MenuShowsTheSavedBestScore()
    {
        // Set before scene 0 is reloaded, whose menu is then expected to show it.
        PlayerPrefs.SetInt("BestScore", 42);
        Do("load 0", "wait 0.1");
        Assert.Equal("Best Score:42", TextOf("BestScore"));
    }

    [Fact]
    public void StartPlaysTheAnimationAndLoadsTheGameAfterOneAndAHalfSeconds()
    {
        AllScoreScript.Score = 99;
        // Clicking Start zeroes the score of 99; the game's jet is still absent 1.4 s later and
        // present at 1.6 s, so the load falls between.
        Do("wait 0.1", "click StartBut");
        Assert.True(Shown("StartLevelAnim"));
        Assert.Equal(0, AllScoreScript.Score);
        Do("wait 1.4");
        Assert.Null(Jet);
        Do("wait 0.2");
        Assert.NotNull(Jet);
    }

    [Fact]
    public void CreditsAndHowToPlayAreLeftByBack()
    {
        Do("wait 0.1", "click CreditsBut");
        Assert.True(Shown("CreditText") && Shown("BackBut"));
        Assert.False(Shown("StartBut"));
        Do("click BackBut", "click HowToPlayBut");
        Assert.False(Shown("CreditText"));
        Assert.True(Shown("HowToPlayPage"));
        // The canvas is expected in overlay mode while the how-to-play page is up and back in
        // camera mode after Back.
        Assert.Equal(RenderMode.ScreenSpaceOverlay, GameObject.Find("Canvas").GetComponent<Canvas>().renderMode);
        Do("click BackBut");
        Assert.True(Shown("StartBut") && Shown("QuitBut"));
        Assert.False(Shown("HowToPlayPage") || Shown("BackBut"));
        Assert.Equal(RenderMode.ScreenSpaceCamera, GameObject.Find("Canvas").GetComponent<Canvas>().renderMode);
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        Do("wait 0.1", "click QuitBut");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void SoundChoiceIsSavedAsMutedAndOutlastsTheProgram()
    {
        Do("wait 0.1");
        // Fresh prefs give volume 0, and the hidden VolumeOffBut cannot be clicked; after the
        // final VolumeOnBut, 1 is stored under Muted and survives a reread of the file and a
        // reload.
        Assert.Equal(0, AudioListener.volume);
        Assert.Contains("no button VolumeOffBut", Do("click VolumeOffBut"));
        Do("click VolumeOnBut", "click VolumeOffBut");
        Assert.Equal(0, PlayerPrefs.GetInt("Muted"));
        Do("click VolumeOnBut");
        Assert.Equal(1, AudioListener.volume);
        PlayerPrefs.FilePath = PlayerPrefs.FilePath;
        Assert.Equal(1, PlayerPrefs.GetInt("Muted"));
        Do("load 0", "wait 0.1");
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void SignedInPlayerHasTheBestScoreOnTheLeaderboard()
    {
        PlayerPrefs.SetInt("BestScore", 70);
        Do("load 0", "wait 0.1");
        Assert.True(PlayGamesPlatform.Instance.localUser.authenticated);
        Assert.Contains("LEADERBOARD_ID_PLACEHOLDER: 70", Do("click LeaderBoardBut"));
    }

    [Fact]
    public void AddScoreToLeaderboardReportsTheStoredBestInsteadOfTheGivenScore()
    {
        Do("wait 0.1");
        PlayerPrefs.SetInt("BestScore", 90);
        // The given 5 is not what is reported: the leaderboard lists the stored best, 90.
        PlayGamesScript.AddScoreToLeaderboard("weekly", 5);
        Assert.Contains("weekly: 90", Do("click LeaderBoardBut"));
    }
}
