// Stand-in for the Unity engine: a plain replacement of the UnityEngine members that the game's
// scripts call, so that they build and run outside Unity. It is not Unity: there is no physics,
// rendering or rotation. StandIn.Frame does the engine's part of one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static void Destroy(Object obj, float t) => StandIn.destroys.Add((obj, StandIn.time + t));

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;

        public bool isActiveAndEnabled => enabled && gameObject.activeSelf && !destroyed;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => StandIn.Step(new StandIn.Routine { owner = this, body = routine });
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            StandIn.objects.Add(this);
        }

        public static GameObject Find(string name) => StandIn.objects.Find(o => o.activeSelf && o.name == name);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) StandIn.StopRoutines(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unlike Unity, which calls Awake and OnEnable on a new component at once, this only adds
        /// it; StandIn.Frame later calls just Start and Update, so an Awake method never runs here.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method, public or private, on every MonoBehaviour here, as Unity does.
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                var method = behaviour.GetType().GetMethod(methodName, StandIn.Methods);
                if (method == null) continue;
                received = true;
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        // Rotation is not modelled, so turning toward the target changes nothing here.
        public void LookAt(Transform target)
        {
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static float Distance(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct LayerMask
    {
        int value;

        public static implicit operator LayerMask(int value) => new LayerMask { value = value };

        public static implicit operator int(LayerMask mask) => mask.value;
    }

    public class Animation : Behaviour
    {
        // Not in Unity: the last animation played, so that a test or the start can see it.
        public string played { get; private set; }

        public void Play(string animation) => played = animation;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        // Not in Unity: how often Play was called.
        public int plays { get; private set; }

        public void Play()
        {
            // Unity clears isPlaying when the clip ends; here it stays true once set.
            isPlaying = true;
            plays++;
        }
    }

    public class AudioClip : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }

    /// <summary>
    /// Unity tests each collider's shape against the sphere; here only the object's position is
    /// measured, so collider size counts for nothing.
    /// </summary>
    public static class Physics
    {
        // The enabled colliders of active objects on the mask's layers whose position lies within the radius.
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) =>
            StandIn.objects.Where(o => o.activeSelf && (layerMask & 1 << o.layer) != 0 && Vector3.Distance(o.transform.position, position) <= radius)
                .SelectMany(o => o.components.OfType<Collider>().Where(c => c.enabled)).ToArray();
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard output, where Unity writes to its own log; the start captures these
        /// lines by redirecting Console.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int i ? i : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string s ? s : "";

        public static void SetString(string key, string value) => values[key] = value;

        public static void Save()
        {
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    // Not in Unity: the engine's part. NewScene empties the scene; Frame runs one frame of the
    // given seconds: Start once and Update on each enabled MonoBehaviour of each active object,
    // then the agents' walk, the coroutines whose wait is over and the destructions that are due.
    public static class StandIn
    {
        internal const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static float time;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
        }

        public static void NewScene()
        {
            objects.Clear();
            destroys.Clear();
            routines.Clear();
            time = 0f;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
        }

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (var behaviour in All<MonoBehaviour>())
                if (behaviour.isActiveAndEnabled && !behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            foreach (var behaviour in All<MonoBehaviour>())
                if (behaviour.isActiveAndEnabled && behaviour.started) Call(behaviour, "Update");
            foreach (var agent in All<NavMeshAgent>())
                if (agent.isActiveAndEnabled) agent.Move(Time.deltaTime);
            foreach (var routine in routines.ToArray())
                if (routine.resumeAt <= time && routines.Contains(routine)) Step(routine);
            foreach (var due in destroys.Where(d => d.at <= time).ToArray())
            {
                destroys.Remove(due);
                due.obj.destroyed = true;
                if (!(due.obj is GameObject gone)) continue;
                objects.Remove(gone);
                StopRoutines(gone);
                gone.components.ForEach(c => c.destroyed = true);
            }
        }

        // Runs a coroutine up to its next yield; WaitForSeconds resumes it after that much scaled time.
        internal static void Step(Routine routine)
        {
            routines.Remove(routine);
            var owner = routine.owner.gameObject;
            if (routine.body.MoveNext() && owner.activeSelf && !owner.destroyed)
            {
                // A null yield gets a resumeAt equal to the current time. A coroutine started from
                // Update therefore resumes in that same frame's coroutine pass, where Unity would
                // wait for the next frame.
                routine.resumeAt = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0f);
                routines.Add(routine);
            }
        }

        internal static void StopRoutines(GameObject owner) => routines.RemoveAll(r => r.owner.gameObject == owner);

        static List<T> All<T>() => objects.ToArray().SelectMany(o => o.components.OfType<T>()).ToList();

        static void Call(MonoBehaviour behaviour, string methodName) =>
            behaviour.GetType().GetMethod(methodName, Methods, Type.EmptyTypes)?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}
