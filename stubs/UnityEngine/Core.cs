// Stand-in for the rest of the Unity engine's runtime that the game's scripts call: Time, Input,
// KeyCode, Screen, Application, Debug, PlayerPrefs (kept in a file under GAME_DATA), Resources
// (blank named sprites and the host's prefabs), Sprite, SpriteRenderer, Animator (a blank clip of
// one second after each trigger), Camera, Canvas and the enums they use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public const float FrameLength = 1f / 60f;
        public static float timeScale = 1f;
        /// <summary>
        /// This stub uses a fixed frame of one sixtieth of a second scaled by timeScale; in Unity,
        /// deltaTime is the measured time of the last frame.
        /// </summary>
        public static float deltaTime { get { return FrameLength * timeScale; } }
        public static float time { get; private set; }
        public static int frameCount { get; private set; }
        /// <summary>
        /// This stub counts frames instead of reading a clock, so 120 frames give 2 seconds; in
        /// Unity this is real elapsed time.
        /// </summary>
        public static float realtimeSinceStartup { get { return frameCount * FrameLength; } }

        internal static void Advance()
        {
            frameCount++;
            time += deltaTime;
        }
    }

    public enum KeyCode { None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, Mouse0 = 323, Mouse1 = 324 }

    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

        /// <summary>Host side: the pointer for the next frame.</summary>
        public static void SetPointer(Vector2 at) { mousePosition = at; }

        /// <summary>Host side: a key (or Mouse0) goes down or up for the next frame.</summary>
        public static void Press(KeyCode key) { if (held.Add(key)) down.Add(key); }
        public static void Release(KeyCode key) { if (held.Remove(key)) up.Add(key); }

        /// <summary>Host side: after a frame, downs and ups are over.</summary>
        public static void EndFrame() { down.Clear(); up.Clear(); }
    }

    public static class Screen
    {
        /// <summary>
        /// This stub always reports a 1080 by 1920 screen; in Unity, width and height are the
        /// actual screen or window size.
        /// </summary>
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    public enum RuntimePlatform { WindowsPlayer = 2, Android = 11, IPhonePlayer = 8 }
    public enum SystemLanguage { English = 10, Japanese = 22 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>The project's version, set once in the build.</summary>
        public static string version { get { return typeof(Application).Assembly.GetName().Version.ToString(3); } }
        /// <summary>
        /// This stub is always WindowsPlayer; Unity reports the platform the player actually runs
        /// on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }

        public static SystemLanguage systemLanguage
        {
            // This stub reads the LANG environment variable; Unity asks the operating system for
            // its language.
            get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English; }
        }

        public static NetworkReachability internetReachability
        {
            // This stub tests only the GAME_OFFLINE variable; Unity checks the device's network.
            get { return Environment.GetEnvironmentVariable("GAME_OFFLINE") == "1" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        /// <summary>The folder of the saved data: GAME_DATA, else .data/ in the working directory.</summary>
        public static string dataFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("GAME_DATA");
                if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Directory.GetCurrentDirectory(), ".data");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static void Quit()
        {
            // This stub only prints and raises a flag; in a Unity player, Quit closes the
            // application.
            if (!Engine.QuitRequested) Engine.Print("quit");
            Engine.QuitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print("log " + message); }
        /// <summary>
        /// These bodies are empty, so nothing is drawn; Unity draws the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest) { }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> values;
        private static string loadedFrom;

        private static string FilePath { get { return Path.Combine(Application.dataFolder, "playerprefs.json"); } }

        private static Dictionary<string, JsonElement> Values
        {
            get
            {
                string path = FilePath;
                if (values == null || loadedFrom != path)
                {
                    values = File.Exists(path)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))
                        : new Dictionary<string, JsonElement>();
                    loadedFrom = path;
                }
                return values;
            }
        }

        private static void Set(string key, object value)
        {
            // This stub writes the file on every set; Unity keeps changes in memory until Save or
            // quit.
            Values[key] = JsonSerializer.SerializeToElement(value);
            Save();
        }

        public static void SetString(string key, string value) { Set(key, value); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string fallback)
        {
            return Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : fallback;
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int fallback)
        {
            return Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out int i) ? i : fallback;
        }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float fallback)
        {
            return Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : fallback;
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
        }
    }

    public static class Resources
    {
        private const int SpritesPerFolder = 128;
        private static readonly Dictionary<string, Sprite[]> sprites = new Dictionary<string, Sprite[]>();
        private static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string key = path.TrimEnd('/');
            if (!sprites.TryGetValue(key, out Sprite[] found))
            {
                string folder = key.Split('/').Last();
                // Any folder gives 128 blank sprites named after the folder's last part, whereas
                // Unity returns only the assets that exist under Resources.
                found = Enumerable.Range(0, SpritesPerFolder).Select(i => new Sprite { name = folder + "_" + i }).ToArray();
                sprites[key] = found;
            }
            return found.OfType<T>().ToArray();
        }

        public static Object Load(string path)
        {
            if (!prefabs.TryGetValue(path, out Object found))
            {
                found = Engine.PrefabBuilder?.Invoke(path);
                if (found != null) prefabs[path] = found;
            }
            return found;
        }

        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public float normalizedTime { get; internal set; }
        public bool IsName(string name) { return state == name; }
    }

    /// <summary>A blank animator: each trigger plays a clip of one second of game time; the
    /// trigger of the clip that plays already changes nothing. The state is named after the
    /// trigger unless states (the controller's, set by the scene) names it otherwise.</summary>
    public class Animator : Behaviour
    {
        private string state = "New State";
        private float since;
        public float speed = 1f;
        public Dictionary<string, string> states = new Dictionary<string, string>();

        public void SetTrigger(string name)
        {
            if (states.TryGetValue(name, out string named)) name = named;
            if (state == name) return;
            state = name;
            since = Time.time;
        }


        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            // The elapsed seconds times speed equal the normalized time of a one-second clip; no
            // animation is actually sampled.
            return new AnimatorStateInfo { state = state, normalizedTime = state == "New State" ? 0 : (Time.time - since) * speed };
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindWithTag("MainCamera");
                // When no object is tagged MainCamera, this stub falls back to any Camera; Unity's
                // Camera.main gives null then.
                return go == null ? Object.FindObjectOfType<Camera>() : go.GetComponent<Camera>();
            }
        }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
}
