using UnityEngine;

/// <summary>
/// A fire that the hose's particles put out: Extinguish stops the flames' ParticleSystem on this object.
/// </summary>
public class ExtinguishableFire : MonoBehaviour
{
    public void Extinguish()
    {
        GetComponent<ParticleSystem>().Stop();
    }
}
