/*
 * Checks scene 2: the arrow keys drive the wheel and a clamped motion amount, the hose puts out
 * the fire, and the decal expires.
 */
using UnityEngine;
using Xunit;

public class SampleTests : Play
{
    public SampleTests() => Do("load 2");

    [Fact]
    public void ArrowsSpinTheWheelAndTheMotionAmountIsClamped()
    {
        var motion = GameObject.Find("MotionVector").GetComponent<Renderer>().material;
        int amount = Shader.PropertyToID("_MotionAmount");
        // 0.04 s of UpArrow gives 0.1, and a second more is capped at 0.25; DownArrow then drives
        // it to -0.25.
        Do("press UpArrow", "wait 0.04");
        Assert.Equal(0.1f, motion.GetFloat(amount), 3);
        Do("wait 1");
        Assert.Equal(0.25f, motion.GetFloat(amount));
        Assert.Equal(-100f, GameObject.Find("Wheel").GetComponent<Rigidbody>().angularVelocity.x, 3);
        Do("release UpArrow", "press DownArrow", "wait 2");
        Assert.Equal(-0.25f, motion.GetFloat(amount));
    }

    [Fact]
    public void HoseParticlesPutOutTheFire()
    {
        var flames = GameObject.Find("Fire").GetComponent<ParticleSystem>();
        Assert.True(flames.isPlaying);
        Do("wait 0.04");
        Assert.False(flames.isPlaying);
    }

    [Fact]
    public void DecalRemovesItselfAfterItsLifeTime()
    {
        // The decal lives between 4.9 and 5.1 s.
        Do("wait 4.9");
        Assert.True(Shown("Decal"));
        Do("wait 0.2");
        Assert.False(Shown("Decal"));
    }
}
