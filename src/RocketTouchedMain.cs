using UnityEngine;

public class RocketTouchedMain : MonoBehaviour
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
    /// Takes 25 health when the Player touches this object.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            MainFighterHealthScript.Health = MainFighterHealthScript.Health - 25;
        }
    }
}
