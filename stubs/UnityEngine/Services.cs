// Stand-in for Unity's runtime services: Time, Input (set by the host for one frame), PlayerPrefs
// (a real store in a JSON file), Application (level loading through Engine, Quit, device language),
// Screen, yield instructions and enums. Social, Handheld and the Android bridge are services that
// are not rebuilt: each call prints one line and nothing else happens (no user is signed in).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }

        internal static void Reset() { timeScale = 1f; deltaTime = 0; unscaledDeltaTime = 0; time = 0; }
    }

    public static class Input
    {
        static bool mouseDown, mouseUp;
        static readonly HashSet<string> pressed = new HashSet<string>();

        /// <summary>Host: a touch for the next frame.</summary>
        public static void SetTouch(bool down, bool up) { mouseDown = down; mouseUp = up; }

        /// <summary>Host: a key or Input Manager button held for the next frame.</summary>
        public static void Press(string name) { pressed.Add(name); }

        internal static void Clear() { mouseDown = mouseUp = false; pressed.Clear(); }

        /// <summary>
        /// Only button 0 ever reports a press here, unlike Unity, which also reports the other
        /// mouse buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        /// <summary>
        /// GetButtonDown uses the same test as GetKey here and is true for any frame the name is
        /// pressed, while Unity's GetButtonDown is true only on the first frame of a press.
        /// </summary>
        public static bool GetButtonDown(string buttonName) { return pressed.Contains(buttonName); }
        public static bool GetKey(string name) { return pressed.Contains(name); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> store;

        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.json"; }
        }

        static Dictionary<string, object> Store
        {
            get
            {
                if (store != null) return store;
                store = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (KeyValuePair<string, JsonElement> p in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)))
                        store[p.Key] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32() : (object)p.Value.GetString();
                return store;
            }
        }

        /// <summary>Host and tests: the saved keys and values, sorted by key.</summary>
        public static SortedDictionary<string, object> All() { return new SortedDictionary<string, object>(Store, StringComparer.Ordinal); }

        public static int GetInt(string key, int defaultValue = 0) { return Store.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Store.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetInt(string key, int value) { Store[key] = value; }
        public static void SetString(string key, string value) { Store[key] = value; }
        public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Store)); }

        public static void DeleteAll()
        {
            Store.Clear();
            Save();
        }
    }

    public enum SystemLanguage { English, Korean, Japanese }

    public class AsyncOperation
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        public static int targetFrameRate;

        /// <summary>The device language; the host sets it from --language.</summary>
        public static SystemLanguage systemLanguage = SystemLanguage.English;

        public static void LoadLevel(string name) { Engine.RequestLoad(name, null); }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            Engine.RequestLoad(name, op);
            return op;
        }

        /// <summary>
        /// Only prints a line and sets a flag for the host here, while Unity closes the running
        /// player.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            Engine.QuitRequested = true;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is a fixed 360 by 640 here, where Unity reports the real display or window
        /// size.
        /// </summary>
        public static int width { get { return 360; } }
        public static int height { get { return 640; } }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame : YieldInstruction { }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public enum Space { World, Self }

    public static class Social
    {
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("Social.ReportScore " + score + " to " + board + ": no user signed in");
            callback(false);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("Social.ReportProgress " + achievementID + " " + progress + ": no user signed in");
            callback(false);
        }
    }

    public static class Handheld
    {
        /// <summary>
        /// Only prints a line here, while Unity vibrates the device.
        /// </summary>
        public static void Vibrate() { Console.WriteLine("Handheld.Vibrate"); }
    }

    public class AndroidJavaObject
    {
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
            Console.WriteLine("AndroidJavaClass " + className + ": no Java runtime here");
        }

        /// <summary>
        /// Always gives default(T) here, where Unity reads the static field through the Java
        /// runtime.
        /// </summary>
        public T GetStatic<T>(string fieldName)
        {
            Console.WriteLine("AndroidJavaClass " + className + "." + fieldName + ": no Java runtime here");
            return default(T);
        }
    }

    public class GUIStyle { }

    public static class GUI
    {
        /// <summary>The renderer is not rebuilt: nothing is drawn.</summary>
        public static void Box(Rect position, string text) { }
    }
}
