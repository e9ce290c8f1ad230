// Stand-in for the Unity player loop (engine not rebuilt): the host's UnityEngine.Engine plus the messages, coroutines, Destroy, Instantiate and placeholders behind the engine types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class Engine
    {
        private static readonly List<GameObject> _objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> _coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, double>> _pendingDestroy = new List<KeyValuePair<Object, double>>();
        private static readonly Stopwatch _clock = Stopwatch.StartNew();
        private static double _lastFrameClock;
        private static double _realOffset;
        private static bool _inFrame;
        private static bool _inEndOfFrame;

        // ---------------- host API ----------------

        /// <summary>Runs one frame with the real time elapsed since the previous frame.</summary>
        public static void Frame()
        {
            Frame((float)(_clock.Elapsed.TotalSeconds - _lastFrameClock));
        }

        /// <summary>Runs one frame of the given length.</summary>
        public static void Frame(float deltaTime)
        {
            if (_inFrame) throw new InvalidOperationException("Engine.Frame called from inside a frame");
            _inFrame = true;
            try
            {
                double now = _clock.Elapsed.TotalSeconds;
                double real = now - _lastFrameClock;
                if (deltaTime > real) _realOffset += deltaTime - real;  // realtime never lags game time
                _lastFrameClock = now;
                if (deltaTime < 0f) deltaTime = 0f;
                Time._frameCount++;
                Time._unscaledDeltaTime = deltaTime;
                Time._unscaledTime += deltaTime;
                // No cap is applied here, where Unity limits Time.deltaTime to
                // Time.maximumDeltaTime (a third of a second by default). So a long
                // Frame(deltaTime) advances game time in full.
                Time._deltaTime = deltaTime * Time.timeScale;
                Time._time += Time._deltaTime;

                SceneManager.ProcessPending();

                for (int i = 0; i < _behaviours.Count; i++)
                {
                    MonoBehaviour b = _behaviours[i];
                    if (!b._started && b.isActiveAndEnabled)
                    {
                        b._started = true;
                        Call(b, "Start");
                    }
                }
                // Coroutines waiting on a frame, on seconds, on another coroutine, on an
                // AsyncOperation or on a custom instruction resume here, before every Update.
                // Unity resumes yield null and WaitForSeconds after Update and before LateUpdate.
                RunCoroutines(false);
                int n = _behaviours.Count;
                for (int i = 0; i < n; i++)
                {
                    MonoBehaviour b = _behaviours[i];
                    if (b._started && b.isActiveAndEnabled) Call(b, "Update");
                }
                for (int i = 0; i < n; i++)
                {
                    MonoBehaviour b = _behaviours[i];
                    if (b._started && b.isActiveAndEnabled) Call(b, "LateUpdate");
                }
                _inEndOfFrame = true;
                RunCoroutines(true);
                _inEndOfFrame = false;
                ProcessDestroy();
                _behaviours.RemoveAll(b => b._destroyed);
                _objects.RemoveAll(g => g._destroyed);
            }
            finally
            {
                _inFrame = false;
                _inEndOfFrame = false;
            }
        }

        /// <summary>Sends OnApplicationQuit to every behaviour and saves PlayerPrefs.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour b in _behaviours.ToArray())
            {
                if (!b._destroyed && b._awoken) Call(b, "OnApplicationQuit");
            }
            PlayerPrefs.Save();
        }

        /// <summary>Sends OnApplicationPause(paused) to the behaviours of active objects.</summary>
        public static void Pause(bool paused) { SendToAll("OnApplicationPause", paused); }

        /// <summary>Sends OnApplicationFocus(focused) to the behaviours of active objects.</summary>
        public static void Focus(bool focused) { SendToAll("OnApplicationFocus", focused); }

        /// <summary>Destroys everything (OnDisable/OnDestroy run), drops scenes and coroutines, resets time.</summary>
        public static void Reset()
        {
            foreach (GameObject go in _objects.ToArray())
            {
                if (!go._destroyed && go._transform._parent == null)
                {
                    try { DestroyGameObject(go); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            }
            _objects.Clear();
            _behaviours.Clear();
            _coroutines.Clear();
            _pendingDestroy.Clear();
            SceneManager.ResetScenes();
            Time._time = 0;
            Time._deltaTime = 0f;
            Time._unscaledTime = 0;
            Time._unscaledDeltaTime = 0f;
            Time._frameCount = 0;
            Time.timeScale = 1f;
            _clock.Restart();
            _lastFrameClock = 0;
            _realOffset = 0;
        }

        /// <summary>Active scene roots, then other loaded scenes' roots, then DontDestroyOnLoad roots, each in creation order.</summary>
        public static GameObject[] RootGameObjects
        {
            get
            {
                List<GameObject> result = new List<GameObject>();
                foreach (SceneData scene in SceneManager.ScenesForListing())
                {
                    result.AddRange(RootsOf(scene));
                }
                return result.ToArray();
            }
        }

        /// <summary>"Root/Child/Grandchild": the first segment is a root's name, then child names ("Child[2]": the second so named); the first path that matches.</summary>
        public static GameObject Find(string path)
        {
            // Unlike Unity's GameObject.Find, this matches inactive objects too. A bare name
            // matches roots only rather than searching the whole hierarchy, and "Name[n]" picks
            // among same-named siblings.
            if (string.IsNullOrEmpty(path)) return null;
            string[] names = path.Split('/');
            foreach (GameObject root in RootGameObjects)
            {
                Transform t = root.name == names[0] ? Find(root._transform, names, 1) : null;
                if (t != null) return t._gameObject;
            }
            return null;
        }

        // Tries every child of a repeated name, so a path reaches past the first of same-named siblings;
        // "Name[n]" names the n-th of them (from 1).
        private static Transform Find(Transform t, string[] names, int i)
        {
            if (i == names.Length) return t;
            string name = names[i];
            int nth = 0, open = name.LastIndexOf('[');
            if (open > 0 && name.EndsWith("]") && int.TryParse(name.Substring(open + 1, name.Length - open - 2), out nth)) name = name.Substring(0, open);
            for (int c = 0, n = 0; c < t.childCount; c++)
            {
                Transform child = t.GetChild(c);
                if (child.name != name || (nth > 0 && ++n != nth)) continue;
                Transform found = Find(child, names, i + 1);
                if (found != null || nth > 0) return found;
            }
            return null;
        }

        public static void SetPaths(string streamingAssetsPath, string persistentDataPath)
        {
            Application.SetPaths(streamingAssetsPath, persistentDataPath);
            PlayerPrefs.Reload();
        }

        // ---------------- time ----------------

        internal static float RealtimeSinceStartup
        {
            // Unlike Unity's wall clock, this adds _realOffset, which Frame grows whenever a frame
            // is given a longer deltaTime than really passed. For example, Frame(1f) called 0.1 s
            // after the previous frame adds 0.9 s.
            get { return (float)(_clock.Elapsed.TotalSeconds + _realOffset); }
        }

        // ---------------- objects ----------------

        internal static void Register(GameObject go) { _objects.Add(go); }

        internal static List<GameObject> RootsOf(SceneData scene)
        {
            List<GameObject> result = new List<GameObject>();
            foreach (GameObject go in _objects)
            {
                if (!go._destroyed && !go._asset && go._transform._parent == null && go._scene == scene) result.Add(go);
            }
            return result;
        }

        internal static Component AddComponent(GameObject go, Type type, bool fill)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.ContainsGenericParameters)
            {
                Debug.LogError("AddComponent: cannot add " + type);
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(type)) return go._transform;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type req in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                {
                    if (req != null && req != type && go.Find(req) == null && !req.IsAbstract) AddComponent(go, req, fill);
                }
            }
            Component c = CreateComponent(go, type);
            if (fill) FillPlaceholders(c);
            if (go.activeInHierarchy && !c._destroyed) ActivateComponent(c);
            return c;
        }

        private static Component CreateComponent(GameObject go, Type type)
        {
            Component c = (Component)CreateInstance(type);
            c._gameObject = go;
            go._components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null) _behaviours.Add(mb);
            return c;
        }

        private static object CreateInstance(Type type)
        {
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor == null) return RuntimeHelpers.GetUninitializedObject(type);
            try
            {
                return ctor.Invoke(null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException ?? e;
            }
        }

        // ---------------- activation and messages ----------------

        internal static void ActiveChanged(GameObject go, bool now)
        {
            if (now) Activate(go);
            else Deactivate(go, false);
        }

        private static void Activate(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go._components.ToArray())
            {
                if (!c._destroyed && c._gameObject == go) ActivateComponent(c);
            }
            foreach (Transform child in go._transform._children.ToArray())
            {
                if (child._gameObject._activeSelf) Activate(child._gameObject);
            }
        }

        private static void ActivateComponent(Component c)
        {
            if (!c._awoken && c._gameObject.activeInHierarchy)
            {
                c._awoken = true;
                if (c is MonoBehaviour) Call(c, "Awake");
            }
            Behaviour b = c as Behaviour;
            if (b != null) Refresh(b);
        }

        private static void Deactivate(GameObject go, bool destroying)
        {
            foreach (Component c in go._components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b != null) Refresh(b, destroying);
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null) StopAllCoroutines(mb);
            }
            foreach (Transform child in go._transform._children.ToArray())
            {
                if (child._gameObject._activeSelf) Deactivate(child._gameObject, destroying);
            }
        }

        // Sends OnEnable/OnDisable when the behaviour's effective state changed.
        internal static void Refresh(Behaviour b, bool forceOff = false)
        {
            if (b._gameObject == null) return;
            bool active = !forceOff && !b._destroyed && b._gameObject.activeInHierarchy;
            if (active && !b._awoken)
            {
                b._awoken = true;
                if (b is MonoBehaviour) Call(b, "Awake");
                active = !b._destroyed && b._gameObject.activeInHierarchy;
            }
            bool on = active && b.enabled;
            if (on && !b._enabledCalled)
            {
                b._enabledCalled = true;
                if (b is MonoBehaviour) Call(b, "OnEnable");
            }
            else if (!on && b._enabledCalled)
            {
                b._enabledCalled = false;
                if (b is MonoBehaviour) Call(b, "OnDisable");
            }
        }

        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> _messageCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        private static readonly Type[] _boolArg = new Type[] { typeof(bool) };

        // The most-derived declaration of the message, whatever its access.
        private static MethodInfo FindMessage(Type type, string message, bool withBool)
        {
            Dictionary<string, MethodInfo> byName;
            if (!_messageCache.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, MethodInfo>();
                _messageCache[type] = byName;
            }
            MethodInfo m;
            if (byName.TryGetValue(message, out m)) return m;
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
            {
                m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, withBool ? _boolArg : Type.EmptyTypes, null);
                if (m != null) break;
            }
            byName[message] = m;
            return m;
        }

        internal static void Call(Object target, string message)
        {
            Invoke(target, FindMessage(target.GetType(), message, false), null);
        }

        private static void Invoke(Object target, MethodInfo m, object[] args)
        {
            if (m == null) return;
            object result;
            try
            {
                result = m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return;
            }
            IEnumerator routine = result as IEnumerator;
            MonoBehaviour mb = target as MonoBehaviour;
            // Any message whose method returns an IEnumerator is started as a coroutine, Awake,
            // Update and LateUpdate included, where Unity allows this only for messages such as
            // Start.
            if (routine != null && mb != null) StartCoroutine(mb, routine);
        }

        internal static void SendMessage(Object target, string message)
        {
            GameObject go = target as GameObject;
            if (go != null)
            {
                if (!go.activeInHierarchy) return;
                foreach (Component c in go._components.ToArray())
                {
                    if (c is MonoBehaviour && c._awoken && !c._destroyed) Call(c, message);
                }
                return;
            }
            if (target != null) Call(target, message);
        }

        internal static void SendMessageToTree(GameObject go, string message)
        {
            if (!go.activeInHierarchy) return;
            SendMessage(go, message);
            foreach (Transform child in go._transform._children.ToArray()) SendMessageToTree(child._gameObject, message);
        }

        private static void SendToAll(string message, bool arg)
        {
            object[] args = new object[] { arg };
            foreach (MonoBehaviour b in _behaviours.ToArray())
            {
                if (!b._destroyed && b._awoken && b._gameObject.activeInHierarchy)
                {
                    Invoke(b, FindMessage(b.GetType(), message, true), args);
                }
            }
        }

        // ---------------- destroy ----------------

        internal static void QueueDestroy(Object obj, float t)
        {
            if (obj._destroyQueued) return;
            obj._destroyQueued = true;
            _pendingDestroy.Add(new KeyValuePair<Object, double>(obj, Time._time + Math.Max(0f, t)));
        }

        private static void ProcessDestroy()
        {
            while (true)
            {
                List<Object> due = new List<Object>();
                for (int i = _pendingDestroy.Count - 1; i >= 0; i--)
                {
                    if (_pendingDestroy[i].Value <= Time._time)
                    {
                        due.Insert(0, _pendingDestroy[i].Key);
                        _pendingDestroy.RemoveAt(i);
                    }
                }
                if (due.Count == 0) return;
                foreach (Object o in due)
                {
                    try { DestroyNow(o); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj._destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null) { DestroyGameObject(go); return; }
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
                obj._destroyQueued = false;
                return;
            }
            Component c = obj as Component;
            if (c != null) { DestroyComponent(c); return; }
            obj._destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b != null) Refresh(b, true);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                StopAllCoroutines(mb);
                if (mb._awoken) Call(mb, "OnDestroy");
            }
            c._destroyed = true;
            if (c._gameObject != null) c._gameObject._components.Remove(c);
        }

        private static void DestroyGameObject(GameObject go)
        {
            if (go._destroyed) return;
            if (go.activeInHierarchy) Deactivate(go, true);
            DestroyTree(go);
            Transform t = go._transform;
            if (t._parent != null)
            {
                t._parent._children.Remove(t);
                Transform old = t._parent;
                t._parent = null;
                if (!old._destroyed) SendMessage(old._gameObject, "OnTransformChildrenChanged");
            }
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Component c in go._components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb._destroyed)
                {
                    StopAllCoroutines(mb);
                    if (mb._awoken) Call(mb, "OnDestroy");
                }
                c._destroyed = true;
            }
            foreach (Transform child in go._transform._children.ToArray()) DestroyTree(child._gameObject);
            go._destroyed = true;
        }

        // ---------------- coroutines ----------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: routine is null");
                return null;
            }
            if (owner._destroyed || !owner._gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine);
            _coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, Coroutine co)
        {
            if (co != null && co._owner == owner) co.Finish();
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in _coroutines)
            {
                if (co._owner == owner && co._routine == routine) co.Finish();
            }
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in _coroutines)
            {
                if (co._owner == owner) co.Finish();
            }
        }

        private static void Step(Coroutine co)
        {
            while (!co._done)
            {
                if (co._stack.Count == 0) { co.Finish(); return; }
                IEnumerator top = co._stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.Finish();
                    return;
                }
                if (co._done) return;
                if (!more) { co._stack.Pop(); continue; }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null && !(y is CustomYieldInstruction)) { co._stack.Push(nested); continue; }
                SetWait(co, y);
                return;
            }
        }

        private static void SetWait(Coroutine co, object y)
        {
            co._waitObj = y;
            co._frame = Time._frameCount + 1;
            if (y is WaitForSeconds)
            {
                co._wait = Coroutine.Wait.Seconds;
                co._until = Time._time + ((WaitForSeconds)y).m_Seconds;
            }
            else if (y is WaitForEndOfFrame)
            {
                co._wait = Coroutine.Wait.EndOfFrame;
                co._frame = _inFrame && !_inEndOfFrame ? Time._frameCount : Time._frameCount + 1;
            }
            else if (y is Coroutine) co._wait = Coroutine.Wait.Coroutine;
            else if (y is AsyncOperation) co._wait = Coroutine.Wait.Operation;
            else if (y is CustomYieldInstruction) co._wait = Coroutine.Wait.Custom;
            else co._wait = Coroutine.Wait.Frame;
        }

        private static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (co._wait == Coroutine.Wait.EndOfFrame) return endOfFrame && Time._frameCount >= co._frame;
            if (endOfFrame) return false;
            switch (co._wait)
            {
                case Coroutine.Wait.Seconds: return Time._frameCount >= co._frame && Time._time >= co._until - 1e-6;
                case Coroutine.Wait.Coroutine: return ((Coroutine)co._waitObj)._done;
                case Coroutine.Wait.Operation: return ((AsyncOperation)co._waitObj).isDone;
                case Coroutine.Wait.Custom:
                    try { return !((CustomYieldInstruction)co._waitObj).keepWaiting; }
                    catch (Exception e) { Debug.LogException(e); co.Finish(); return false; }
                default: return Time._frameCount >= co._frame;
            }
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            int n = _coroutines.Count;
            for (int i = 0; i < n; i++)
            {
                Coroutine co = _coroutines[i];
                if (co._done) continue;
                if (co._owner._destroyed || !co._owner._gameObject.activeInHierarchy) { co.Finish(); continue; }
                if (Ready(co, endOfFrame)) Step(co);
            }
            _coroutines.RemoveAll(c => c._done);
        }

        // ---------------- Instantiate ----------------

        internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject;
            if (src == null && original is Component) src = ((Component)original)._gameObject;
            if (src == null)
            {
                Object copy = original.ShallowCopy();
                copy._destroyQueued = false;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(src, map);
            root.name = src.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> kv in map)
            {
                if (kv.Key is Component) CopyFields(kv.Key, kv.Value, kv.Key.GetType(), map, 0);
            }
            Transform rt = root._transform;
            if (parent != null)
            {
                rt._parent = parent;
                parent._children.Add(rt);
            }
            if (position.HasValue)
            {
                rt.position = position.Value;
                rt.rotation = rotation.Value;
            }
            else if (parent == null || worldStays)
            {
                rt.position = src._transform.position;
                rt.rotation = src._transform.rotation;
            }
            if (root.activeInHierarchy) Activate(root);
            if (parent != null) SendMessage(parent._gameObject, "OnTransformChildrenChanged");
            return map[original];
        }

        private static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(src.name);
            g._activeSelf = src._activeSelf;
            g.layer = src.layer;
            g.tag = src.tag;
            g._placeholder = src._placeholder;
            map[src] = g;
            map[src._transform] = g._transform;
            foreach (Component c in src._components)
            {
                if (c is Transform || c._destroyed) continue;
                map[c] = CreateComponent(g, c.GetType());
            }
            foreach (Transform child in src._transform._children)
            {
                if (child._gameObject._destroyed) continue;
                GameObject cg = CloneTree(child._gameObject, map);
                cg._transform._parent = g._transform;
                g._transform._children.Add(cg._transform);
            }
            return g;
        }

        // ---------------- serialized fields (Unity's rules) ----------------

        private static readonly Dictionary<Type, List<FieldInfo>> _fieldCache = new Dictionary<Type, List<FieldInfo>>();

        private static List<FieldInfo> SerializedFields(Type type)
        {
            List<FieldInfo> list;
            if (_fieldCache.TryGetValue(type, out list)) return list;
            list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                    if (!IsSerializableType(f.FieldType)) continue;
                    list.Add(f);
                }
            }
            _fieldCache[type] = list;
            return list;
        }

        private static bool IsList(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        }

        private static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && IsSerializableType(t.GetElementType());
            if (IsList(t)) return IsSerializableType(t.GetGenericArguments()[0]);
            return IsSerializableClass(t);
        }

        private static bool IsSerializableClass(Type t)
        {
            if (t.IsValueType) return !t.IsGenericType && (t.Namespace == "UnityEngine" || t.IsDefined(typeof(SerializableAttribute), false));
            return t.IsClass && !t.IsAbstract && !t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t)
                && t.Assembly != typeof(object).Assembly && t.IsDefined(typeof(SerializableAttribute), false);
        }

        private static void CopyFields(object src, object dst, Type type, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(type))
            {
                f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
            }
        }

        private static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            Object o = v as Object;
            if (!ReferenceEquals(o, null))
            {
                Object m;
                return map.TryGetValue(o, out m) ? m : o;
            }
            Type t = v.GetType();
            if (t.IsValueType || v is string) return v;
            // Nesting deeper than this copies as null, where Unity's serializer goes on to a depth
            // of 10.
            if (depth > 7) return null;
            Array arr = v as Array;
            if (arr != null)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), map, depth + 1), i);
                return copy;
            }
            if (IsList(t))
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) list.Add(CopyValue(e, map, depth + 1));
                return list;
            }
            object n = CreateInstance(t);
            CopyFields(v, n, t, map, depth + 1);
            return n;
        }

        // ---------------- placeholders ----------------

        private static readonly List<Type> _fillStack = new List<Type>();

        // Fills each serialized reference field that is still null, as the scene or prefab would have set it.
        private static void FillPlaceholders(Component c)
        {
            Type t = c.GetType();
            _fillStack.Add(t);
            try
            {
                ApplyViewData(c, t);
                FillFields(c, t, c._gameObject, 0);
            }
            finally
            {
                _fillStack.RemoveAt(_fillStack.Count - 1);
            }
        }

        private static void FillFields(object target, Type type, GameObject owner, int depth)
        {
            foreach (FieldInfo f in SerializedFields(type))
            {
                // Unity leaves an unassigned object reference null. Here every null serialized
                // field of reference type gets a blank instead: an empty array or list, a new
                // placeholder child GameObject (bare, or carrying the field's component), or a new
                // asset object named after the field.
                if (f.FieldType.IsValueType || f.FieldType == typeof(string) || f.GetValue(target) != null) continue;
                object v = Blank(f.FieldType, f.Name, owner, depth);
                if (v != null) f.SetValue(target, v);
            }
        }

        private static object Blank(Type ft, string name, GameObject owner, int depth, bool active = true)
        {
            if (ft.IsArray) return Array.CreateInstance(ft.GetElementType(), 0);
            if (IsList(ft)) return Activator.CreateInstance(ft);
            if (ft == typeof(GameObject))
            {
                GameObject g = NewPlaceholderChild(owner, name);
                string lower = name.ToLowerInvariant();
                // A GameObject placeholder is made inactive when the caller asks for it or when
                // the lowered field name contains "prefab", "template" or "item". For example, a
                // field named itemPrefab gives "itemprefab" and an inactive child.
                if (!active || lower.Contains("prefab") || lower.Contains("template") || lower.Contains("item")) g._activeSelf = false;
                return g;
            }
            if (typeof(Component).IsAssignableFrom(ft))
            {
                // Abstract component types, and types already being filled further up this chain,
                // stay null so that filling cannot recurse without end.
                if (ft.IsAbstract || _fillStack.Contains(ft)) return null;
                GameObject g = NewPlaceholderChild(owner, name);
                g._activeSelf = active;
                if (typeof(Transform).IsAssignableFrom(ft)) return g._transform;
                return AddComponent(g, ft, true);
            }
            if (typeof(Object).IsAssignableFrom(ft))
            {
                if (ft.IsAbstract || ft == typeof(Object)) return null;
                Object o = (Object)CreateInstance(ft);
                o.name = name;
                return o;
            }
            // Plain serializable classes are filled only to depth 7, and never inside one of their
            // own type, so deeper or self-nested fields stay null.
            if (IsSerializableClass(ft) && depth < 7 && !_fillStack.Contains(ft))
            {
                object o = CreateInstance(ft);
                _fillStack.Add(ft);
                try { FillFields(o, ft, owner, depth + 1); }
                finally { _fillStack.RemoveAt(_fillStack.Count - 1); }
                return o;
            }
            return null;
        }

        private static GameObject NewPlaceholderChild(GameObject owner, string name)
        {
            GameObject g = new GameObject(name);
            g._placeholder = true;
            g._transform._parent = owner._transform;
            owner._transform._children.Add(g._transform);
            return g;
        }

        /// <summary>A blank placeholder: a scene root or a prefab standing for content not in the repo.</summary>
        internal static GameObject NewPlaceholder(string name, bool asset)
        {
            GameObject g = new GameObject(name, asset);
            g._placeholder = true;
            return g;
        }
    }
}
