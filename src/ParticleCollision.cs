/*
 * On each particle collision, collects the collision events and calls Extinguish on every
 * ExtinguishableFire component found on the colliders that were hit.
 */
using System.Collections.Generic;
using UnityEngine;

public class ParticleCollision : MonoBehaviour
{
    /// <summary>
    /// The same list is reused across calls. GetCollisionEvents fills it and returns a count, and
    /// only that many entries are read.
    /// </summary>
    private List<ParticleCollisionEvent> m_CollisionEvents = new List<ParticleCollisionEvent>();
    ParticleSystem m_ParticleSystem;

    void Start()
    {
        m_ParticleSystem = GetComponent<ParticleSystem>();
    }

    void OnParticleCollision(GameObject other)
    {
        int collisionEvents = ParticlePhysicsExtensions.GetCollisionEvents(m_ParticleSystem, other, m_CollisionEvents);

        for (int i = 0; i < collisionEvents; i++)
        {
            var collisionComponent = m_CollisionEvents[i].colliderComponent.GetComponent<ExtinguishableFire>();
            if (collisionComponent != null)
            {
                collisionComponent.Extinguish();
            }
        }
    }
}
