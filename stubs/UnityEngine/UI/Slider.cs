// Stand-in for Unity UI's UnityEngine.UI.Slider: value clamped to minValue..maxValue, onValueChanged on change,
// fillRect's anchorMax.x follows the normalized value.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }

        private RectTransform m_FillRect;
        [SerializeField] private float m_MinValue = 0f;
        [SerializeField] private float m_MaxValue = 1f;
        [SerializeField] protected float m_Value;
        private SliderEvent m_OnValueChanged = new SliderEvent();

        public RectTransform fillRect { get { return m_FillRect; } set { m_FillRect = value; UpdateVisuals(); } }
        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value); UpdateVisuals(); } }
        public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public virtual float value
        {
            get { return m_Value; }
            set { Set(value); }
        }

        private float normalizedValue
        {
            get { return m_MinValue == m_MaxValue ? 0f : Mathf.Clamp01((m_Value - m_MinValue) / (m_MaxValue - m_MinValue)); }
        }

        protected virtual void Set(float input, bool sendCallback = true)
        {
            float newValue = Mathf.Clamp(input, Mathf.Min(m_MinValue, m_MaxValue), Mathf.Max(m_MinValue, m_MaxValue));
            if (m_Value == newValue)
                return;
            m_Value = newValue;
            UpdateVisuals();
            if (sendCallback)
                m_OnValueChanged.Invoke(newValue);
        }

        private void UpdateVisuals()
        {
            if (m_FillRect == null)
                return;
            Vector2 anchorMax = m_FillRect.anchorMax;
            // In this stub only anchorMax.x follows the value, as for a left-to-right fill.
            // Unity's Slider also follows the slider's direction and moves the handle.
            anchorMax.x = normalizedValue;
            m_FillRect.anchorMax = anchorMax;
        }
    }
}
