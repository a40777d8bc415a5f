/*
 * Lives on the reinforcement fighters: once the shared ReinforcementReady flag is set, it shows
 * four rocket objects after 0.75 seconds and adds 475 to the score 2 seconds later.
 */
using UnityEngine;

public class ReinforcementScript : MonoBehaviour
{
    public GameObject[] RocketsLaunch;
    /// <summary>
    /// Limits each instance to a single launch.
    /// </summary>
    bool RocketsLaunched;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        RocketsToGo();
        // Rescheduled every frame; the spawner's 3.5-second Destroy normally removes the object
        // first.
        Destroy(gameObject, 5f);
    }

    private void RocketsToGo()
    {
        if (MainFighterScript.ReinforcementReady && !RocketsLaunched)
        {
            RocketsLaunched = true;
            StartCoroutine("WaitForRocketLaunch");
        }
    }


    private System.Collections.IEnumerator WaitForRocketLaunch()
    {
        yield return new WaitForSeconds(.75f);

        // Indices run from 0 to 3, so RocketsLaunch needs at least four entries.
        for (int i = 0; i <= 3; i++)
        {
            RocketsLaunch[i].SetActive(true);
        }
        yield return new WaitForSeconds(2);
        // This lands 0.75 + 2 = 2.75 seconds after launch starts, before the 3.5-second destroy,
        // so the bonus is added.
        AllScoreScript.Score += 475;

    }
}
