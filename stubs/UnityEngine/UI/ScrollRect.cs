// Stand-in for Unity UI's UnityEngine.UI.ScrollRect: dragging moves content (as Unrestricted), velocity decays with
// inertia in LateUpdate, normalized positions map to content.anchoredPosition over the hidden length (view = this rect).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }

        public RectTransform content;
        [SerializeField] private bool m_Horizontal = true;
        [SerializeField] private bool m_Vertical = true;
        [SerializeField] private MovementType m_MovementType = MovementType.Elastic;
        [SerializeField] private bool m_Inertia = true;
        [SerializeField] private float m_DecelerationRate = 0.135f;
        private Vector2 m_Velocity;
        private bool m_Dragging;
        private Vector2 m_ContentStartPosition;
        private Vector2 m_DragDelta;

        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public MovementType movementType { get { return m_MovementType; } set { m_MovementType = value; } }
        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }

        /// <summary>
        /// The view here is always this object's own rect, unlike Unity, which uses the viewport
        /// when one is set.
        /// </summary>
        private RectTransform viewRect { get { return transform as RectTransform; } }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { horizontalNormalizedPosition = value.x; verticalNormalizedPosition = value.y; }
        }

        public float horizontalNormalizedPosition
        {
            get
            {
                float hidden = HiddenLength(0);
                return hidden <= 0 || content == null ? 0f : -content.anchoredPosition.x / hidden;
            }
            set
            {
                if (content == null)
                    return;
                Vector2 pos = content.anchoredPosition;
                pos.x = -value * Mathf.Max(HiddenLength(0), 0f);
                SetContentAnchoredPosition(pos);
            }
        }

        public float verticalNormalizedPosition
        {
            get
            {
                float hidden = HiddenLength(1);
                return hidden <= 0 || content == null ? 0f : 1f - content.anchoredPosition.y / hidden;
            }
            set
            {
                if (content == null)
                    return;
                Vector2 pos = content.anchoredPosition;
                pos.y = (1f - value) * Mathf.Max(HiddenLength(1), 0f);
                SetContentAnchoredPosition(pos);
            }
        }

        private float HiddenLength(int axis)
        {
            if (content == null || viewRect == null)
                return 0f;
            return axis == 0 ? content.rect.width - viewRect.rect.width : content.rect.height - viewRect.rect.height;
        }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
            m_Velocity = Vector2.zero;
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            // This stub starts a drag for any pointer button, unlike Unity's ScrollRect, which
            // accepts only the left button.
            if (!IsActive() || content == null)
                return;
            m_ContentStartPosition = content.anchoredPosition;
            m_DragDelta = Vector2.zero;
            m_Dragging = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || !IsActive() || content == null)
                return;
            m_DragDelta += eventData.delta;
            // A drag moves the content freely whatever movementType is set, and it never sets
            // velocity, so letting go starts no inertia. Unity's ScrollRect clamps or stretches
            // the content at the edges and measures a velocity while dragging.
            Vector2 pos = m_ContentStartPosition + m_DragDelta;
            if (!m_Horizontal)
                pos.x = content.anchoredPosition.x;
            if (!m_Vertical)
                pos.y = content.anchoredPosition.y;
            SetContentAnchoredPosition(pos);
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            m_Dragging = false;
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (content.anchoredPosition != position)
                content.anchoredPosition = position;
        }

        protected virtual void LateUpdate()
        {
            if (content == null)
                return;
            // This stub uses scaled Time.deltaTime, whereas Unity's ScrollRect uses unscaled delta
            // time.
            float deltaTime = Time.deltaTime;
            if (!m_Dragging && m_Velocity != Vector2.zero && deltaTime > 0f)
            {
                Vector2 pos = content.anchoredPosition;
                if (m_Inertia && m_MovementType != MovementType.Clamped)
                {
                    m_Velocity *= Mathf.Pow(m_DecelerationRate, deltaTime);
                    if (Mathf.Abs(m_Velocity.x) < 1f) m_Velocity.x = 0f;
                    if (Mathf.Abs(m_Velocity.y) < 1f) m_Velocity.y = 0f;
                    if (!m_Horizontal) m_Velocity.x = 0f;
                    if (!m_Vertical) m_Velocity.y = 0f;
                    pos += m_Velocity * deltaTime;
                    SetContentAnchoredPosition(pos);
                }
                else
                {
                    m_Velocity = Vector2.zero;
                }
            }
        }
    }
}
