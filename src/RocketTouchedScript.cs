using UnityEngine;

/// <summary>
/// Has no behaviour; it can only act as a marker component.
/// </summary>
public class RocketTouchedScript : MonoBehaviour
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
