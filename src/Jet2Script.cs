/*
 * Moves a Jet2 enemy down the screen and launches its rockets when it enters the BulletDestroyer
 * trigger. It destroys itself after five bullet hits or when the player's reinforcement flag is
 * set. Update handles movement and the destroy checks. FixedUpdate watches the player's static
 * RocketEnemyTouched flag, removes the rocket objects and clears the flag. Hits are counted on
 * trigger entry, with effects at hits 2 and 4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Jet2Script : MonoBehaviour
{
    Rigidbody2D Jet2Rigid;
    Collider2D Jet2Col;
    Animator Jet2DestAnim;
    int BulletToDestroy;
    bool ReinDestroyStarted;
    /// <summary>
    /// A negative value moves the jet down. While boosted it goes 9 units a second faster, so -15
    /// with the default.
    /// </summary>
    public int JetEnemySpeed = -6;
    public GameObject[] BulletTouchEffects;
    public GameObject BomberDestroyEffect;
    public GameObject PointEffectsAnim;
    public GameObject[] EnemyRocketLaunch;
    public AudioSource BulletTouchedSound;
    public GameObject JetDestroyedSound;
    // Start is called before the first frame update
    void Start()
    {
        Jet2Rigid = gameObject.GetComponent<Rigidbody2D>();
        Jet2Col = gameObject.GetComponent<Collider2D>();
        Jet2DestAnim = gameObject.GetComponent<Animator>();
        
    }

    // Update is called once per frame
    void Update()
    {
        Jet2Movement();
        Jet2DestReady();
        
    }
    void FixedUpdate()
    {
        RocketMovement();
    }
    void Jet2Movement()
    {
        if(MainFighterScript.BoostedEngine == false)
            transform.Translate(new Vector2(0, JetEnemySpeed) * Time.deltaTime);
            else
            transform.Translate(new Vector2(0, JetEnemySpeed-9) * Time.deltaTime);
    }
    void RocketMovement()
    {
        // The flag is static and shared. Whichever Jet2 runs FixedUpdate first after it is set
        // destroys its own rocket objects and clears it, so other jets then read false.
        if(MainFighterScript.RocketEnemyTouched == true)
        {
            for (int i = 0; i <= 3; i++)
            {
                Destroy(EnemyRocketLaunch[i]);
            }
            MainFighterScript.RocketEnemyTouched = false;
        }
        
    }
    void Jet2DestReady()
    {
        // After the fifth hit, this block repeats each frame until the object is removed one
        // second later.
        if(BulletToDestroy >= 5)
        {
            JetDestroyedSound.SetActive(true);
            BomberDestroyEffect.SetActive(true);
            Destroy(Jet2Col);
            Jet2DestAnim.SetTrigger("Jet2Destroy");
            
            Destroy(gameObject, 1);
            Jet2DestAnim.SetTrigger("Jet1Destroy");
           
        }
        // A reinforcement kill takes effect after 1.5 s and awards 5 points, once.
        if(MainFighterScript.ReinforcementReady == true && !ReinDestroyStarted)
        {
            ReinDestroyStarted = true;
            StartCoroutine("WaitForReinDestroyRocketExplode");
        }
        
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Bullet")
        {
            BulletToDestroy++;
            BulletTouchedSound.Play();
            switch (BulletToDestroy)
            {
                case 2:
                    BulletTouchEffects[0].SetActive(true);
                    break;
                case 4:
                    BulletTouchEffects[1].SetActive(true);
                    break;
                
                
            }
            PointEffectsAnim.SetActive(true);
        }
        // Entering the BulletDestroyer zone switches on the rocket launch objects.
        if (collision.gameObject.tag == "BulletDestroyer")
        {
            for (int i = 0; i <= 4; i++)
            {
                EnemyRocketLaunch[i].SetActive(true);
            }
        }

    }
    IEnumerator WaitForReinDestroyRocketExplode()
    {
        yield return new WaitForSeconds(1.5f);
        JetDestroyedSound.SetActive(true);
        BomberDestroyEffect.SetActive(true);
        Destroy(Jet2Col);
        Jet2DestAnim.SetTrigger("Jet2Destroy");
        Destroy(gameObject, 1);
        Jet2DestAnim.SetTrigger("Jet1Destroy");

        // The points are still added here because Destroy only takes effect one second later.
        AllScoreScript.Score += 5;
    }
}
