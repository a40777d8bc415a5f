using UnityEngine;

public class RocketTranslateScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves down 10 units a second.
        transform.Translate(new Vector2(0, -10) * Time.deltaTime);
    }
}
