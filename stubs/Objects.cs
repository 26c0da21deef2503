// Stand-in for the Unity engine (UnityEngine): the objects of a scene and the components that the
// game's scripts use. Not Unity: only the members the scripts call, run by PlayerLoop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;

        /// <summary>
        /// A destroyed object compares equal to null, as in Unity; Equals stays reference equality.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = (object)a == null || a.destroyed;
            bool bGone = (object)b == null || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            PlayerLoop.Destroy(obj);
        }

        /// <summary>
        /// The live components of the type, in a typed array (AudioSource[] for AudioSource).
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            return PlayerLoop.FindObjectsOfType(type);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;

        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.Add(this);
        }

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            PlayerLoop.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T && !c.destroyed);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return PlayerLoop.FindWithTag(tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    /// <summary>
    /// PlayerLoop calls its Awake, OnEnable, Start, Update, OnTriggerEnter, LateUpdate and
    /// OnDisable, found by name whatever their access.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal bool enabledCalled;
    }

    /// <summary>
    /// Its position and rotation can't be read or set once its object is destroyed.
    /// </summary>
    public class Transform : Component
    {
        Vector3 place;
        Quaternion turn = Quaternion.identity;

        public Vector3 position
        {
            get { Alive(); return place; }
            set { Alive(); place = value; }
        }

        public Quaternion rotation
        {
            get { Alive(); return turn; }
            set { Alive(); turn = value; }
        }

        void Alive()
        {
            if (destroyed)
            {
                throw new MissingReferenceException($"The object of type 'Transform' of {gameObject.name} has been destroyed but you are still trying to access it.");
            }
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        /// <summary>
        /// Turns the forward axis (+z) toward the point, keeping +y up.
        /// </summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 forward = worldPosition - position;
            if (forward.magnitude > 0f)
            {
                rotation = Quaternion.LookRotation(forward);
            }
        }
    }

    /// <summary>
    /// A sphere of the radius around its object's position, for triggers and raycasts.
    /// </summary>
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public class Camera : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays nothing: it keeps the clip and the settings that a player would use.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool playOnAwake = true;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// The seconds played since the last Play: PlayerLoop adds each frame's time while it plays.
        /// </summary>
        public float time { get; internal set; }

        /// <summary>
        /// Starts the clip again from its beginning.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
            time = 0f;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    /// <summary>
    /// Runs no animation: it keeps the state last played and the triggers set.
    /// </summary>
    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }
}
