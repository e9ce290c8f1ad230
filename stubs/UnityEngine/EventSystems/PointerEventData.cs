// Stand-in for Unity UI's UnityEngine.EventSystems.BaseEventData / PointerEventData: the data one pointer gesture carries.
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        private bool _used;

        /// <summary>
        /// The event system passed in is ignored here, unlike Unity, which keeps it on the event
        /// data.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }

        public bool used { get { return _used; } }
        public void Use() { _used = true; }
        public void Reset() { _used = false; }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public GameObject pointerEnter { get; set; }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public bool eligibleForClick { get; set; }
        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public bool dragging { get; set; }
        public InputButton button { get; set; }
    }
}
