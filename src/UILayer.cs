using UnityEngine;

/// <summary>
/// Draws a widget (its own Canvas and the renderers below it, particles included) OrderOffset
/// above the canvas it sits in. The order is applied on enable and after MarkUILayerDirty, and
/// put back when the component is disabled.
/// </summary>
public class UILayer : MonoBehaviour
{
    public int OrderOffset = 1;

    private bool _dirty = true;

    /// <summary>
    /// Re-applies every UILayer on go and below it, e.g. after effects were added there.
    /// </summary>
    public static void MarkUILayerDirty(GameObject go)
    {
        if (null == go)
        {
            return;
        }
        UILayer[] layers = go.GetComponentsInChildren<UILayer>(true);
        for (int i = 0; i < layers.Length; i++)
        {
            layers[i]._dirty = true;
        }
    }

    private void OnEnable()
    {
        _dirty = true;
    }

    private void OnDisable()
    {
        ApplyOrder(false);
    }

    private void LateUpdate()
    {
        if (_dirty)
        {
            _dirty = false;
            ApplyOrder(true);
        }
    }

    private void ApplyOrder(bool raised)
    {
        int baseOrder = 0;
        Canvas parentCanvas = null != transform.parent ? transform.parent.GetComponentInParent<Canvas>() : null;
        if (null != parentCanvas)
        {
            baseOrder = parentCanvas.sortingOrder;
        }
        int order = raised ? baseOrder + OrderOffset : baseOrder;

        Canvas[] canvases = GetComponents<Canvas>();
        for (int i = 0; i < canvases.Length; i++)
        {
            canvases[i].overrideSorting = raised;
            canvases[i].sortingOrder = order;
        }
        Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            renderers[i].sortingOrder = order;
        }
    }
}
