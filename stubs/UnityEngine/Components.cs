// Stand-in for UnityEngine's components, which the engine plays, renders and moves: here they only keep
// what the scripts set on them, so that a host or a test can read it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// Stand-in member: the clips played, in order.
        /// </summary>
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }

        internal override Component CopyFor(GameObject owner)
        {
            AudioSource copy = (AudioSource)base.CopyFor(owner);
            copy.played = new List<AudioClip>();
            return copy;
        }
    }

    public class Material : Object
    {
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Renderer : Component
    {
        public Material material = new Material();

        internal override Component CopyFor(GameObject owner)
        {
            Renderer copy = (Renderer)base.CopyFor(owner);
            copy.material = new Material { color = material.color };
            return copy;
        }
    }

    public class GUIText : Component
    {
        public string text;
        public Material material = new Material();

        internal override Component CopyFor(GameObject owner)
        {
            GUIText copy = (GUIText)base.CopyFor(owner);
            copy.material = new Material { color = material.color };
            return copy;
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;

        /// <summary>
        /// Stand-in member: the sum of the forces given.
        /// </summary>
        public Vector3 force;

        public void AddForce(float x, float y, float z)
        {
            force = force + new Vector3(x, y, z);
        }
    }

    public struct JointSpring
    {
        public float spring;
        public float damper;
        public float targetPosition;
    }

    public struct JointLimits
    {
        public float min;
        public float max;
    }

    public class HingeJoint : Component
    {
        public bool useSpring;
        public JointSpring spring;
        public bool useLimits;
        public JointLimits limits;
    }

    public class Camera : Component
    {
        /// <summary>
        /// The camera of the active object tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                GameObject[] cameras = GameObject.FindGameObjectsWithTag("MainCamera");
                return cameras.Length > 0 ? (Camera)cameras[0].GetComponent(typeof(Camera)) : null;
            }
        }

        /// <summary>
        /// The renderer is not rebuilt, so the world point stands for the viewport point.
        /// </summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            return position;
        }
    }

    public class Collision
    {
        public readonly GameObject gameObject;

        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }
}
