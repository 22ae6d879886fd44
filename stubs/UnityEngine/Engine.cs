// Stand-in for the engine's services and small components (UnityEngine): Time on the host's
// fixed frame step, Application, Resources through the host's registry, Debug into the host's
// log, Gizmos (draws nothing), the particle system (simulated each frame, drawn never), 2D
// colliders (sizes only, no physics) and the attributes that scripts put on their members.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        private static float scale = 1;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static int frameCount { get; private set; }

        public static float realtimeSinceStartup
        {
            get { return unscaledTime; }
        }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value; }
        }

        internal static void advance(float step)
        {
            frameCount++;
            unscaledDeltaTime = step;
            unscaledTime += step;
            deltaTime = step * scale;
            time += deltaTime;
        }

        internal static void reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = 0;
            frameCount = 0;
            scale = 1;
        }
    }

    public static class Application
    {
        public static bool isEditor
        {
            get { return false; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        /// <summary>Kept; frames run on the host's fixed step.</summary>
        public static int targetFrameRate { get; set; }

        /// <summary>Where the game keeps its files: EngineHost.PersistentDataPath.</summary>
        public static string persistentDataPath
        {
            get { return EngineHost.PersistentDataPath; }
        }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            return EngineHost.LoadResource(path);
        }

        public static T Load<T>(string path) where T : Object
        {
            return EngineHost.LoadResource(path) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            var asset = EngineHost.LoadResource(path);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        /// <summary>
        /// Forgets the loaded asset; the next Load makes it anew. As in the engine, a game object
        /// or a component (a prefab) is refused with an error: it goes only with the unused assets.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload)
        {
            if (assetToUnload is GameObject || assetToUnload is Component)
            {
                Debug.LogError("UnloadAsset unloads single assets only, not game objects or components.");
                return;
            }
            EngineHost.UnloadResource(assetToUnload);
        }

        /// <summary>Nothing is held that no one uses, so it is done at once.</summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone
        {
            get { return true; }
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public struct Hash128
    {
        public uint u32_0;
        public uint u32_1;
        public uint u32_2;
        public uint u32_3;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            EngineHost.Write(Convert.ToString(message));
        }

        public static void LogFormat(string format, params object[] args)
        {
            Log(string.Format(format, args));
        }

        public static void LogWarning(object message)
        {
            EngineHost.Write("Warning: " + message);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            LogWarning(string.Format(format, args));
        }

        public static void LogError(object message)
        {
            EngineHost.Write("Error: " + message);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            LogError(string.Format(format, args));
        }

        public static void LogException(Exception exception)
        {
            EngineHost.LogException(exception);
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawSphere(Vector3 center, float radius)
        {
        }
    }

    /// <summary>Particles move by their velocity each frame and die after their lifetime; nothing is drawn.</summary>
    public sealed class ParticleSystem : Component
    {
        [SerializeField] private int maximum = 1000;
        [SerializeField] private float speed = 5;
        [SerializeField] private float lifetime = 5;
        private readonly List<Particle> particles = new List<Particle>();

        public struct Particle
        {
            public Vector3 position;
            public Vector3 velocity;
            public float remainingLifetime;
            public float startLifetime;
            public Color32 startColor;
        }

        /// <summary>Whether the system emits; nothing emits on its own here, so it is only kept.</summary>
        public struct EmissionModule
        {
            private readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system)
            {
                this.system = system;
            }

            public bool enabled
            {
                get { return system.emitting; }
                set { system.emitting = value; }
            }
        }

        private bool emitting = true;

        public EmissionModule emission
        {
            get { return new EmissionModule(this); }
        }

        public int maxParticles
        {
            get { return maximum; }
            set { maximum = value; }
        }

        public float startSpeed
        {
            get { return speed; }
            set { speed = value; }
        }

        public float startLifetime
        {
            get { return lifetime; }
            set { lifetime = value; }
        }

        public int particleCount
        {
            get { return particles.Count; }
        }

        /// <summary>Emits from the system's position in random directions at startSpeed.</summary>
        public void Emit(int count)
        {
            for (var i = 0; i < count && particles.Count < maximum; i++)
            {
                var angle = Random.Range(0f, 2 * Mathf.PI);
                var direction = new Vector3((float)Math.Cos(angle), (float)Math.Sin(angle), 0);
                particles.Add(new Particle { position = transform.position, velocity = direction * speed, remainingLifetime = lifetime, startLifetime = lifetime });
            }
        }

        public int GetParticles(Particle[] target)
        {
            var count = Math.Min(target.Length, particles.Count);
            particles.CopyTo(0, target, 0, count);
            return count;
        }

        public void SetParticles(Particle[] source, int size)
        {
            particles.Clear();
            particles.AddRange(source.Take(Math.Min(size, maximum)));
        }

        public void Clear()
        {
            particles.Clear();
        }

        internal void simulate(float deltaTime)
        {
            for (var i = particles.Count - 1; i >= 0; i--)
            {
                var particle = particles[i];
                particle.position += particle.velocity * deltaTime;
                particle.remainingLifetime -= deltaTime;
                if (particle.remainingLifetime <= 0)
                {
                    particles.RemoveAt(i);
                }
                else
                {
                    particles[i] = particle;
                }
            }
        }
    }

    public class Collider : Behaviour
    {
    }

    public sealed class BoxCollider : Collider
    {
        [SerializeField] private Vector3 boxSize = Vector3.one;

        public Vector3 size
        {
            get { return boxSize; }
            set { boxSize = value; }
        }
    }

    public class Material : Object
    {
        public Color color { get; set; }
    }

    /// <summary>Draws nothing; keeps its material.</summary>
    public class Renderer : Behaviour
    {
        [SerializeField] private Material rendererMaterial;

        public Material material
        {
            get { return rendererMaterial; }
            set { rendererMaterial = value; }
        }
    }

    public sealed class LineRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        [SerializeField] private Sprite rendererSprite;
        [SerializeField] private Color rendererColor = Color.white;

        public Sprite sprite
        {
            get { return rendererSprite; }
            set { rendererSprite = value; }
        }

        public Color color
        {
            get { return rendererColor; }
            set { rendererColor = value; }
        }
    }

    /// <summary>An image; none is drawn here.</summary>
    public class Texture : Object
    {
    }

    /// <summary>A box in space, by its centre and size.</summary>
    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;
    }

    /// <summary>Plays nothing, as there is no sound device here; it records what it was asked to play.</summary>
    public sealed class AudioSource : Behaviour
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public AudioClip clip { get; set; }

        public void PlayDelayed(float delay)
        {
            played.Add(clip);
        }
    }

    public sealed class AudioClip : Object
    {
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin;
        public Vector3 direction;
    }

    public struct Plane
    {
        public Plane(Vector3 inNormal, Vector3 inPoint)
        {
            normal = inNormal.normalized;
            distance = -Vector3.Dot(normal, inPoint);
        }

        public Vector3 normal;
        public float distance;
    }

    /// <summary>Renders nothing.</summary>
    public sealed class Camera : Behaviour
    {
        [SerializeField] private int mask = -1;
        [SerializeField] private float cameraDepth;

        public int cullingMask
        {
            get { return mask; }
            set { mask = value; }
        }

        public float depth
        {
            get { return cameraDepth; }
            set { cameraDepth = value; }
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public sealed class CircleCollider2D : Collider2D
    {
        [SerializeField] private float circleRadius = 0.5f;

        public float radius
        {
            get { return circleRadius; }
            set { circleRadius = value; }
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        [SerializeField] private Vector2 boxSize = Vector2.one;

        public Vector2 size
        {
            get { return boxSize; }
            set { boxSize = value; }
        }
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName)
        {
        }
    }
}
