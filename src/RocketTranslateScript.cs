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
        // Moves down 10 × fixedDeltaTime every frame; that is 0.2 units at the default 0.02 step.
        transform.Translate(new Vector2(0, -10) * Time.fixedDeltaTime);
    }
}
