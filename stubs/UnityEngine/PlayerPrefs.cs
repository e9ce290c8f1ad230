// Stand-in for Unity's UnityEngine.PlayerPrefs (engine not rebuilt): persisted as JSON in persistentDataPath/PlayerPrefs.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Keeps prefs in three typed dictionaries that are read lazily from one JSON file. Every Set
    /// or Delete rewrites the whole file at once through Save, whereas Unity keeps changes in
    /// memory until Save or application quit.
    /// </summary>
    public static class PlayerPrefs
    {
        private sealed class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        private static readonly object _lock = new object();
        private static Store _store;

        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        private static Store Data
        {
            get
            {
                if (_store == null)
                {
                    _store = new Store();
                    try
                    {
                        // A missing file gives an empty store. An unreadable file is logged and
                        // also gives an empty store, which the next write saves over.
                        if (File.Exists(FilePath)) _store = JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) ?? new Store();
                    }
                    catch (Exception e)
                    {
                        Debug.LogError("PlayerPrefs: cannot read " + FilePath + ": " + e.Message);
                    }
                }
                return _store;
            }
        }

        internal static void Reload() { lock (_lock) { _store = null; } }

        public static void Save()
        {
            lock (_lock)
            {
                if (_store == null) return;
                File.WriteAllText(FilePath, JsonSerializer.Serialize(_store));
            }
        }

        private static void Changed() { Save(); }

        public static bool HasKey(string key)
        {
            lock (_lock) { Store s = Data; return s.ints.ContainsKey(key) || s.floats.ContainsKey(key) || s.strings.ContainsKey(key); }
        }

        public static void DeleteKey(string key)
        {
            lock (_lock) { Store s = Data; s.ints.Remove(key); s.floats.Remove(key); s.strings.Remove(key); }
            Changed();
        }

        public static void DeleteAll()
        {
            lock (_lock) { _store = new Store(); }
            Changed();
        }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            lock (_lock) { int v; return Data.ints.TryGetValue(key, out v) ? v : defaultValue; }
        }

        public static void SetInt(string key, int value)
        {
            lock (_lock) { Store s = Data; s.floats.Remove(key); s.strings.Remove(key); s.ints[key] = value; }
            Changed();
        }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }

        public static float GetFloat(string key, float defaultValue)
        {
            lock (_lock) { float v; return Data.floats.TryGetValue(key, out v) ? v : defaultValue; }
        }

        public static void SetFloat(string key, float value)
        {
            lock (_lock) { Store s = Data; s.ints.Remove(key); s.strings.Remove(key); s.floats[key] = value; }
            Changed();
        }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue)
        {
            lock (_lock) { string v; return Data.strings.TryGetValue(key, out v) ? v : defaultValue; }
        }

        public static void SetString(string key, string value)
        {
            lock (_lock) { Store s = Data; s.ints.Remove(key); s.floats.Remove(key); s.strings[key] = value; }
            Changed();
        }
    }
}
