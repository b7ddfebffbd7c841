// Stand-in for the Unity engine's built-in components (audio, animation, particles, physics,
// rendering, camera). Values the engine would measure (Renderer.isVisible, Rigidbody.velocity)
// are plain fields that the host sets.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>Only an enabled source on an active object plays.</summary>
        public void Play() { isPlaying = enabled && gameObject.activeSelf; }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public void SetTrigger(string name) { parameters[name] = true; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) ? (float)v : 0f; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) ? (int)v : 0; }
    }

    public struct AnimatorStateInfo { }

    /// <summary>Unity calls OnStateEnter when the Animator enters the state that holds the behaviour.</summary>
    public class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public Vector3 center;
    }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public Vector3 velocity;
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public GameObject gameObject;
        public ContactPoint[] contacts;
    }

    public class Renderer : Component
    {
        public bool isVisible;
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled Camera on an active object tagged "MainCamera", or null.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in PlayerLoop.objects)
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (go.activeSelf && go.tag == "MainCamera" && camera != null && camera.enabled) return camera;
                }
                return null;
            }
        }
        public float farClipPlane = 1000f;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>
        /// Finds the nearest active, enabled BoxCollider whose world box (center and size around
        /// the object's position, unrotated) the ray meets within maxDistance. Boxes that hold the
        /// ray's origin are left out, as Unity does.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            foreach (GameObject go in PlayerLoop.objects)
            {
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (!go.activeSelf || box == null || !box.enabled) continue;
                Vector3 min = go.transform.position + box.center - box.size / 2, max = min + box.size;
                float near = 0, far = maxDistance;
                bool inside = true;
                for (int a = 0; a < 3 && near <= far; a++)
                {
                    float o = ray.origin[a], d = ray.direction[a], lo = min[a], hi = max[a];
                    inside &= o > lo && o < hi;
                    if (System.Math.Abs(d) < 1e-6f)
                    {
                        if (o < lo || o > hi) near = far + 1;
                        continue;
                    }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (!inside && near <= far && near < hitInfo.distance)
                    hitInfo = new RaycastHit { collider = box, distance = near };
            }
            return hitInfo.collider != null;
        }
    }
}
