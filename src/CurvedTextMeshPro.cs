/*
 * Bends a TextMeshPro label along an animation curve by shifting its mesh vertices up or down. It
 * also runs in edit mode, and it reapplies the curve on each enable or when called from the
 * context menu.
 */
using UnityEngine;
using TMPro;

[ExecuteInEditMode]
[RequireComponent(typeof(TextMeshPro))]
public class CurvedTextMeshPro : ImplMonoBehaviour 
{
    public TextMeshPro TextMeshWidget;
    public AnimationCurve curveForText = AnimationCurve.Linear(0, -0.1f, 1, 0.1f);
    public float curveMultiplier = 1;

    private void CachedTextMesh()
    {
        if (null == TextMeshWidget)
        {
            TextMeshWidget = GetComponent<TextMeshPro>();
        }

        if (null == TextMeshWidget)
        {
            return;
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        UpdateCurved();
    }

    [ContextMenu("UpdateCurved")]
    public void UpdateCurved()
    {
        CachedTextMesh();

        TextMeshWidget.ForceMeshUpdate();

        Vector3[] vertices= TextMeshWidget.mesh.vertices;

        for (int i = 0, size = vertices.Length; i < size; i++)
        {
            // The curve is sampled by vertex index divided by the vertex count, so the sample runs
            // from 0 up to just under 1. With 8 vertices, vertex 4 samples the curve at 0.5, and
            // its y moves by that value times curveMultiplier.
            vertices[i].y += curveForText.Evaluate(i / (size * 1f)) * curveMultiplier;
        }

        TextMeshWidget.mesh.vertices = vertices;
    }

    void LateUpdate()
    {
    }
}
