/*
 * Moves a bomber down the screen and destroys it after enough bullet hits, or when the player's
 * rocket or reinforcement flag is raised. OnTriggerEnter2D counts the hits. On each fixed step,
 * BomberDestReady checks that count and the static flags on MainFighterScript. Speed is four times
 * higher while the player's boosted-engine flag is on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BomberEnemyScript : MonoBehaviour
{
    Rigidbody2D BomberRigid;
    Collider2D BomberCol;
    Animator BomberDestAnim;
    int BulletToDestroy;
    bool DestroyStarted;
    public GameObject[] BulletTouchEffects;
    public GameObject BomberDestroyEffect;
    public GameObject PointEffectsAnim;
    public GameObject BomberDestroyedSound;
    public AudioSource BulletTouched;
    
    
    // Start is called before the first frame update
    void Start()
    {
        BomberRigid = gameObject.GetComponent<Rigidbody2D>();
        BomberCol = gameObject.GetComponent<Collider2D>();
        BomberDestAnim = gameObject.GetComponent<Animator>();
        
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        BomberMovement();
        BomberDestReady();
        
    }
    void BomberMovement()
    {
        
        // Moves 4 units a second normally and 16 while boosted. It scales by fixedDeltaTime
        // because it runs from FixedUpdate.
        if(MainFighterScript.BoostedEngine == false)
            transform.Translate(new Vector2(0, -4) * Time.fixedDeltaTime);
        else
            transform.Translate(new Vector2(0, -16) * Time.fixedDeltaTime);
    }
    void BomberDestReady()
    {
        // After the tenth hit, this block runs again on every fixed step until the object is
        // removed one second later. Removing the collider stops any further hits from being
        // counted.
        if (BulletToDestroy >= 10)
        {
            BomberDestroyEffect.SetActive(true);
            Destroy(BomberCol);
            BomberDestAnim.SetTrigger("BomberDestroy");
            BomberDestroyedSound.SetActive(true);
            Destroy(gameObject, 1);
        }

        // These are player-wide flags, so every bomber on screen reacts to them at once, but each
        // bomber starts its destroy only once.
        if ((MainFighterScript.RocketExploded == true || MainFighterScript.ReinforcementReady == true) && !DestroyStarted)
        {
            DestroyStarted = true;
            StartCoroutine("WaitForDestroyRocketExplode");
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Bullet")
        {
            BulletTouched.Play();
            BulletToDestroy++;
            // Damage effects show at hits 2, 4, 6 and 8, so BulletTouchEffects needs four entries.
            // Other counts only play the sound and the point effect.
            switch(BulletToDestroy)
            {
                case 2:
                    BulletTouchEffects[0].SetActive(true);
                    break;
                case 4:
                    BulletTouchEffects[1].SetActive(true);
                    break;
                case 6:
                    BulletTouchEffects[2].SetActive(true);
                    break;
                case 8:
                    BulletTouchEffects[3].SetActive(true);
                    break;
                    
                    
                
            }
            PointEffectsAnim.SetActive(true);
            
        }
    }
    /// <summary>
    /// Waits 1 s, runs the same destroy sequence and awards 2 points. The hit-count path awards
    /// nothing here; BulletScript gives the points for bullet hits.
    /// </summary>
    IEnumerator WaitForDestroyRocketExplode()
    {
        yield return new WaitForSeconds(1f);
        BomberDestroyEffect.SetActive(true);
        Destroy(BomberCol);
        BomberDestAnim.SetTrigger("BomberDestroy");
        Destroy(gameObject, 1);
        AllScoreScript.Score += 2;

    }
}
