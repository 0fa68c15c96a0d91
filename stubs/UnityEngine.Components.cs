// Stand-in for the Unity engine (UnityEngine): the built-in components that the scripts use.
// There is no physics engine: a Rigidbody only moves by its velocity; contacts come from the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>The transform that this one turns with, as the scene nests them.</summary>
        public Transform parent;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        /// <summary>The rotation in the world: the parent's, then this transform's own.</summary>
        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set { var p = parent == null ? Quaternion.identity : parent.rotation; localRotation = new Quaternion(-p.x, -p.y, -p.z, p.w) * value; }
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
        public void Rotate(Vector3 e) => Rotate(e.x, e.y, e.z);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        /// <summary>Off unless the scene sets it; gravity then pulls the body down.</summary>
        public bool useGravity;
        /// <summary>Solid objects that the host reports the body touching: they hold it up.</summary>
        internal readonly HashSet<GameObject> surfaces = new HashSet<GameObject>();
        public Vector3 position { get => transform.position; set => transform.position = value; }
        /// <summary>A force as a velocity change per second over this frame (mass 1).</summary>
        public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }
        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
        internal override void Tick()
        {
            if (useGravity)
            {
                velocity += Physics.gravity * Time.deltaTime;
                if (surfaces.Count > 0 && velocity.y < 0) velocity.y = 0;
            }
            transform.position += velocity * Time.deltaTime;
            if (angularVelocity != Vector3.zero)
                transform.Rotate(angularVelocity * (Time.deltaTime * Mathf.Rad2Deg));
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class Texture : Object { public int width = 1, height = 1; }
    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Texture mainTexture;
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        /// <summary>Set by the host from the object's size; centred on the object.</summary>
        public Vector3 size = Vector3.one;
        public Bounds bounds => new Bounds(transform.position, size);
    }

    public class AnimationState
    {
        public string name;
        public bool enabled;
        public float time;
        public float length = 1f;
        public float speed = 1f;
    }

    /// <summary>Clips by name; a playing clip is enabled until its fixed length has passed.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        /// <summary>How long every clip plays, in seconds.</summary>
        public static float clipLength = 1f;

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState { name = name, length = clipLength };
                return s;
            }
        }

        public bool isPlaying { get { foreach (var s in states.Values) if (s.enabled) return true; return false; } }
        public bool IsPlaying(string name) => this[name].enabled;

        public bool Play(string name)
        {
            Stop();
            var s = this[name]; s.enabled = true; s.time = 0;
            return true;
        }
        public bool Play() => Play("default");
        public void CrossFade(string name) => Play(name);
        public void CrossFade(string name, float fadeLength) => Play(name);
        public void Stop() { foreach (var s in states.Values) { s.enabled = false; s.time = 0; } }
        public void Stop(string name) { var s = this[name]; s.enabled = false; s.time = 0; }

        internal override void Tick()
        {
            foreach (var s in states.Values)
                if (s.enabled && (s.time += Time.deltaTime * s.speed) >= s.length) { s.enabled = false; s.time = 0; }
        }
    }

    public class AudioClip : Object { }

    /// <summary>Remembers what it plays.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f;
        public bool mute, loop;
        public bool isPlaying;
        public readonly List<AudioClip> played = new List<AudioClip>();
        public void Play() { isPlaying = true; played.Add(clip); }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { played.Add(c); }
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }
}
