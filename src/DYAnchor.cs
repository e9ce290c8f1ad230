/*
 * Places a RectTransform as if it were a child of AnchorRectTrans, which defaults to the parent,
 * while leaving it under its real parent. AnchorPos holds the target anchoredPosition in x and y
 * and the target sizeDelta in z and w. ReCalculateAnchor applies these by reparenting briefly. It
 * runs on enable, from the Apply context menu, and in Update whenever the dirty flag is set.
 */
using UnityEngine;

// anchor the rect trans
[ExecuteInEditMode]
public class DYAnchor : ImplMonoBehaviour {

    public RectTransform AnchorRectTrans;

    public Vector4 AnchorPos;

    bool _isDirty = false;

    RectTransform _rectTranc;
    RectTransform RectTrans
    {
        get
        {
            if (null == _rectTranc)
            {
                if (transform is RectTransform)
                {
                    _rectTranc = transform as RectTransform;
                }
                else
                {
                    DYLogger.LogErrorFormat(gameObject, "this is not a rect transform?!");
                }
            }
            return _rectTranc;
        }
    }

    protected override void Reset()
    {
        base.Reset();
        // Captures the current position and size into AnchorPos, so a newly added component starts
        // without moving the object.
        AnchorPos = new Vector4(RectTrans.anchoredPosition.x, RectTrans.anchoredPosition.y, RectTrans.sizeDelta.x, RectTrans.sizeDelta.y);
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        if (null == AnchorRectTrans)
        {
            AnchorRectTrans = transform.parent as RectTransform;
        }

        ReCalculateAnchor();
    }

    private void Update()
    {
        if (_isDirty)
        {
            ReCalculateAnchor();
            _isDirty = false;
        }
    }

    void SetDirty()
    {
        _isDirty = true;
    }

    [ContextMenu("Apply")]
    void Apply()
    {
        ReCalculateAnchor();
    }

    bool _calculating = false;

    void ReCalculateAnchor()
    {
        // Blocks reentry while the temporary reparenting is in progress.
        if (_calculating)
        {
            return;
        }
        _calculating = true;

        Transform curParent = RectTrans.parent;
        // Nothing is applied when the anchor is already the real parent.
        if (AnchorRectTrans != curParent)
        {
            Vector2 destPos = new Vector2(AnchorPos.x, AnchorPos.y);
            Vector2 destSize = new Vector2(AnchorPos.z, AnchorPos.w);
            // Passing worldPositionStays true lets the anchored values be written in the anchor's
            // space. The second SetParent then keeps the resulting world placement under the
            // original parent.
            RectTrans.SetParent(AnchorRectTrans,true);
            RectTrans.anchoredPosition = destPos;
            RectTrans.sizeDelta = destSize;
            RectTrans.SetParent(curParent, true);
        }

        _calculating = false;
    }
}
