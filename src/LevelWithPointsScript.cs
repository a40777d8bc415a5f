using UnityEngine;

/// <summary>
/// This class has no behaviour of its own; attaching it changes nothing at runtime.
/// </summary>
public class LevelWithPointsScript : MonoBehaviour
{
  

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
