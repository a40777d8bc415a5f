/*
 * Pushes a character's Rigidbody2D sideways, from the keyboard horizontal axis in FixedUpdate and
 * from touches in Update, both through RunCharacter.
 */
using UnityEngine;

public class MovementScript : MonoBehaviour
{
    public GameObject character;
    private Rigidbody2D characterBody;

    public float moveSpeed = 350f;

    private float ScreenWidth;

    private Ray2D RayScreen;

    // Start is called before the first frame update
    void Start()
    {
        // Read once, so the left/right split does not follow later changes to the resolution.
        ScreenWidth = Screen.width;
        characterBody = character.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        RunByTouch();
    }

    void FixedUpdate()
    {
        RunCharacter(Input.GetAxis("Horizontal"));
    }


    void RunCharacter(float horizontalInput)
    {
        // Inside FixedUpdate, Time.deltaTime equals the fixed step, but when called from
        // RunByTouch it is the frame time.
        characterBody.AddForce(new Vector2((horizontalInput * moveSpeed) * Time.deltaTime, 0));
    }


    private void RunByTouch()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).position.x > ScreenWidth / 2)
            {
                // A touch right of centre passes fixedDeltaTime × 5; with the default 0.02 step
                // that is 0.1, a tenth of full keyboard input. Every touch adds its own force, and
                // a touch exactly on the centre line adds none.
                RunCharacter(1.0f * Time.fixedDeltaTime * 5);
            }
            if (Input.GetTouch(i).position.x < ScreenWidth / 2)
            {
                RunCharacter(-1f * Time.fixedDeltaTime * 5);
            }
        }
    }
}
