// Stand-in for Unity's UnityEngine.GameObject (engine not rebuilt): components, active flags, lookups, placeholders for views not in the repo.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> _components = new List<Component>();
        internal Transform _transform;
        internal bool _activeSelf = true;
        internal bool _placeholder;  // stands for a scene/prefab object whose content is not in the repo
        internal bool _asset;        // a prefab asset loaded from a bundle: outside every scene, never awake
        internal SceneData _scene;   // meaningful on roots

        public int layer;
        /// <summary>
        /// A plain field that accepts any string, unlike Unity, whose tag setter throws for a tag
        /// not defined in the project's tag list.
        /// </summary>
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }

        /// <summary>
        /// Every object here gets a RectTransform as its transform, unlike Unity, where a
        /// GameObject created in code gets a plain Transform.
        /// </summary>
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            _asset = asset;
            _transform = new RectTransform();
            _transform._gameObject = this;
            _components.Add(_transform);
            if (!asset)
            {
                _scene = SceneManager.ActiveSceneData;
                Engine.Register(this);
            }
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return _transform; } }
        public bool activeSelf { get { return _activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (_destroyed) return false;
                for (Transform t = _transform; ; t = t._parent)
                {
                    if (!t._gameObject._activeSelf) return false;
                    if (t._parent == null) return !t._gameObject._asset;
                }
            }
        }

        public Scene scene { get { return new Scene(_transform.root.gameObject._scene); } }

        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            bool was = activeInHierarchy;
            _activeSelf = value;
            bool now = activeInHierarchy;
            if (was != now) Engine.ActiveChanged(this, now);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (_destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed.");
            return Engine.AddComponent(this, componentType, true);
        }

        // --- lookups ---

        internal Component Find(Type type)
        {
            for (int i = 0; i < _components.Count; i++)
            {
                Component c = _components[i];
                if (!c._destroyed && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            Component c = Find(type);
            // On a placeholder object, a missing concrete component type is created and attached
            // on lookup, unlike Unity, where GetComponent returns null when no such component is
            // attached.
            if (c == null && _placeholder && !_destroyed && typeof(Component).IsAssignableFrom(type)
                && !type.IsAbstract && !type.IsInterface && !type.ContainsGenericParameters)
            {
                c = Engine.AddComponent(this, type, true);
            }
            return c;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            Collect(this, typeof(T), list);
            return list.ToArray();
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            Collect(this, type, list);
            return list.ToArray();
        }

        private static void Collect<T>(GameObject go, Type type, List<T> list)
        {
            foreach (Component c in go._components)
            {
                if (!c._destroyed && type.IsInstanceOfType(c)) list.Add((T)(object)c);
            }
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            Component c = Find(type);
            if (c != null) return c;
            foreach (Transform child in _transform._children)
            {
                c = child._gameObject.GetComponentInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            CollectInChildren(this, typeof(T), includeInactive, list);
            return list.ToArray();
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(this, type, includeInactive, list);
            return list.ToArray();
        }

        private static void CollectInChildren<T>(GameObject go, Type type, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            Collect(go, type, list);
            foreach (Transform child in go._transform._children)
            {
                CollectInChildren(child._gameObject, type, includeInactive, list);
            }
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = _transform; t != null; t = t._parent)
            {
                GameObject go = t._gameObject;
                if (!go.activeInHierarchy) continue;
                Component c = go.Find(type);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            for (Transform t = _transform; t != null; t = t._parent)
            {
                if (includeInactive || t._gameObject.activeInHierarchy) Collect(t._gameObject, typeof(T), list);
            }
            return list.ToArray();
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        // Active objects only, as in Unity: "A/B" is a path from a root, a bare name matches anywhere.
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.IndexOf('/') >= 0)
            {
                GameObject go = Engine.Find(name.TrimStart('/'));
                return go != null && go.activeInHierarchy ? go : null;
            }
            foreach (GameObject root in Engine.RootGameObjects)
            {
                GameObject go = FindByName(root, name);
                if (go != null) return go;
            }
            return null;
        }

        private static GameObject FindByName(GameObject go, string name)
        {
            if (!go._activeSelf) return null;
            if (go.name == name) return go;
            foreach (Transform child in go._transform._children)
            {
                GameObject found = FindByName(child._gameObject, name);
                if (found != null) return found;
            }
            return null;
        }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }
}
