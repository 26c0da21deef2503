// Stand-in for the Unity engine's player loop: the one scene, and the frame that calls the game's
// scripts as Unity calls them. Not Unity: no rendering, physics bodies or animation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>
        /// The objects in the scene; a destroyed one is gone from it.
        /// </summary>
        public static IReadOnlyList<GameObject> gameObjects
        {
            get { return objects; }
        }

        /// <summary>
        /// One frame: scripts added since the last frame get Awake, OnEnable, then Start; then
        /// Update on every script, trigger entries, LateUpdate, the time of the playing AudioSources,
        /// and the Destroys of the frame.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Input.NextFrame();
            List<MonoBehaviour> added = scripts.Where(s => !s.started).ToList();
            // Awake and OnEnable run only here, at the start of the next frame, unlike Unity,
            // which calls them as soon as AddComponent adds the script.
            foreach (MonoBehaviour script in added)
            {
                Call(script, "Awake");
                Call(script, "OnEnable");
                script.enabledCalled = true;
            }
            foreach (MonoBehaviour script in added)
            {
                script.started = true;
                Call(script, "Start");
            }
            List<MonoBehaviour> running = scripts.Where(s => s.started).ToList();
            foreach (MonoBehaviour script in running)
            {
                Call(script, "Update");
            }
            Triggers();
            foreach (MonoBehaviour script in running)
            {
                Call(script, "LateUpdate");
            }
            foreach (AudioSource source in objects.SelectMany(o => o.components).OfType<AudioSource>().Where(a => a.isPlaying))
            {
                source.time += deltaTime;
            }
            foreach (Object obj in toDestroy.ToList())
            {
                Remove(obj);
            }
            toDestroy.Clear();
        }

        /// <summary>
        /// Destroys every object at once, as unloading the scene does.
        /// </summary>
        public static void Clear()
        {
            foreach (GameObject obj in objects.ToList())
            {
                Remove(obj);
            }
            toDestroy.Clear();
            touching.Clear();
            Input.Reset();
            Application.Reset();
        }

        internal static void Add(GameObject obj)
        {
            objects.Add(obj);
        }

        internal static void Add(Component component)
        {
            if (component is MonoBehaviour script)
            {
                scripts.Add(script);
            }
        }

        internal static void Destroy(Object obj)
        {
            if (obj != null && !obj.destroyed && !toDestroy.Contains(obj))
            {
                toDestroy.Add(obj);
            }
        }

        internal static Object[] FindObjectsOfType(Type type)
        {
            // There is no active or enabled state here, so this returns every component that is
            // not destroyed, unlike Unity, which leaves out those on inactive objects.
            Component[] found = objects.SelectMany(o => o.components)
                .Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray();
            Object[] typed = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return typed;
        }

        internal static GameObject FindWithTag(string tag)
        {
            return objects.Find(o => o.tag == tag);
        }

        internal static IEnumerable<Collider> Colliders()
        {
            return objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
        }

        /// <summary>
        /// Two colliders touch while their spheres overlap; OnTriggerEnter(the other collider) runs
        /// on every script of each object when they begin to.
        /// </summary>
        static void Triggers()
        {
            List<Collider> colliders = Colliders().ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    // Any two overlapping spheres raise OnTriggerEnter here, with no trigger flag
                    // or Rigidbody needed, unlike Unity, which needs a trigger collider and a
                    // Rigidbody on one side.
                    if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius)
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (!touching.Contains((a, b)))
                    {
                        Enter(a.gameObject, b);
                        Enter(b.gameObject, a);
                    }
                }
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Enter(GameObject obj, Collider other)
        {
            foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().Where(s => s.started).ToList())
            {
                Call(script, "OnTriggerEnter", other);
            }
        }

        static void Remove(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            List<Component> components = gameObject != null ? gameObject.components.ToList() : new List<Component> { (Component)obj };
            foreach (Component component in components)
            {
                component.destroyed = true;
                (component as AudioSource)?.Stop();
                if (component is MonoBehaviour script)
                {
                    scripts.Remove(script);
                    if (script.enabledCalled)
                    {
                        // Only OnDisable is called here, and OnDestroy never runs, unlike Unity,
                        // which calls OnDestroy on each destroyed script.
                        Call(script, "OnDisable");
                    }
                }
            }
            if (gameObject != null)
            {
                gameObject.destroyed = true;
                objects.Remove(gameObject);
            }
            else
            {
                components[0].gameObject.components.Remove(components[0]);
            }
        }

        /// <summary>
        /// Calls the script's method of that name, whatever its access; an exception is logged and
        /// the frame goes on, as in Unity.
        /// </summary>
        static void Call(MonoBehaviour script, string name, params object[] args)
        {
            Type[] parameters = args.Length == 0 ? Type.EmptyTypes : new[] { typeof(Collider) };
            MethodInfo method = Find(script.GetType(), name, parameters);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine($"{script.GetType().Name}.{name}: {e.InnerException}");
            }
        }

        static MethodInfo Find(Type type, string name, Type[] parameters)
        {
            for (; type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
                if (method != null)
                {
                    return method;
                }
            }
            return null;
        }
    }
}
