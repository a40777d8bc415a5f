/*
 * Handles the player fighter's guns, its pickups and three special abilities: boost, rockets and a
 * reinforcement wave. Firing runs on a repeating invoke, while Update polls rocket state,
 * reinforcement state and boost scoring every frame. A pickup arrives as a trigger contact that
 * enables a UI button and plays a voice object for 4 seconds; the matching public button method
 * then spends the ability. BoostedEngine, ReinforcementReady, RocketExploded and
 * RocketEnemyTouched are static flags shared with other scripts such as map scrolling, touch
 * movement and the reinforcement fighters.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MainFighterScript : MonoBehaviour
{
    private Rigidbody2D MainRigid;
    private Collider2D MainCol;
    private Animator MainAnim;

    public GameObject Bullet; //Bullet Prefab
    public Transform BulletInstanTransform;
    public Transform BulletInstantTransform2;

    public GameObject GunFlames1;
    public GameObject GunFlames2;

    /////////////////////////

    public GameObject BoostButton;
    /// <summary>
    /// True for the 3 seconds after BoostEngineButton; while set, it speeds the map, raises the
    /// engine pitch and adds score.
    /// </summary>
    public static bool BoostedEngine = false; //Boost bool

    ////////////////////////

    public GameObject ReinforcementButton;
    public GameObject ReinforcementFighters;
    public static bool ReinforcementReady;
    public Transform ReinforcementPlace;
    public GameObject ReinforcementExplodes;

    ///////////////////////

    public GameObject[] Rockets;

    public GameObject RocketButtonReady;
    public Text RocketCountText;
    /// <summary>
    /// Held one above the number shown: a pickup sets 5 and displays 4, and each shot lowers both
    /// by one.
    /// </summary>
    private int RocketCount;

    public GameObject RocketExplodeEffect;
    public static bool RocketExploded;
    public static bool RocketEnemyTouched;

    public GameObject GunSound;

    public GameObject BoostReadyVoice;
    public GameObject RocketsReadyVoice;
    public GameObject ReinforcementReadyVoice;
    // Start is called before the first frame update
    void Start()
    {
        //Bullet Instant
        InvokeRepeating("InstantBullet", 0.5f, 0.15f);

        //Enemy Dead Boolean Ending
        BoostedEngine = false;
        // Static flags keep their values across scene loads, so the boost and death flags are
        // cleared here for each new run; bullets are scheduled every 0.15 seconds after a
        // 0.5-second delay.
        MainFighterHealthScript.Dead = false;


        //Rigidbody ReCall
        MainRigid = gameObject.GetComponent<Rigidbody2D>();
        MainCol = gameObject.GetComponent<Collider2D>();
        MainAnim = gameObject.GetComponent<Animator>();

        MainAnim.ResetTrigger("SelfDestroy");

    }

    // Update is called once per frame
    void Update()
    {
        RocketStatus();
        ReinforcementExplodeEffect();
        BoostActive();
    }

    /// <summary>
    /// Runs from the repeating invoke, so holding the primary mouse button fires one bullet from
    /// each muzzle every 0.15 seconds, about 13 bullets a second in all.
    /// </summary>
    private void InstantBullet()
    {

        if (Input.GetKey(KeyCode.Mouse0))
        {
            GunFlames1.SetActive(true);
            GunFlames2.SetActive(true);

            Instantiate(Bullet, BulletInstanTransform.transform.position, Quaternion.identity);
            Instantiate(Bullet, BulletInstantTransform2.transform.position, Quaternion.identity);
            GunSound.SetActive(true);
            
        }

        else
        {
            GunFlames1.SetActive(false);
            GunFlames2.SetActive(false);
            GunSound.SetActive(false);
            
        }


        if (BoostedEngine)
        {
            // Finds the engine sound object by name on every call; boost raises its pitch from 0.6
            // to 1.
            GameObject.Find("F16EngineSound").GetComponent<AudioSource>().pitch = 1f;
        }
        else
        {
            GameObject.Find("F16EngineSound").GetComponent<AudioSource>().pitch = 0.6f;
        }

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        //Boost Part Touched
        if(collision.gameObject.tag == "BoostItem")
        {
            BoostButton.SetActive(true);

            Destroy(collision.gameObject);

            BoostReadyVoice.SetActive(true);

            StartCoroutine("waitForFalseVoiceBoost");
        }


        //Rockets Part Touched
        if(collision.gameObject.tag == "RocketItem")
        {
            // Collecting rockets refills the count to 5 however many are left.
            RocketCount = 5;
            RocketCountText.text = (RocketCount - 1).ToString();

            Destroy(collision.gameObject);

            RocketsReadyVoice.SetActive(true);
            StartCoroutine("waitForFalseVoiceRocket");
        }

        //Reinforcement Part Touched
        if(collision.gameObject.tag == "Reinforcement")
        {
            ReinforcementButton.SetActive(true);
            Destroy(collision.gameObject);

            ReinforcementReadyVoice.SetActive(true);
            StartCoroutine("waitForFalseVoiceReinforcement"); 
        }


        //Enemy Rocket Touch Destroy
        if(collision.gameObject.tag == "EnemyRocket")
        {
            // An enemy rocket is destroyed on contact, and only the static flag records the hit.
            Destroy(collision.gameObject);

            RocketEnemyTouched = true;
        }
    }


    //Boost Button Function
    public void BoostEngineButton()
    {
        // Each press starts its own 3-second timer, which then clears both BoostedEngine and
        // RocketExploded.
        BoostedEngine = true;

        //Boost
        StartCoroutine("waitForBoostFalse");
        BoostButton.SetActive(false);

    }


    //Reinforcement Button Function
    public void ReinforcementButtonPush()
    {
        ReinforcementReady = true;
        ReinforcementButton.SetActive(false);
        // The spawned wave is destroyed after 3.5 seconds; ReinforcementReady stays true until
        // WaitForReinforcementExplode clears it.
        GameObject reinforcementInstance = Instantiate(ReinforcementFighters, ReinforcementPlace.transform.position, Quaternion.identity);

        
        Destroy(reinforcementInstance, 3.5f);
    }


    /// <summary>
    /// The ready button shows while RocketCount is 2 or more, which is while the displayed count is
    /// above zero. When RocketCount reaches 1, the next frame sets it to 0 and hides every rocket
    /// object.
    /// </summary>
    private void RocketStatus()
    {
        if (RocketCount - 1 > 0)
        {
            RocketButtonReady.SetActive(true);
            
            
        }

        else
        {
            RocketButtonReady.SetActive(false);
            
            
        }


        if (RocketCount - 1 == 0)
        {
            RocketCount = 0;
            for (int i = 0; i < Rockets.Length; i++)
            {
                Rockets[i].SetActive(false);
            }
        }
    }


    public void RocketButton()
    {
        // After a pickup, presses take RocketCount from 5 down to 1 and launch Rockets[0] to
        // Rockets[3] in turn, while the text reads 3, 2, 1, 0. Rockets therefore needs at least
        // four elements. A call at 0 gives -1, and no rocket matches.
        RocketCount = RocketCount - 1;
        RocketCountText.text = (RocketCount - 1).ToString();

        if (RocketCount == 4)
        {
            Rockets[0].SetActive(true);

            RocketExploded = true;
            StartCoroutine("WaitForRocket1False");
        }

        if (RocketCount == 3)
        {
            Rockets[1].SetActive(true);

            RocketExploded = true;
            StartCoroutine("WaitForRocket2False");
        }


        if (RocketCount == 2)
        {
            Rockets[2].SetActive(true);

            RocketExploded = true;

            StartCoroutine("WaitForRocket3False");
        }

        if (RocketCount == 1)
        {
            Rockets[3].SetActive(true);

            RocketExploded = true;
            StartCoroutine("WaitForRocket4False");
        }
    }


    /// <summary>
    /// Adds 5 per frame, not per second: at 60 frames per second, a 3-second boost adds about 900.
    /// </summary>
    private void BoostActive()
    {
        if (BoostedEngine)
        {
            if (!MainFighterHealthScript.Dead)
            {
                AllScoreScript.Score += 5;

            }
        }
    }

    /// <summary>
    /// Called every frame, so while ReinforcementReady is true a new WaitForReinforcementExplode
    /// starts each frame; the earliest one finishes after 2.5 seconds and clears the flag.
    /// </summary>
    private void ReinforcementExplodeEffect()
    {
        if (ReinforcementReady)
        {
            StartCoroutine("WaitForReinforcementExplode");
        }
    }



    private IEnumerator waitForBoostFalse()
    {
        yield return new WaitForSeconds(3f);
        BoostedEngine = false;
        RocketExploded = false;
    }


    /// <summary>
    /// The four rocket coroutines do the same thing: each clears RocketExploded 0.6 seconds after
    /// its shot and turns the explosion effect on.
    /// </summary>
    private IEnumerator WaitForRocket1False()
    {
        yield return new WaitForSeconds(0.6f);
        RocketExploded = false;

        RocketExplodeEffect.SetActive(true);
    }

    private IEnumerator WaitForRocket2False()
    {
        yield return new WaitForSeconds(0.6f);
        RocketExploded = false;

        RocketExplodeEffect.SetActive(true);
    }

    private IEnumerator WaitForRocket3False()
    {
        yield return new WaitForSeconds(0.6f);
        RocketExploded = false;

        RocketExplodeEffect.SetActive(true);
    }

    private IEnumerator WaitForRocket4False()
    {
        yield return new WaitForSeconds(0.6f);
        RocketExploded = false;

        RocketExplodeEffect.SetActive(true);
    }


    /// <summary>
    /// The voice object stays active for 4 seconds. A second pickup within that time starts another
    /// timer, and whichever timer finishes first hides it.
    /// </summary>
    private IEnumerator waitForFalseVoiceBoost()
    {
        BoostReadyVoice.SetActive(true);

        yield return new WaitForSeconds(4f);

        BoostReadyVoice.SetActive(false);
    }

    private IEnumerator waitForFalseVoiceRocket()
    {
        RocketsReadyVoice.SetActive(true);

        yield return new WaitForSeconds(4f);

        RocketsReadyVoice.SetActive(false);
    }

    private IEnumerator waitForFalseVoiceReinforcement()
    {
        ReinforcementReadyVoice.SetActive(true);

        yield return new WaitForSeconds(4f);

        ReinforcementReadyVoice.SetActive(false);
    }

    /// <summary>
    /// The explosion object appears 1.5 seconds after the wave is triggered, later than the 0.75
    /// seconds ReinforcementScript waits before showing its rockets.
    /// </summary>
    private IEnumerator WaitForReinforcementExplode()
    {
        yield return new WaitForSeconds(1.5f);
        ReinforcementExplodes.SetActive(true);

        yield return new WaitForSeconds(1f);
        ReinforcementReady = false;
    }
}
