// Stand-ins for Unity's built-in components (physics, rendering, sound, camera, particles): only the
// members the game's scripts call, plus the box and reach sizes the host sets. Engine.cs moves them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;

        /// <summary>A steady force over one physics step: the velocity changes by force / mass × step.</summary>
        public void AddForce(Vector2 force) => velocity += force * (Time.fixedDeltaTime / mass);
    }

    public enum ForceMode { VelocityChange }

    public class Rigidbody : Component
    {
        public float maxAngularVelocity = 7;
        public Vector3 angularVelocity;

        /// <summary>With VelocityChange the torque adds straight to the spin, which is capped at maxAngularVelocity.</summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            angularVelocity += torque;
            if (angularVelocity.magnitude > maxAngularVelocity)
                angularVelocity = angularVelocity * (maxAngularVelocity / angularVelocity.magnitude);
        }
    }

    /// <summary>A box centred on its object.</summary>
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider2D other) => Engine.Overlap(transform.position, size, other.transform.position, other.size);
    }

    public class Collision2D
    {
        public Collision2D(Collider2D collider) => this.collider = collider;
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    public class Renderer : Component
    {
        Material shared;
        internal bool visible;
        public Material material => shared ??= new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Material
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();
        public void SetFloat(int nameID, float value) => floats[nameID] = value;
        public float GetFloat(int nameID) => floats.TryGetValue(nameID, out var value) ? value : 0;
        public override string ToString() => string.Join(" ", floats.Select(f => Shader.names[f.Key] + "=" + f.Value));
    }

    public static class Shader
    {
        internal static readonly List<string> names = new List<string>();

        public static int PropertyToID(string name)
        {
            if (!names.Contains(name)) names.Add(name);
            return names.IndexOf(name);
        }
    }

    /// <summary>An orthographic camera; the main one is the active camera tagged "MainCamera".</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        float HalfWidth => orthographicSize * Screen.width / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var at = transform.position;
            return new Vector3(at.x + (position.x / Screen.width * 2 - 1) * HalfWidth,
                at.y + (position.y / Screen.height * 2 - 1) * orthographicSize, at.z + position.z);
        }

        internal bool Sees(Vector3 point)
            => Math.Abs(point.x - transform.position.x) <= HalfWidth && Math.Abs(point.y - transform.position.y) <= orthographicSize;
    }

    /// <summary>Animations are not played here; triggers are taken and dropped.</summary>
    public class Animator : Behaviour
    {
        public void SetTrigger(string name) { }
        public void ResetTrigger(string name) { }
    }

    /// <summary>No sound is played here; the pitch is kept.</summary>
    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public void Play() { }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode = RenderMode.ScreenSpaceCamera;
    }

    /// <summary>A particle system that plays from the start; its particles reach the box of the given size around it.</summary>
    public class ParticleSystem : Component
    {
        public Vector2 size;
        public bool isPlaying { get; private set; } = true;
        public void Stop() => isPlaying = false;

        internal bool Reaches(Collider2D box) => Engine.Overlap(transform.position, size, box.transform.position, box.size);
    }

    public struct ParticleCollisionEvent
    {
        public Component colliderComponent;
    }

    public static class ParticlePhysicsExtensions
    {
        /// <summary>Lists the boxes of <paramref name="go"/> that the particles reach and returns how many.</summary>
        public static int GetCollisionEvents(this ParticleSystem ps, GameObject go, List<ParticleCollisionEvent> collisionEvents)
        {
            collisionEvents.Clear();
            foreach (var box in go.components.OfType<Collider2D>().Where(ps.Reaches))
                collisionEvents.Add(new ParticleCollisionEvent { colliderComponent = box });
            return collisionEvents.Count;
        }
    }
}
