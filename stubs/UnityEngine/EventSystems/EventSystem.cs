// Stand-in for Unity UI's UnityEngine.EventSystems.EventSystem (with its touch input module and ExecuteEvents):
// there is no screen, so the host and tests name the target GameObject and these static helpers send the
// pointer events Unity would send for a touch on it.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        private static PointerEventData _held;
        private const float FrameTime = 1f / 30f;

        /// <summary>A tap: PointerDown then PointerUp over the same object. Returns the object whose click handler ran.</summary>
        public static GameObject Click(GameObject go)
        {
            PointerDown(go);
            return PointerUp(go);
        }

        /// <summary>Touch goes down on go: enter, down, potential drag. Returns the object that took the press, or null.</summary>
        public static GameObject PointerDown(GameObject go)
        {
            _held = null;
            if (go == null || !go.activeInHierarchy)
                return null;
            PointerEventData data = new PointerEventData(null);
            data.position = ScreenPosition(go);
            Input.mousePosition = data.position;
            data.pressPosition = data.position;
            data.delta = Vector2.zero;
            data.eligibleForClick = true;
            MoveOver(data, go);
            GameObject pressed = ExecuteHierarchy<IPointerDownHandler>(go, data, (h, d) => h.OnPointerDown(d));
            if (pressed == null)
                pressed = GetEventHandler<IPointerClickHandler>(go);
            data.pointerPress = pressed;
            data.rawPointerPress = go;
            data.pointerDrag = GetEventHandler<IDragHandler>(go);
            if (data.pointerDrag != null)
                Execute<IInitializePotentialDragHandler>(data.pointerDrag, data, (h, d) => h.OnInitializePotentialDrag(d));
            _held = data;
            return pressed;
        }

        /// <summary>Touch is released over go (the pressed object if null): up, click or drop, end drag, exit.
        /// Returns the object whose click handler ran, or null.</summary>
        public static GameObject PointerUp(GameObject go)
        {
            PointerEventData data = _held;
            _held = null;
            if (data == null)
                return null;
            if (go == null)
                go = data.rawPointerPress;
            if (go != null && go.activeInHierarchy)
                data.position = ScreenPosition(go);
            Input.mousePosition = data.position;
            data.delta = Vector2.zero;
            Execute<IPointerUpHandler>(data.pointerPress, data, (h, d) => h.OnPointerUp(d));
            GameObject clickHandler = GetEventHandler<IPointerClickHandler>(go);
            GameObject clicked = null;
            if (data.pointerPress != null && data.pointerPress == clickHandler && data.eligibleForClick)
            {
                Execute<IPointerClickHandler>(data.pointerPress, data, (h, d) => h.OnPointerClick(d));
                clicked = data.pointerPress;
            }
            else if (data.pointerDrag != null && data.dragging)
            {
                ExecuteHierarchy<IDropHandler>(go, data, (h, d) => h.OnDrop(d));
            }
            data.eligibleForClick = false;
            data.pointerPress = null;
            data.rawPointerPress = null;
            if (data.pointerDrag != null && data.dragging)
                Execute<IEndDragHandler>(data.pointerDrag, data, (h, d) => h.OnEndDrag(d));
            data.dragging = false;
            data.pointerDrag = null;
            MoveOver(data, null);
            return clicked;
        }

        /// <summary>Press on from, move in steps onto to, one frame a step (the pointer leaves from at the first), hold
        /// there a few frames and release. Returns the object that handled the drag, or null.</summary>
        public static GameObject Drag(GameObject from, GameObject to)
        {
            if (to == null || !to.activeInHierarchy)
                return null;
            PointerDown(from);
            PointerEventData data = _held;
            if (data == null)
                return null;
            GameObject dragged = data.pointerDrag;
            Vector2 start = data.position;
            Vector2 end = ScreenPosition(to);
            const int steps = 10;
            for (int i = 1; i <= steps; i++)
            {
                Engine.Frame(FrameTime);
                Vector2 next = start + (end - start) * ((float)i / steps);
                data.delta = next - data.position;
                data.position = next;
                Input.mousePosition = next;
                MoveOver(data, i == steps ? to : null);
                if (data.pointerDrag == null)
                    continue;
                if (!data.dragging)
                {
                    Execute<IBeginDragHandler>(data.pointerDrag, data, (h, d) => h.OnBeginDrag(d));
                    data.dragging = true;
                }
                if (data.pointerPress != data.pointerDrag)
                {
                    Execute<IPointerUpHandler>(data.pointerPress, data, (h, d) => h.OnPointerUp(d));
                    data.eligibleForClick = false;
                    data.pointerPress = null;
                    data.rawPointerPress = null;
                }
                Execute<IDragHandler>(data.pointerDrag, data, (h, d) => h.OnDrag(d));
            }
            for (int i = 0; i < steps; i++)
                Engine.Frame(FrameTime);
            PointerUp(to);
            return dragged;
        }

        /// <summary>Types text into the InputField on go (or below it): sets text (onValueChanged), then ends the edit (onEndEdit).</summary>
        public static bool Type(GameObject go, string text)
        {
            if (go == null || !go.activeInHierarchy)
                return false;
            InputField field = go.GetComponentInChildren<InputField>();
            if (field == null || !field.IsActive() || !field.IsInteractable())
                return false;
            try
            {
                field.text = text;
                field.onEndEdit.Invoke(field.text);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return true;
        }

        /// <summary>Where go is on the screen: its position through its canvas camera (or the main camera).</summary>
        public static Vector2 ScreenPosition(GameObject go)
        {
            Canvas canvas = go.GetComponentInParent<Canvas>();
            Camera cam = canvas != null ? canvas.worldCamera : Camera.main;
            return RectTransformUtility.WorldToScreenPoint(cam, go.transform.position);
        }

        private static void MoveOver(PointerEventData data, GameObject go)
        {
            GameObject old = data.pointerEnter;
            if (old == go)
                return;
            Transform common = null;
            for (Transform a = old != null ? old.transform : null; a != null && common == null; a = a.parent)
                for (Transform b = go != null ? go.transform : null; b != null; b = b.parent)
                    if (a == b) { common = a; break; }
            for (Transform t = old != null ? old.transform : null; t != null && t != common; t = t.parent)
                Execute<IPointerExitHandler>(t.gameObject, data, (h, d) => h.OnPointerExit(d));
            data.pointerEnter = go;
            for (Transform t = go != null ? go.transform : null; t != null && t != common; t = t.parent)
                Execute<IPointerEnterHandler>(t.gameObject, data, (h, d) => h.OnPointerEnter(d));
        }

        private static List<T> Handlers<T>(GameObject go) where T : class, IEventSystemHandler
        {
            List<T> list = new List<T>();
            if (go == null)
                return list;
            foreach (Component c in go.GetComponents<Component>())
            {
                T h = c as T;
                if (h == null)
                    continue;
                Behaviour b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled)
                    continue;
                list.Add(h);
            }
            return list;
        }

        /// <summary>The nearest object, from go up, with an active and enabled T handler.</summary>
        public static GameObject GetEventHandler<T>(GameObject go) where T : class, IEventSystemHandler
        {
            for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
                if (Handlers<T>(t.gameObject).Count > 0)
                    return t.gameObject;
            return null;
        }

        private static bool Execute<T>(GameObject go, PointerEventData data, Action<T, PointerEventData> call) where T : class, IEventSystemHandler
        {
            List<T> handlers = Handlers<T>(go);
            foreach (T h in handlers)
            {
                try
                {
                    call(h, data);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            return handlers.Count > 0;
        }

        private static GameObject ExecuteHierarchy<T>(GameObject go, PointerEventData data, Action<T, PointerEventData> call) where T : class, IEventSystemHandler
        {
            GameObject target = GetEventHandler<T>(go);
            if (target != null)
                Execute(target, data, call);
            return target;
        }
    }
}
