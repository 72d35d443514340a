// Stand-in for the Unity engine (UnityEngine), which no registry serves: the host's side. It keeps
// the loaded scene, runs its scripts frame by frame as Unity does (Awake, Start, Update,
// coroutines, Invoke, delayed Destroy, a sphere-collider physics step, level loads) and takes the
// player's input. There is no renderer and no sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Seconds of unscaled time in one frame.</summary>
        public const float Step = 0.02f;

        /// <summary>Where PlayerPrefs are kept between runs.</summary>
        public static string PrefsPath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        /// <summary>Set by Application.Quit: the host stops playing.</summary>
        public static bool Quitting;

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Timer> timers = new List<Timer>();
        internal static double now, sinceLoad;
        internal static int loadedLevel, pendingLevel = -1;
        static Dictionary<int, Action> levels = new Dictionary<int, Action>();
        static List<KeyValuePair<GameObject, double>> destroys = new List<KeyValuePair<GameObject, double>>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static long frameCount;
        static long loadFrame;

        internal class Timer
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public string method;
            public double due;
            public long afterFrame = frameCount;

            public Timer(MonoBehaviour owner, IEnumerator routine, string method, double due)
            {
                this.owner = owner;
                this.routine = routine;
                this.method = method;
                this.due = due;
            }
        }

        /// <summary>The builder that makes a level's objects, as its scene file does in Unity.</summary>
        public static void RegisterLevel(int index, Action build) { levels[index] = build; }

        /// <summary>The objects of the loaded scene, live or not.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects; } }

        /// <summary>Whether the loaded scene has played its first frame.</summary>
        public static bool SceneStarted { get { return frameCount > loadFrame; } }

        /// <summary>A template that is cloned but never runs itself, as a prefab in Unity.</summary>
        public static void MakePrefab(GameObject template)
        {
            template.inScene = false;
            objects.Remove(template);
            foreach (Transform child in template.transform.children) MakePrefab(child.gameObject);
        }

        /// <summary>Loads a level now, as the player starting the game.</summary>
        public static void Load(int index)
        {
            foreach (GameObject o in objects) o.destroyed = true;
            objects.Clear();
            timers.Clear();
            destroys.Clear();
            touching.Clear();
            sinceLoad = 0;
            loadedLevel = index;
            pendingLevel = -1;
            loadFrame = frameCount;
            levels[index]();
        }

        public static void PressKey(KeyCode key) { Input.keys.Add(key); }

        public static void Look(float x, float y) { Input.mouseX = x; Input.mouseY = y; }

        /// <summary>Plays frames for the given seconds of unscaled time, or until the game quits.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Step) && !Quitting; i++) Frame();
        }

        public static void Frame()
        {
            frameCount++;
            Time.deltaTime = Step * Time.timeScale;
            now += Time.deltaTime;
            sinceLoad += Time.deltaTime;
            foreach (MonoBehaviour script in LiveScripts())
            {
                if (!script.awoken && script.gameObject.activeInHierarchy)
                {
                    script.awoken = true;
                    script.Call("Awake");
                }
            }
            foreach (MonoBehaviour script in LiveScripts())
            {
                if (!script.started && script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    script.Call("Start");
                }
            }
            foreach (MonoBehaviour script in LiveScripts())
            {
                if (script.started && script.gameObject.activeInHierarchy) script.Call("Update");
            }
            RunTimers();
            Physics.Simulate(Time.deltaTime, touching);
            foreach (var entry in destroys.Where(d => d.Value <= now + 1e-6).ToList())
            {
                destroys.Remove(entry);
                Remove(entry.Key);
            }
            Input.keys.Clear();
            Look(0, 0);
            if (pendingLevel >= 0) Load(pendingLevel);
        }

        internal static void Add(GameObject o)
        {
            o.inScene = true;
            objects.Add(o);
        }

        internal static void Destroy(GameObject o, float t) { destroys.Add(new KeyValuePair<GameObject, double>(o, now + t)); }

        /// <summary>Runs a coroutine on to its next yield, and waits as it asks.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (routine == null || !routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(owner.GetType().Name + " coroutine: " + e);
                return;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            timers.Add(new Timer(owner, routine, null, wait == null ? now : now + wait.seconds));
        }

        static List<MonoBehaviour> LiveScripts()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void RunTimers()
        {
            foreach (Timer timer in timers.ToList())
            {
                GameObject owner = timer.owner.gameObject;
                if (owner.destroyed) timers.Remove(timer);
                if (owner.destroyed || !owner.activeInHierarchy || timer.afterFrame >= frameCount || timer.due > now + 1e-6) continue;
                timers.Remove(timer);
                if (timer.routine == null) timer.owner.Call(timer.method);
                else Resume(timer.owner, timer.routine);
            }
        }

        static void Remove(GameObject o)
        {
            o.destroyed = true;
            objects.Remove(o);
            foreach (Transform child in o.transform.children) Remove(child.gameObject);
        }
    }
}
