/*
 * Stand-in for Unity's engine (UnityEngine), which does not exist here: only the members that the
 * game's scripts and the player call, each doing its plain work. Time passes only when the host
 * calls Time.Advance; sounds, screenshots and log lines are printed to standard output, and there
 * is no renderer, so a screenshot is a blank placeholder PNG.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject { get { return this; } }
        public IEnumerable<Component> Components { get { return components; } }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs this object's method of that name once the host has let the time pass.</summary>
        public void Invoke(string methodName, float time)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Time.Schedule(time, () => method.Invoke(this, null));
        }

        /// <summary>Runs the coroutine's first step at once, and each later one when its wait is over.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (!routine.MoveNext())
                return;
            var wait = routine.Current as WaitForSecondsRealtime;
            Time.Schedule(wait == null ? 0f : wait.waitTime, () => StartCoroutine(routine));
        }

        public static void print(object message) { Debug.Log(message); }
    }

    /// <summary>The host's clock: pending Invokes and coroutine steps run as it moves on.</summary>
    public static class Time
    {
        static readonly List<(float due, long order, Action action)> pending = new List<(float, long, Action)>();
        static long scheduled;

        public static float time { get; private set; }

        internal static void Schedule(float delay, Action action) { pending.Add((time + delay, scheduled++, action)); }

        /// <summary>Lets the seconds pass, running what falls due in order; an exception is printed, as Unity's console would.</summary>
        public static void Advance(float seconds)
        {
            float end = time + seconds;
            while (pending.Count > 0)
            {
                var next = pending.OrderBy(p => p.due).ThenBy(p => p.order).First();
                if (next.due > end)
                    break;
                pending.Remove(next);
                time = next.due;
                try { next.action(); }
                catch (Exception e) { Debug.LogException(e is TargetInvocationException t ? t.InnerException : e); }
            }
            time = end;
        }

        /// <summary>Drops what is pending, as Unity does when a scene's objects are destroyed.</summary>
        public static void CancelPending() { pending.Clear(); }
    }

    public class WaitForEndOfFrame { }

    public class WaitForSecondsRealtime
    {
        public float waitTime;

        public WaitForSecondsRealtime(float time) { waitTime = time; }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class Texture2D : Object
    {
        public int width, height;

        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>Takes a PNG's size from its header; false when the bytes are not a PNG.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data.Length < 24 || !data.Take(8).SequenceEqual(Application.BlankPng.Take(8)))
                return false;
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture }; }
    }

    public class AudioClip : Object
    {
        /// <summary>Seconds that a one-shot of this clip keeps its source playing.</summary>
        public float length = 1f;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        bool playing;
        float oneShotEnd;

        public bool isPlaying { get { return playing || Time.time < oneShotEnd; } }

        public void Play()
        {
            playing = true;
            Console.WriteLine("[sound] " + name + " plays " + clip);
        }

        public void Pause()
        {
            playing = false;
            oneShotEnd = Time.time;
            Console.WriteLine("[sound] " + name + " paused");
        }

        public void PlayOneShot(AudioClip clip)
        {
            oneShotEnd = Math.Max(oneShotEnd, Time.time + clip.length);
            Console.WriteLine("[sound] " + name + " plays once " + clip);
        }
    }

    public class Animation : Component
    {
        public bool Play()
        {
            Console.WriteLine("[animation] " + name + " plays");
            return true;
        }
    }

    /// <summary>Settings kept in memory, with Unity's defaults for a missing key.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue) { return values.TryGetValue(key, out var v) && v is T t ? t : defaultValue; }

        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void Save() { }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogException(Exception exception)
        {
            Console.WriteLine(exception.GetType().Name + ": " + exception.Message + Environment.NewLine + exception.StackTrace);
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>As Unity's int overload, the upper bound is excluded.</summary>
        public static int Range(int min, int max) { return generator.Next(min, max); }
    }

    public static class Application
    {
        internal static readonly byte[] BlankPng = Convert.FromHexString(
            "89504E470D0A1A0A0000000D49484452000000010000000108060000001F15C4890000000A49444154789C63000100000500010D0A2DB40000000049454E44AE426082");

        public static string persistentDataPath { get; } =
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistent-" + Environment.ProcessId)).FullName;

        /// <summary>No renderer here: writes a blank 1x1 PNG of that name into persistentDataPath.</summary>
        public static void CaptureScreenshot(string filename)
        {
            string path = Path.Combine(persistentDataPath, filename);
            File.WriteAllBytes(path, BlankPng);
            Console.WriteLine("[screenshot] " + path);
        }
    }
}
