using UnityEngine;

public class Destroyer : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Removes any enemy that reaches this zone. No points are awarded and the enemy's own destroy
    /// effects never run.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Bomber")
        {
            Destroy(collision.gameObject);
        }
        if(collision.gameObject.tag == "Jet1Enemy")
        {
            Destroy(collision.gameObject);
        }
        if(collision.gameObject.tag == "Jet2Enemy")
        {
            Destroy(collision.gameObject);
        }
    }
}
