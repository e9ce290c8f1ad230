// Stand-in for TextMesh Pro (TMPro): text components that hold their text and settings; ForceMeshUpdate builds a
// blank mesh with four vertices per visible character.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_ColorGradient : ScriptableObject { }

    public abstract class TMP_Text : MaskableGraphic
    {
        [SerializeField] protected string m_text = string.Empty;
        [SerializeField] protected float m_fontSize = 36f;
        private TMP_ColorGradient m_fontColorGradientPreset;
        private Mesh m_mesh;

        public virtual string text
        {
            get { return m_text; }
            set { m_text = value ?? string.Empty; }
        }

        public float fontSize { get { return m_fontSize; } set { m_fontSize = value; } }
        public TMP_ColorGradient colorGradientPreset { get { return m_fontColorGradientPreset; } set { m_fontColorGradientPreset = value; } }

        public virtual Mesh mesh
        {
            get
            {
                if (m_mesh == null)
                    m_mesh = new Mesh();
                return m_mesh;
            }
        }

        public virtual void ForceMeshUpdate()
        {
            int visible = 0;
            // Characters inside rich text tags such as <b> count as visible here, while TextMesh
            // Pro parses those tags by default and gives them no quads.
            foreach (char c in m_text)
                if (!char.IsWhiteSpace(c))
                    visible++;
            mesh.vertices = new Vector3[visible * 4];
        }
    }

    public class TextMeshPro : TMP_Text { }

    public class TextMeshProUGUI : TMP_Text { }
}
