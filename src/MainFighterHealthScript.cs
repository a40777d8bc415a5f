/*
 * Tracks the player fighter's health, drives the damage and repair visuals, and runs the pause,
 * death and volume menus. Health and Dead are static, so other scripts can read and change them.
 * Start resets Health to 100, but Dead is cleared in MainFighterScript.Start. Each frame, Update
 * first maps Health onto the four health indicator objects, which also sets Dead at zero, and then
 * DeadMenu starts the death sequence once Dead is true. Trigger contacts lower or restore Health,
 * and the public methods are meant to be wired to UI buttons.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class MainFighterHealthScript : MonoBehaviour
{
    /// <summary>
    /// Drops by 25 for each enemy contact, so four hits take it from 100 through 75, 50 and 25 to
    /// 0.
    /// </summary>
    public static int Health = 100;

    public GameObject Health75;
    public GameObject Health50;
    public GameObject Health25;
    public GameObject Health0;
    public GameObject DamagedEffect;
    public GameObject RepairProcessSound;
    public GameObject StartWaitingEndAnim;

    public GameObject ResumeBut;
    public GameObject RestartBut;
    public GameObject MainMenuBut;
    public GameObject QuitBut;
    public GameObject VolumeOffBut;
    public GameObject VolumeOnBut;

    public GameObject SelfDeadExplodeEffect;

    public static bool Dead = false;

    
    // Start is called before the first frame update
    void Start()
    {
        // Time.timeScale is global and keeps its value across scene loads, and the pause and death
        // paths leave it at 0, so normal time is restored here.
        Time.timeScale = 1;

        //Give Health
        Health = 100;
        // The death sequence sets the global volume to 0, so it is brought back up for the new
        // run.
        AudioListener.volume = 1;

        VolumeOffBut.SetActive(false);
        VolumeOnBut.SetActive(false);

        //Start Animation
        StartWaitingEndAnim.SetActive(true);
        // The start animation object is destroyed after 1.2 seconds rather than only hidden.
        Destroy(StartWaitingEndAnim, 1.2f);

    }

    // Update is called once per frame
    void Update()
    {        
        HealthStatus();
        DeadMenu();
    }

    /// <summary>
    /// GameObject has to be 2d.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        //Damage Take Collider
        if (collision.gameObject.layer == LayerMask.NameToLayer("Enemy"))
        {
            // Health is not clamped, so further hits push it below zero; HealthStatus treats any
            // value at or below 0 as dead.
            Health = Health -25;
            gameObject.GetComponent<Animator>().SetTrigger("Damaged");
            DamagedEffect.SetActive(true);
            // Each hit starts its own timer, and the effect is hidden 3 seconds after that hit.
            StartCoroutine("WaitForDamagedEffectFalse");
        }

        
        //Repair item touched
        if (collision.gameObject.tag == "RepairItem")
        {
            StartCoroutine("waitForFalseVoiceRepair");

            // A repair item sets Health to full and shows all four indicators at once, whatever
            // the current value.
            Health = 100;
            Health75.SetActive(true);
            Health50.SetActive(true);
            Health25.SetActive(true);
            Health0.SetActive(true);
            // Destroying the item keeps it from being collected twice.
            Destroy(collision.gameObject);
        }

    }


    private IEnumerator waitForFalseVoiceRepair()
    {
        RepairProcessSound.SetActive(true);

        yield return new WaitForSeconds(4f);

        RepairProcessSound.SetActive(false);
    }

    private IEnumerator WaitForDamagedEffectFalse()
    {
        yield return new WaitForSeconds(3f);

        DamagedEffect.SetActive(false);
    }

    /// <summary>
    /// The checks add up rather than exclude each other: at Health 25, the 75, 50 and 25 indicators
    /// are all hidden, and only a value at or above 100 turns them back on. Once Dead is set here,
    /// nothing in this class clears it.
    /// </summary>
    private void HealthStatus()
    {
        //Health Status and Repair
        if(Health >= 100)
        {
            Health75.SetActive(true);
            Health50.SetActive(true);
            Health25.SetActive(true);
            Health0.SetActive(true);
        }


        if(Health <= 75)
        {
            Health75.SetActive(false);
        }
        if(Health <= 50)
        {
            Health50.SetActive(false);
        }
        if(Health <= 25)
        {
            Health25.SetActive(false);
        }
        if(Health <= 0)
        {
            Health0.SetActive(false);
            Dead = true;
        }

    }

    public void PauseButton()
    {
        // A timeScale of 0 stops scaled-time movement and WaitForSeconds waits until ResumeButton
        // sets it back to 1.
        Time.timeScale = 0;

        // Shows the toggle that would change the current state: at full volume the off button, at
        // zero the on button.
        if (AudioListener.volume >= 1)
        {
            VolumeOffBut.SetActive(true);
            VolumeOnBut.SetActive(false);
        }

        if (AudioListener.volume <= 0)
        {
            VolumeOnBut.SetActive(true);
            VolumeOffBut.SetActive(false);
        }



        if (Health > 0)
        {
            ResumeBut.SetActive(true);
            QuitBut.SetActive(true);
            MainMenuBut.SetActive(true);
        }

        // A dead fighter gets no Resume button, only Quit and Main Menu.
        if(Health <= 0)
        {
            QuitBut.SetActive(true);
            MainMenuBut.SetActive(true);
        }

        AdsScript.showInterstitialAd();
    }

    public void ResumeButton()
    {
        Time.timeScale = 1;

        VolumeOnBut.SetActive(false);
        VolumeOffBut.SetActive(false);

        ResumeBut.SetActive(false);
        QuitBut.SetActive(false);
        MainMenuBut.SetActive(false);
    }

    public void RestartButton()
    {
        AllScoreScript.Score = 0;
        // Clears the shared score, then loads the scene at build index 1.
        Application.LoadLevel(1);
    }

    private void DeadMenu()
    {
        if (Dead)
        { 
            // Runs every frame while Dead is true, so a fresh waitForSelfExplode starts on each of
            // those frames. Once one of them sets timeScale to 0, the later ones stay at their
            // first scaled wait.
            StartCoroutine("waitForSelfExplode");
            
        }

    }

    private IEnumerator waitForSelfExplode()
    {
        
        // The sequence is the explosion effect, a 1-second wait, the SelfDestroy trigger, a
        // 0.75-second wait and a red tint. Then time and sound stop and the restart menu shows,
        // about 1.75 seconds after death.
        SelfDeadExplodeEffect.SetActive(true);

        //wait for self explode Effect
        yield return new WaitForSeconds(1f);

        gameObject.GetComponent<Animator>().SetTrigger("SelfDestroy");
        yield return new WaitForSeconds(.75f);
        gameObject.GetComponent<SpriteRenderer>().color = Color.red;

        Time.timeScale = 0;


        RestartBut.SetActive(true);
        QuitBut.SetActive(true);
        MainMenuBut.SetActive(true);
        ResumeBut.SetActive(false);
        // This muting is what Start undoes on the next run.
        AudioListener.volume = 0;

        AdsScript.showInterstitialAd();

        yield return new WaitForSeconds(0.5f);
    }
   
    public void MainMenuButton()
    {
        Application.LoadLevel(0);
    }

    public void QuitButton()
    {
        Application.Quit();
    }

    public void VolumeOnButton()
    {
        AudioListener.volume = 1;
        VolumeOnBut.SetActive(false);
        VolumeOffBut.SetActive(true);
        
    }

    public void VolumeOffButton()
    {
        AudioListener.volume = 0;
        VolumeOnBut.SetActive(true);
        VolumeOffBut.SetActive(false);
        
    }

}
