/*
 * Runs the main menu: it shows the stored best score, switches between the main buttons and the
 * credits or how-to-play pages, starts the game scene and opens the leaderboard. Start restores
 * the timeScale and volume that a finished run leaves at zero. While the player is signed in to
 * Google Play Games, Update reports the best score.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class UIscript : MonoBehaviour
{
    public Text BestScore;

    public GameObject StartBut;
    public GameObject LeaderBoardBut;
    public GameObject CreditsBut;
    public GameObject HowToPlayBut;
    public GameObject BackBut;
    public GameObject QuitBut;
    public GameObject CreditText;
    public GameObject HowToPlayPage;

    public GameObject StartLevelAnim;
    // Start is called before the first frame update
    void Start()
    {
        AudioListener.volume = 1;
        Time.timeScale = 1;

        //Get A PlayerPrefs BestScore
        BestScore.text = "Best Score:" + PlayerPrefs.GetInt("BestScore").ToString();
        

        

    }

    // Update is called once per frame
    void Update()
    {
        //Update BestScore Google Play Games
        if (PlayGamesPlatform.Instance.localUser.authenticated)
        {
                 // Sent on every frame while signed in, and each result is logged.
                 PlayGamesPlatform.Instance.ReportScore(PlayerPrefs.GetInt("BestScore"), "LEADERBOARD_ID_PLACEHOLDER", (bool success) =>
                 {
                     Debug.Log("Leaderboard update success: " + success);
                 });
            
        }
    }


    //Start Button Function
    public void StartButton()
    {
        StartCoroutine("WaitForStartScene");
        // The score is cleared at once, but the scene loads only after the coroutine's 1.5-second
        // wait.
        AllScoreScript.Score = 0;
    }


    //Leaderboard Button Function
    public void LeaderBoardsButton()
    {
        PlayGamesScript.ShowLeaderboardsUI();
    }


    //Credits Button Function
    public void CreditsButton()
    {
        StartBut.SetActive(false);
        LeaderBoardBut.SetActive(false);
        HowToPlayBut.SetActive(false);
        CreditsBut.SetActive(false);
        QuitBut.SetActive(false);
        CreditText.SetActive(true);
        BackBut.SetActive(true);
        HowToPlayPage.SetActive(false);
    }

    public void HowToPlayButton()
    {
        StartBut.SetActive(false);
        LeaderBoardBut.SetActive(false);
        CreditsBut.SetActive(false);
        QuitBut.SetActive(false);
        HowToPlayBut.SetActive(false);
        // The canvas tagged Finish switches to screen-space overlay while this page shows, and
        // BackButton returns it to camera space; CreditsButton leaves the mode unchanged.
        GameObject.FindGameObjectWithTag("Finish").GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
        HowToPlayPage.SetActive(true);
        BackBut.SetActive(true);
    }

    //Back Button Function
    public void BackButton()
    {
        StartBut.SetActive(true);
        LeaderBoardBut.SetActive(true);
        CreditsBut.SetActive(true);
        QuitBut.SetActive(true);
        HowToPlayBut.SetActive(true);
        GameObject.FindGameObjectWithTag("Finish").GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
        CreditText.SetActive(false);
        HowToPlayPage.SetActive(false);
        BackBut.SetActive(false);
    }


    //Quit Button Function
    public void QuitButton()
    {
        Application.Quit();
    }


    private System.Collections.IEnumerator WaitForStartScene()
    {
        StartLevelAnim.SetActive(true);

        yield return new WaitForSeconds(1.5f);

        // Build index 1 is the same scene that RestartButton loads.
        Application.LoadLevel(1);
    }
}
