// Stand-in for Unity's UnityEngine.Transform, RectTransform and RectTransformUtility (engine not rebuilt): hierarchy and a plain TRS, no layout.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Each Transform keeps a parent link, an ordered child list and local position, rotation and
    /// scale. World values are recomputed up the parent chain on every read. SetParent moves a node
    /// between child lists, keeps its world pose and sends the parent-change messages.
    /// RectTransform adds anchors, size and pivot, with no layout pass.
    /// </summary>
    public enum Space
    {
        World,
        Self
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform _parent;
        internal readonly List<Transform> _children = new List<Transform>();

        [SerializeField] private Vector3 m_LocalPosition;
        [SerializeField] private Quaternion m_LocalRotation = Quaternion.identity;
        [SerializeField] private Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        // --- hierarchy ---

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t._parent != null) t = t._parent;
                return t;
            }
        }

        public int childCount { get { return _children.Count; } }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= _children.Count) throw new UnityException("Transform child out of bounds");
            return _children[index];
        }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == _parent) return;
            for (Transform t = parent; t != null; t = t._parent)
            {
                if (t == this)
                {
                    Debug.LogError("Cannot make a transform a child of itself or of its children: " + name);
                    return;
                }
            }
            GameObject go = _gameObject;
            Vector3 wp = position;
            Quaternion wr = rotation;
            Vector3 ws = lossyScale;
            bool wasActive = go.activeInHierarchy;
            Engine.SendMessageToTree(go, "OnBeforeTransformParentChanged");
            Transform old = _parent;
            SceneManagement.SceneData scene = root._gameObject._scene;
            if (old != null) old._children.Remove(this);
            _parent = parent;
            if (parent != null) parent._children.Add(this);
            else go._scene = scene ?? SceneManagement.SceneManager.ActiveSceneData;
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
                m_LocalScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            bool nowActive = go.activeInHierarchy;
            if (wasActive != nowActive) Engine.ActiveChanged(go, nowActive);
            Engine.SendMessageToTree(go, "OnTransformParentChanged");
            if (old != null) Engine.SendMessage(old._gameObject, "OnTransformChildrenChanged");
            if (parent != null) Engine.SendMessage(parent._gameObject, "OnTransformChildrenChanged");
        }

        private static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform Find(string n)
        {
            if (n == null) return null;
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in t._children)
                {
                    if (c._gameObject.name == part) { next = c; break; }
                }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public Transform FindChild(string n) { return Find(n); }

        public bool IsChildOf(Transform parent)
        {
            for (Transform t = this; t != null; t = t._parent)
            {
                if (t == parent) return true;
            }
            return false;
        }

        public int GetSiblingIndex()
        {
            if (_parent != null) return _parent._children.IndexOf(this);
            GameObject[] roots = Engine.RootGameObjects;
            return Math.Max(0, Array.IndexOf(roots, _gameObject));
        }

        public void SetSiblingIndex(int index)
        {
            // A root object is left where it is here, while Unity reorders root objects within the
            // scene.
            if (_parent == null) return;
            List<Transform> list = _parent._children;
            list.Remove(this);
            if (index < 0) index = 0;
            if (index > list.Count) index = list.Count;
            list.Insert(index, this);
            Engine.SendMessage(_parent._gameObject, "OnTransformChildrenChanged");
        }

        public void SetAsFirstSibling() { SetSiblingIndex(0); }

        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public void DetachChildren()
        {
            foreach (Transform c in _children.ToArray()) c.SetParent(null, true);
        }

        public IEnumerator GetEnumerator() { return _children.ToArray().GetEnumerator(); }

        // --- TRS: world = parent chain ---

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { m_LocalRotation = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return _parent == null ? m_LocalPosition : _parent.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return _parent == null ? m_LocalRotation : _parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 lossyScale
        {
            // Scales multiply component by component and ignore rotation. This matches Unity only
            // when parents are unrotated or uniformly scaled.
            get { return _parent == null ? m_LocalScale : Vector3.Scale(_parent.lossyScale, m_LocalScale); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
            set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
            set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            // Unity sets forward through Quaternion.LookRotation. FromToRotation here can give a
            // different roll around the new forward axis.
            set { rotation = Quaternion.FromToRotation(Vector3.forward, value); }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 r = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, p);
            return _parent == null ? r : _parent.TransformPoint(r);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (_parent != null) p = _parent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition);
            return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
        }

        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.World ? translation : TransformDirection(translation);
        }

        public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) m_LocalRotation = m_LocalRotation * q;
            else rotation = q * rotation;
        }
    }

    public sealed class RectTransform : Transform
    {
        [SerializeField] private Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        [SerializeField] private Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        [SerializeField] private Vector2 m_SizeDelta = new Vector2(100f, 100f);
        [SerializeField] private Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        // Plain stand-in: the anchored position is the local position (no anchor offset).
        public Vector2 anchoredPosition
        {
            get { Vector3 p = localPosition; return new Vector2(p.x, p.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector3 anchoredPosition3D
        {
            get { return localPosition; }
            set { localPosition = value; }
        }

        public Vector2 anchorMin { get { return m_AnchorMin; } set { m_AnchorMin = value; } }
        public Vector2 anchorMax { get { return m_AnchorMax; } set { m_AnchorMax = value; } }
        public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }
        public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Scale(m_SizeDelta, m_Pivot); }
            set
            {
                Vector2 d = value - offsetMin;
                m_SizeDelta -= d;
                anchoredPosition += Scale(d, Vector2.one - m_Pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + Scale(m_SizeDelta, Vector2.one - m_Pivot); }
            set
            {
                Vector2 d = value - offsetMax;
                m_SizeDelta += d;
                anchoredPosition += Scale(d, m_Pivot);
            }
        }

        private static Vector2 Scale(Vector2 a, Vector2 b) { return new Vector2(a.x * b.x, a.y * b.y); }

        // Size = sizeDelta plus the parent's size times the anchor spread.
        public Rect rect
        {
            get
            {
                Vector2 size = m_SizeDelta;
                RectTransform p = _parent as RectTransform;
                if (p != null && m_AnchorMin != m_AnchorMax)
                {
                    Rect pr = p.rect;
                    size += Scale(new Vector2(pr.width, pr.height), m_AnchorMax - m_AnchorMin);
                }
                else if (p == null && m_AnchorMin != m_AnchorMax)
                {
                    size += Scale(new Vector2(Screen.width, Screen.height), m_AnchorMax - m_AnchorMin);
                }
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }

        public void SetSizeWithCurrentAnchors(RectTransform.Axis axis, float size)
        {
            Vector2 s = m_SizeDelta;
            // The value goes straight into sizeDelta, ignoring the anchor spread. Unity subtracts
            // the parent's anchored size so that rect ends up at the given size; the two agree
            // only when the anchors meet.
            if (axis == Axis.Horizontal) s.x = size; else s.y = size;
            m_SizeDelta = s;
        }

        public enum Axis
        {
            Horizontal,
            Vertical
        }

        public void GetLocalCorners(Vector3[] fourCornersArray)
        {
            Rect r = rect;
            fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
            fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
            fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
            fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
        }

        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            GetLocalCorners(fourCornersArray);
            for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
        }
    }

    public static class RectTransformUtility
    {
        private static Vector3 ScreenToWorld(Vector2 screenPoint, Camera cam)
        {
            // With a camera, Unity casts a ray from the screen point onto the rectangle's plane.
            // Here ScreenToWorldPoint gets a zero depth instead.
            return cam == null ? new Vector3(screenPoint.x, screenPoint.y, 0f) : cam.ScreenToWorldPoint(screenPoint);
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 p = rect.InverseTransformPoint(ScreenToWorld(screenPoint, cam));
            localPoint = new Vector2(p.x, p.y);
            // Always true here. Unity returns false when the ray misses the rectangle's plane.
            return true;
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            Vector3 w = ScreenToWorld(screenPoint, cam);
            // The screen x and y are kept with the rectangle's z, instead of Unity's intersection
            // of the camera ray with the rectangle's plane.
            worldPoint = new Vector3(w.x, w.y, rect.position.z);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 local;
            ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local);
            return rect.rect.Contains(local);
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
