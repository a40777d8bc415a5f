/*
 * Moves the object to follow the pointer horizontally while the game runs, and shows a boost
 * effect while the shared boost flag is set.
 */
using UnityEngine;

public class TouchMovementScript : MonoBehaviour
{
    private Vector3 Pos;

    public GameObject BoostEffect;

    public static bool PauseOn;


    // Start is called before the first frame update
    void Start()
    {
        // Keeps the device screen from sleeping during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    // Update is called once per frame
    void Update()
    {
        MoveUpdate();
    }

    void MoveUpdate()
    {
        // The pause and death menus set timeScale to 0, which stops this movement.
        if (Time.timeScale > 0.5f)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                //Touch Movements
                if (Input.touchCount > 0)
                    Pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y * 0, 1f));
            }
            else
            {
                //Mouse Movements
                Pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y * 0, 1f));
            }

            

            // The screen y was multiplied by 0, so Pos sits on the bottom screen edge one unit in
            // front of the camera, and the object is placed 3 units above that, following x only.
            // On Android with no touch, Pos keeps its last value.
            transform.position = new Vector3(Pos.x, Pos.y + 3f, Pos.z);
        }

        if (MainFighterScript.BoostedEngine)
        {
            BoostEffect.SetActive(true);
        }
        else
        {
            BoostEffect.SetActive(false);
        }

    }
}
