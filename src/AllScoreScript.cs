/*
 * Tracks the shared score and best score, shows them in UI text, and switches on enemy waves and
 * item spawners as the game goes on. Score is a static field that bullets and enemies add to.
 * FixedUpdate copies it to the text, raises and saves the best score through PlayerPrefs, and
 * clears it when the player's static Dead flag is set. Update compares the score against fixed
 * bands to enable wave objects and their banners. Four coroutines started in Start enable item
 * spawners after fixed delays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AllScoreScript : MonoBehaviour
{
    /// <summary>
    /// Static, so every script that awards points writes to the same value, and it keeps that value
    /// across scene loads until the reset on death.
    /// </summary>
    public static int Score;
    public static int BestScore;
    public Text CurrentScoreText;
    public Text BestScoreText;
    public GameObject NewWaveTextObject;
    public GameObject RocketSpawner;
    public GameObject BoostSpawner;
    public GameObject ReinforcementSpawner;
    public GameObject RepairSpawner;

    public GameObject[] Wave;
    public GameObject[] NewWaveTexts;
   

    // Start is called before the first frame update
    void Start()
    {
        CurrentScoreText.text = Score.ToString();
        NewWaveTextObject.SetActive(false);
        Wave[0].SetActive(true);
        // PlayerPrefs.GetInt returns 0 when no best score has been saved, so a first run starts
        // from 0.
        BestScore = PlayerPrefs.GetInt("BestScore");
        BestScoreText.text = "Best:" + PlayerPrefs.GetInt("BestScore").ToString();
        StartCoroutine("waitForFirstBoostItem");
        StartCoroutine("waitForFirstRocketItem");
        StartCoroutine("waitForFirstReinforcementItem");
        StartCoroutine("waitForFirstRepairItem");

    }

    // Update is called once per frame
    void Update()
    {
        NewWavesAfterPoints();
    }
    private void FixedUpdate()
    {
        updateScore();
        
    }

   
    

    void updateScore()
    {
        // The score text is destroyed on death, so it is only written while it is there.
        if (CurrentScoreText)
            CurrentScoreText.text = Score.ToString();
        // The test uses >=, so a tie also rewrites the saved value. With both at 0 at the start,
        // this branch runs on every fixed step until the score rises.
        if (Score >= BestScore)
        {
            BestScore = Score;
            PlayerPrefs.SetInt("BestScore", BestScore);
            // The default argument only matters when the key is missing, and it was just written
            // on the line above.
            BestScoreText.text = "Best:" + PlayerPrefs.GetInt("BestScore", BestScore).ToString();
        }
        if (MainFighterHealthScript.Dead == true)
        {
            // Resets the static score so the next run starts from 0. Once the text is destroyed,
            // the check above skips writing it.
            Score = 0;
            
            Destroy(CurrentScoreText);

        }
        
    }
	
    /// <summary>
    /// Each band enables its wave and banner, and earlier waves stay on because nothing here turns
    /// them off. For example, at Score 1600 only the 1500–2500 band matches, so Wave[2] is enabled
    /// and banner 1 is shown, then removed after 3.5 s. This runs every frame, so the calls repeat
    /// while the score stays in a band, and the null check skips a banner once it is gone. Above
    /// 16000 no band matches. Wave needs 11 entries and NewWaveTexts needs 10.
    /// </summary>
    void NewWavesAfterPoints()
    {
        
        if(Score >= 750 && Score < 1500 )
        {
            Wave[1].SetActive(true);
            if (NewWaveTexts[0]) NewWaveTexts[0].SetActive(true);
            Destroy(NewWaveTexts[0], 3.5f);
        }
        if(Score >= 1500 && Score < 2500)
        {
            Wave[2].SetActive(true);
            if (NewWaveTexts[1]) NewWaveTexts[1].SetActive(true);
            Destroy(NewWaveTexts[1], 3.5f);
        }
        if(Score >= 2500 && Score < 3750)
        {
            Wave[3].SetActive(true);
            if (NewWaveTexts[2]) NewWaveTexts[2].SetActive(true);
            Destroy(NewWaveTexts[2], 3.5f);
        }
        if(Score >= 3750 && Score < 5000)
        {
            Wave[4].SetActive(true);
            if (NewWaveTexts[3]) NewWaveTexts[3].SetActive(true);
            Destroy(NewWaveTexts[3], 3.5f);
        }
        if(Score >= 5000 && Score < 7000)
        {
            Wave[5].SetActive(true);
            if (NewWaveTexts[4]) NewWaveTexts[4].SetActive(true);
            Destroy(NewWaveTexts[4], 3.5f);
        }
        if (Score >= 7000 && Score < 8000)
        {
            Wave[6].SetActive(true);
            if (NewWaveTexts[5]) NewWaveTexts[5].SetActive(true);
            Destroy(NewWaveTexts[5], 3.5f);
        }
        if (Score >= 8000 && Score < 10000)
        {
            Wave[7].SetActive(true);
            if (NewWaveTexts[6]) NewWaveTexts[6].SetActive(true);
            Destroy(NewWaveTexts[6], 3.5f);
        }
        if (Score >= 10000 && Score < 12000)
        {
            Wave[8].SetActive(true);
            if (NewWaveTexts[7]) NewWaveTexts[7].SetActive(true);
            Destroy(NewWaveTexts[7], 3.5f);
        }
        if (Score >= 12000 && Score < 14000)
        {
            Wave[9].SetActive(true);
            if (NewWaveTexts[8]) NewWaveTexts[8].SetActive(true);
            Destroy(NewWaveTexts[8], 3.5f);
        }
        if (Score >= 14000 && Score < 16000)
        {
            Wave[10].SetActive(true);
            if (NewWaveTexts[9]) NewWaveTexts[9].SetActive(true);
            Destroy(NewWaveTexts[9], 3.5f);
        }
    }
    /// <summary>
    /// The delays are counted from Start and enable the spawners in this order: repair at 60 s,
    /// boost at 74 s, rocket at 96 s, reinforcement at 111 s. Nothing here turns a spawner off
    /// again.
    /// </summary>
    IEnumerator waitForFirstBoostItem()
    {
        yield return new WaitForSeconds(74f);
        BoostSpawner.SetActive(true);
    }
    IEnumerator waitForFirstRocketItem()
    {
        yield return new WaitForSeconds(96f);
        RocketSpawner.SetActive(true);
    }
    IEnumerator waitForFirstReinforcementItem()
    {
        yield return new WaitForSeconds(111f);
        ReinforcementSpawner.SetActive(true);
    }
    IEnumerator waitForFirstRepairItem()
    {
        yield return new WaitForSeconds(60f);
        RepairSpawner.SetActive(true);
    }
}
