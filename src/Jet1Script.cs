/*
 * Moves a Jet1 enemy down the screen and destroys it after fifteen bullet hits. Hits are counted
 * on trigger entry, and Update checks the count every frame. Damage effects show at hits 7 and 12.
 * Unlike the bomber, it does not react to the player's rocket or reinforcement flags.
 */
using UnityEngine;

public class Jet1Script : MonoBehaviour
{
    Rigidbody2D Jet1Rigid;
    Collider2D Jet1Col;
    Animator Jet1DestAnim;
    int BulletToDestroy;
    public GameObject[] BulletTouchEffects;
    public GameObject BomberDestroyEffect;
    public GameObject PointEffectsAnim;
    
    // Start is called before the first frame update
    void Start()
    {
        Jet1Rigid = gameObject.GetComponent<Rigidbody2D>();
        Jet1Col = gameObject.GetComponent<Collider2D>();
        Jet1DestAnim = gameObject.GetComponent<Animator>();
        
    }

    // Update is called once per frame
    void Update()
    {
        Jet1Movement();
        Jet1DestReady();
        
    }
    void Jet1Movement()
    {
        // Moves 5 units a second normally and 17 while the player's engine is boosted. It uses
        // deltaTime because it runs from Update.
        if (MainFighterScript.BoostedEngine == false)
            transform.Translate(new Vector2(0, -5) * Time.deltaTime);
        else
            transform.Translate(new Vector2(0, -17) * Time.deltaTime);
    }
    void Jet1DestReady()
    {
        // After the fifteenth hit, this block repeats every frame until the delayed destroy one
        // second later. Removing the collider stops further hits.
        if(BulletToDestroy >= 15)
        {
            BomberDestroyEffect.SetActive(true);
            Destroy(Jet1Col);
            Jet1DestAnim.SetTrigger("Jet1Destroy");
            
            Destroy(gameObject, 1);
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Bullet")
        {
            BulletToDestroy++;
            // Only hits 7 and 12 show effects, so BulletTouchEffects needs two entries.
            switch(BulletToDestroy)
            {
                case 7:
                    BulletTouchEffects[0].SetActive(true);
                    break;
                case 12:
                    BulletTouchEffects[1].SetActive(true);
                    break;
            }
            PointEffectsAnim.SetActive(true);
        }
    }
}
