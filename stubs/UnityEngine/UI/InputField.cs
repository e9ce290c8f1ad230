// Stand-in for Unity UI's UnityEngine.UI.InputField: text with onValueChanged; EventSystem.Type ends an edit (onEndEdit).
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }

        [SerializeField] protected string m_Text = string.Empty;
        /// <summary>
        /// Nothing in this stub ever invokes onEndEdit, unlike Unity's InputField, which fires it
        /// when an edit ends.
        /// </summary>
        private SubmitEvent m_OnEndEdit = new SubmitEvent();
        private OnChangeEvent m_OnValueChanged = new OnChangeEvent();

        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? string.Empty;
                if (m_Text == v)
                    return;
                m_Text = v;
                m_OnValueChanged.Invoke(m_Text);
            }
        }
    }
}
