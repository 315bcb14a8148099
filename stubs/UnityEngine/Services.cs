// Stand-in for the game engine's input, saved preferences, resources and application services:
// Input (the host's pointer, pinch and keys), PlayerPrefs kept in a file, Resources (registered
// prefabs and Resources/<path>.xml text assets), TextAsset, Application, WWW and WaitForSeconds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Input
    {
        static readonly Dictionary<KeyCode, float> keysUntil = new Dictionary<KeyCode, float>();
        internal static void Reset() { keysUntil.Clear(); }
        internal static void EndFrame() { foreach (var k in keysUntil.Where(k => k.Value <= Engine.time + Engine.FrameTime * 1.5f).ToList()) keysUntil.Remove(k.Key); }

        /// <summary>Holds a key down for that much game time (at least one frame).</summary>
        public static void HoldKey(KeyCode key, float seconds) { keysUntil[key] = Engine.time + Math.Max(seconds, Engine.FrameTime); }
        public static bool GetKey(KeyCode key) { return keysUntil.ContainsKey(key); }

        public static Vector3 mousePosition { get { return Engine.Pointer.position; } }
        /// <summary>
        /// Only button 0 is ever reported in this stub; Unity also reports the right and middle
        /// buttons as 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && Engine.Pointer.held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.Pointer.down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.Pointer.up; }

        public static int touchCount
        {
            get { return Engine.Pointer.pinchFrames > 0 ? 2 : Engine.Pointer.held || Engine.Pointer.up ? 1 : 0; }
        }
        public static Touch GetTouch(int index)
        {
            var p = Engine.Pointer.position;
            if (Engine.Pointer.pinchFrames > 0)
            {
                // Two fingers either side of the pointer; the second of the two frames spreads them by the pinch.
                float spread = Engine.Pointer.pinchFrames == 1 ? Engine.Pointer.pinchPixels / 2 : 0;
                float side = index == 0 ? -1 : 1;
                var pos = new Vector2(p.x + side * (300 + spread), p.y);
                return new Touch { position = pos, deltaPosition = new Vector2(side * spread, 0), phase = spread != 0 ? TouchPhase.Moved : TouchPhase.Began };
            }
            var delta = Engine.Pointer.position - Engine.Pointer.lastPosition;
            var phase = Engine.Pointer.down ? TouchPhase.Began : Engine.Pointer.up ? TouchPhase.Ended : delta.magnitude > 0 ? TouchPhase.Moved : TouchPhase.Stationary;
            return new Touch { position = p, deltaPosition = delta, phase = phase };
        }
    }

    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, string> values;

        /// <summary>The file that holds the preferences; the host and the tests may point it elsewhere.</summary>
        public static string FilePath
        {
            get { return path ?? Path.Combine(Environment.CurrentDirectory, "playerprefs.json"); }
            set { path = value; values = null; }
        }
        static Dictionary<string, string> Values()
        {
            if (values == null)
                values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
            return values;
        }
        static string Get(string key) { Values().TryGetValue(key, out var v); return v; }

        public static void SetInt(string key, int value) { Values()[key] = "" + value; }
        public static void SetFloat(string key, float value) { Values()[key] = value.ToString("R"); }
        public static void SetString(string key, string value) { Values()[key] = value ?? ""; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return int.TryParse(Get(key), out var v) ? v : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0); }
        public static float GetFloat(string key, float defaultValue) { return float.TryParse(Get(key), out var v) ? v : defaultValue; }
        public static string GetString(string key) { return Get(key) ?? ""; }
        public static bool HasKey(string key) { return Values().ContainsKey(key); }
        /// <summary>
        /// Preferences reach the file only when Save is called here, whereas Unity also writes them
        /// to disk when the application quits.
        /// </summary>
        public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Values())); }
    }

    public class TextAsset : Object
    {
        public string text { get; private set; }
        public TextAsset() : this("") { }
        public TextAsset(string text) { this.text = text; }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            var prefab = Engine.Prefab(path);
            if (prefab != null) return prefab;
            // Only registered prefabs or a .xml file under Resources are found here, while Unity
            // also loads other text extensions and every other asset type.
            string file = Path.Combine(Application.dataPath, "Resources", path + ".xml");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) { name = path } : null;
        }
    }

    public static class Application
    {
        static string data;
        /// <summary>The folder holding Resources/ and StreamingAssets/; the host and the tests may point it elsewhere.</summary>
        public static string dataPath
        {
            get { return data ?? AppContext.BaseDirectory.TrimEnd('/', '\\'); }
            set { data = value; }
        }
        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
        public static void LoadLevel(int index) { Engine.RequestLevel(index); }
        public static void Quit() { Engine.quitRequested = true; }
    }

    public class WWW
    {
        public string text { get; private set; }
        /// <summary>
        /// The file is read in the constructor, so isDone is true at once in this stub; Unity's WWW
        /// downloads asynchronously and isDone stays false until the download ends.
        /// </summary>
        public bool isDone { get { return true; } }
        public WWW(string url)
        {
            string file = url.StartsWith("file://") ? url.Substring(7) : null;
            if (file != null && File.Exists(file)) text = File.ReadAllText(file);
            else text = "";
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
