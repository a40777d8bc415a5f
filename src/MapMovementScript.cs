/*
 * Scrolls a map segment down the screen and recycles it. Touching the object tagged MapDestroyer
 * spawns a copy at BackVector and destroys the original, and the speed follows the shared boost
 * flag.
 */
using UnityEngine;

public class MapMovementScript : MonoBehaviour
{
    public Transform BackVector;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        MapMovement();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "MapDestroyer")
        {
            Instantiate(gameObject, BackVector.transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// The starting -10 is replaced on the first frame, by -3 normally or -15 while boosted.
    /// </summary>
    public int MapSpeed = -10;
  
    private void MapMovement()
    {
        if (!MainFighterScript.BoostedEngine)
        {
            MapSpeed = -3;
        }
        else if (MainFighterScript.BoostedEngine)
        {
            MapSpeed = -15;

        }

        // Scaling by smoothDeltaTime makes MapSpeed a rate in units per second.
        gameObject.transform.Translate(new Vector2(0, MapSpeed) * Time.smoothDeltaTime);

    }




    

}
