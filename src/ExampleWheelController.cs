/*
 * Spins a wheel rigidbody with the up and down arrow keys. Each frame it passes the spin rate to a
 * motion-blur shader property.
 */
using UnityEngine;

public class ExampleWheelController : MonoBehaviour
{
    public float acceleration;
    public Renderer motionVectorRenderer;

    Rigidbody m_Rigidbody;

    /// <summary>
    /// Looks up the shader property ID once, so SetFloat skips a string lookup every frame.
    /// </summary>
    static class Uniforms
    {
        internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
    }

    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
        // Raises the angular speed cap so the motion amount (spin divided by 100) can reach its
        // clamp.
        m_Rigidbody.maxAngularVelocity = 100f;
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(-1f * acceleration, 0, 0), ForceMode.VelocityChange);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(1f * acceleration, 0, 0), ForceMode.VelocityChange);
        }

        // Update the motion vector shader for blurring the wheels according to the car's velocity.
        float motionAmount = -m_Rigidbody.angularVelocity.x / 100f;
        if (motionVectorRenderer)
        {
            // For example, an angular velocity x of -40 gives 0.4, which is clamped to 0.25.
            // Reading .material gives this renderer its own material instance.
            motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(motionAmount, -0.25f, 0.25f));
        }
    }
}
