/*
 * Moves a player bullet up at 25 units a second and awards points when it hits an enemy. It
 * destroys itself on a hit, on leaving the destroyer zone, or when it goes off camera.
 */
using UnityEngine;

public class BulletScript : MonoBehaviour
{
    Collider2D BulletCol;
    // Start is called before the first frame update
    void Start()
    {
        BulletCol = gameObject.GetComponent<Collider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        TranslateBullet();  
    }
    public void TranslateBullet()
    {
        transform.Translate(new Vector3(0, 25, 0) * Time.deltaTime);
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        // Points are given per bullet hit, by tag: 2 for a bomber, 5 for Jet1Enemy and 7 for
        // Jet2Enemy. A "DestroyBullet" tag removes the bullet and gives no points.
        if(collision.gameObject.tag == "Bomber")
        {
            AllScoreScript.Score += 2;
            Destroy(gameObject);
        }
        if(collision.gameObject.tag == "DestroyBullet")
        {
            Destroy(gameObject);
        }
        if(collision.gameObject.tag == "Jet1Enemy")
        {
            AllScoreScript.Score += 5;
            Destroy(gameObject);
        }
        if(collision.gameObject.tag == "Jet2Enemy")
        {
            AllScoreScript.Score += 7;
            Destroy(gameObject);
        }
    }
    void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "BulletDestroyer")
        {
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Unity calls this when no camera renders the bullet any more, so stray bullets do not pile
    /// up.
    /// </summary>
    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
}
