// Stand-in for the Unity engine (UnityEngine), which no registry serves: the components, clocks,
// input, saved preferences and application calls that the game's scripts use. Audio is a device
// that is not here: nothing sounds. Clips, sprites and materials are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;

        public static float time { get { return (float)Engine.now; } }

        public static float timeSinceLevelLoad { get { return (float)Engine.sinceLoad; } }

        public static int frameCount { get { return (int)Engine.frameCount; } }
    }

    public enum KeyCode { Delete, Escape, F, F1, F2 }

    public static class Input
    {
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static float mouseX, mouseY;

        /// <summary>A key the host presses is down and released within one frame.</summary>
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }

        public static bool GetKeyUp(KeyCode key) { return keys.Contains(key); }

        /// <summary>There is no mouse here.</summary>
        public static bool GetMouseButtonUp(int button) { return false; }

        /// <summary>The look axes, "Mouse X" and "Mouse Y", for this frame.</summary>
        public static float GetAxis(string axisName) { return axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : 0; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>Whole-number preferences by key, kept in a file (Engine.PrefsPath) between runs.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static bool changed;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(Engine.PrefsPath))
                    {
                        foreach (string line in File.ReadAllLines(Engine.PrefsPath))
                        {
                            int cut = line.LastIndexOf('=');
                            if (cut > 0) values[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1));
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            changed |= GetInt(key) != value || !HasKey(key);
            Values[key] = value;
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void DeleteKey(string key) { changed |= Values.Remove(key); }

        public static void DeleteAll()
        {
            changed |= Values.Count > 0;
            Values.Clear();
        }

        public static void Save()
        {
            if (!changed) return;
            File.WriteAllLines(Engine.PrefsPath, Values.Select(p => p.Key + "=" + p.Value));
            changed = false;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.loadedLevel; } }

        /// <summary>The scene is replaced at the end of the current frame.</summary>
        public static void LoadLevel(int index) { Engine.pendingLevel = index; }

        public static void Quit()
        {
            PlayerPrefs.Save();
            Engine.Quitting = true;
        }

        /// <summary>There is no browser here: the address is printed.</summary>
        public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    /// <summary>Clips by name; a clip plays for its length in scaled time.</summary>
    public class Animation : Component
    {
        Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        string current;
        double startedAt;

        public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }

        public AnimationClip GetClip(string name)
        {
            AnimationClip clip;
            return clips.TryGetValue(name, out clip) ? clip : null;
        }

        public bool Play(string animation)
        {
            if (GetClip(animation) == null) return false;
            current = animation;
            startedAt = Engine.now;
            return true;
        }

        /// <summary>Starts the clip unless it is already playing.</summary>
        public void CrossFade(string animation)
        {
            if (!IsPlaying(animation)) Play(animation);
        }

        public bool IsPlaying(string name) { return current == name && Engine.now - startedAt < clips[name].length; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public bool isPlaying { get { return false; } }

        public void PlayOneShot(AudioClip clip) { }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Sprite : Object { }

    public class Material : Object { }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    /// <summary>Nothing is drawn here.</summary>
    public class ParticleSystem : Component
    {
        public void Play() { }

        public void Stop() { }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;

        /// <summary>The live camera on the object tagged "MainCamera".</summary>
        public static Camera main
        {
            get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }
    }
}
