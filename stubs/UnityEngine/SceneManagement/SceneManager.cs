// Stand-in for Unity's UnityEngine.SceneManagement (engine not rebuilt): loading scene X gives a root GameObject "X" carrying the project's XController.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Keeps loaded scenes as SceneData records in a list and queues loads and unloads until
    /// ProcessPending runs them. A load makes one root GameObject named after the scene and adds
    /// the controller type found by reflection.
    /// </summary>
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    internal sealed class SceneData
    {
        internal readonly string name;
        internal bool loaded = true;

        internal SceneData(string name) { this.name = name; }
    }

    public struct Scene
    {
        internal readonly SceneData _data;

        internal Scene(SceneData data) { _data = data; }

        public string name { get { return _data == null ? null : _data.name; } }
        public bool isLoaded { get { return _data != null && _data.loaded; } }
        public bool IsValid() { return _data != null && _data.loaded; }
        public int rootCount { get { return _data == null ? 0 : Engine.RootsOf(_data).Count; } }
        public GameObject[] GetRootGameObjects() { return _data == null ? new GameObject[0] : Engine.RootsOf(_data).ToArray(); }

        public static bool operator ==(Scene a, Scene b) { return a._data == b._data; }
        public static bool operator !=(Scene a, Scene b) { return a._data != b._data; }
        public override bool Equals(object o) { return o is Scene && ((Scene)o)._data == _data; }
        public override int GetHashCode() { return _data == null ? 0 : _data.GetHashCode(); }
    }

    public static class SceneManager
    {
        // The player starts in the first scene of the build, the one that holds Main.
        internal const string FirstSceneName = "StartScene";

        private static readonly List<SceneData> _scenes = new List<SceneData>();
        private static SceneData _active;
        private static readonly SceneData _dontDestroy = new SceneData("DontDestroyOnLoad");
        private static readonly List<Action> _pending = new List<Action>();

        static SceneManager() { ResetScenes(); }

        internal static SceneData ActiveSceneData { get { return _active; } }
        internal static SceneData DontDestroyScene { get { return _dontDestroy; } }

        internal static void ResetScenes()
        {
            _scenes.Clear();
            _pending.Clear();
            _active = new SceneData(FirstSceneName);
            _scenes.Add(_active);
        }

        internal static List<SceneData> ScenesForListing()
        {
            List<SceneData> list = new List<SceneData>();
            list.Add(_active);
            foreach (SceneData s in _scenes)
            {
                if (s != _active) list.Add(s);
            }
            list.Add(_dontDestroy);
            return list;
        }

        // Loads and unloads requested during a frame take effect at the start of the next frame.
        internal static void ProcessPending()
        {
            if (_pending.Count == 0) return;
            Action[] ops = _pending.ToArray();
            _pending.Clear();
            foreach (Action op in ops)
            {
                try { op(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        public static int sceneCount { get { return _scenes.Count; } }

        public static Scene GetActiveScene() { return new Scene(_active); }

        public static Scene GetSceneByName(string name)
        {
            foreach (SceneData s in _scenes)
            {
                if (s.name == name) return new Scene(s);
            }
            return new Scene(null);
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (scene._data == null || !scene._data.loaded || !_scenes.Contains(scene._data)) return false;
            _active = scene._data;
            return true;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            _pending.Add(() =>
            {
                Load(sceneName, mode);
                op.isDone = true;
            });
            return op;
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            LoadSceneAsync(sceneName, mode);
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            Scene scene = GetSceneByName(sceneName);
            if (!scene.IsValid())
            {
                Debug.LogError("Scene to unload is invalid: " + sceneName);
                return null;
            }
            return UnloadSceneAsync(scene);
        }

        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            AsyncOperation op = new AsyncOperation();
            _pending.Add(() =>
            {
                Unload(scene._data);
                op.isDone = true;
            });
            return op;
        }

        private static void Unload(SceneData scene)
        {
            if (scene == null || !scene.loaded) return;
            scene.loaded = false;
            _scenes.Remove(scene);
            foreach (GameObject root in Engine.RootsOf(scene)) Engine.DestroyNow(root);
            if (_active == scene)
            {
                // Unity refuses to unload the last loaded scene. Here the unload goes through, and
                // an unnamed empty scene becomes active.
                if (_scenes.Count == 0) _scenes.Add(new SceneData(""));
                _active = _scenes[0];
            }
        }

        private static void Load(string sceneName, LoadSceneMode mode)
        {
            SceneData scene = new SceneData(sceneName);
            if (mode == LoadSceneMode.Single)
            {
                foreach (SceneData old in _scenes.ToArray()) Unload(old);
                _scenes.Clear();
                _active = scene;
            }
            _scenes.Add(scene);
            // Unity builds the scene from its saved asset and refuses names missing from the
            // build. Here any name loads, as one empty root plus the controller if one is found.
            GameObject root = Engine.NewPlaceholder(sceneName, false);
            root._scene = scene;
            Type controller = FindController(sceneName);
            if (controller != null) root.AddComponent(controller);
        }

        private static readonly Dictionary<string, Type> _controllerCache = new Dictionary<string, Type>();

        // "<Scene>Controller"; a name such as "BattleScene3D" also tries "BattleSceneController3D".
        private static Type FindController(string sceneName)
        {
            Type found;
            if (_controllerCache.TryGetValue(sceneName, out found)) return found;
            List<string> names = new List<string> { sceneName + "Controller" };
            int at = sceneName.LastIndexOf("Scene", StringComparison.Ordinal);
            if (at >= 0 && at + 5 < sceneName.Length)
            {
                names.Add(sceneName.Substring(0, at + 5) + "Controller" + sceneName.Substring(at + 5));
            }
            foreach (string n in names)
            {
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type t = asm.GetType(n, false);
                    if (t != null && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) { found = t; break; }
                }
                if (found != null) break;
            }
            if (found == null) Debug.LogWarning("No controller for scene " + sceneName);
            _controllerCache[sceneName] = found;
            return found;
        }
    }
}
