// Stand-in for Unity UI's layout (LayoutGroup, GridLayoutGroup, LayoutUtility, LayoutRebuilder): groups hold their
// settings; the stand-in does not rebuild layout.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        [SerializeField] protected Vector2 m_CellSize = new Vector2(100, 100);

        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
    }

    public static class LayoutRebuilder
    {
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }

    /// <summary>No layout elements exist in the stand-in (no LayoutElement, no Text or Image sizes), so every
    /// size is what Unity reports for a rect without any: 0.</summary>
    public static class LayoutUtility
    {
        public static float GetMinSize(RectTransform rect, int axis) { return 0f; }
        public static float GetPreferredSize(RectTransform rect, int axis) { return 0f; }
        public static float GetFlexibleSize(RectTransform rect, int axis) { return 0f; }
    }
}
