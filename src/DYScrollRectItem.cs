/*
 * Companion of each child under a DYScrollRect content, applying the effects that the scroll rect
 * delegates to it. DYScrollRect.CachedChildItem calls Init, which stores the owner and the child's
 * current world rotation. After that, every UpdateChildTransform pass calls UpdateItemPosTrans and
 * UpdateItemBrightnessTrans with the child's ScrollTransData. Those methods read the owner's type
 * and curve settings, ask GetAnimCurveByTransType for a value, and write it to an offset container
 * or to image colours.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 附加在滚动控件子节点上 ，用于支持子节点复杂的执行效果
/// </summary>
public class DYScrollRectItem : ImplMonoBehaviour
{
    #region Attribute

    public RectTransform PosOffsetContainer = null;
    public Image[] ImageBrightnessArray = null;

    private DYScrollRect _scrollRect;
    private Quaternion _originRotation = Quaternion.identity;

    #endregion

    #region Method

    public void Init(DYScrollRect scrollRect)
    {
        _scrollRect = scrollRect;
        // World rotation, restored by ResetRotation.
        _originRotation = transform.rotation;
    }

    public void UpdateItemPosTrans(DYScrollRect.ScrollTransData transData)
    {
        UpdateItemPosX(transData);
        UpdateItemPosY(transData);
    }

    public void ResetRotation()
    {
        transform.rotation = _originRotation;
    }

    private void UpdateItemPosX(DYScrollRect.ScrollTransData transData)
    {
        // PosOffsetContainer must be assigned whenever either position type is set; the offset
        // moves that container, not the item itself.
        if (_scrollRect.ChildPositionXTransType != DYScrollRect.ScrollChildTransformType.kNone)
        {
            var newVal = _scrollRect.GetAnimCurveByTransType(_scrollRect.ChildPositionXTransType, _scrollRect.PositionXItemCurve, transData);
            Vector3 pos = PosOffsetContainer.anchoredPosition;
            // The x offset is mirrored about the centre: a curve value of 20 gives +20 to the
            // right and -20 otherwise.
            pos.x = newVal * ((transData.child.position - transData.panelCenter).x > 0 ? 1 : -1);
            PosOffsetContainer.anchoredPosition = pos;
        }
    }

    private void UpdateItemPosY(DYScrollRect.ScrollTransData transData)
    {
        if (_scrollRect.ChildPositionYTransType != DYScrollRect.ScrollChildTransformType.kNone)
        {
            var newVal = _scrollRect.GetAnimCurveByTransType(_scrollRect.ChildPositionYTransType, _scrollRect.PositionYItemCurve, transData);
            Vector3 pos = PosOffsetContainer.anchoredPosition;
            // Unlike x, the y offset keeps the same sign on both sides.
            pos.y = newVal;
            PosOffsetContainer.anchoredPosition = pos;
        }
    }

    public void UpdateItemBrightnessTrans(DYScrollRect.ScrollTransData transData)
    {
        if (_scrollRect.ChildBrightnessTransType == DYScrollRect.ScrollChildTransformType.kNone || null == ImageBrightnessArray)
        {
            return;
        }
        var newVal = _scrollRect.GetAnimCurveByTransType(_scrollRect.ChildBrightnessTransType, _scrollRect.BrightnessItemCurve, transData);
        
        Color tempColor;
        for (int i = ImageBrightnessArray.Length - 1; i >= 0; i--)
        {
            tempColor = ImageBrightnessArray[i].color;
            // Replaces RGB with equal grey values and keeps each image's alpha: 0.8 gives (0.8,
            // 0.8, 0.8, a), overwriting any tint.
            tempColor = new Color(newVal, newVal, newVal, tempColor.a);
            ImageBrightnessArray[i].color = tempColor;
        }
    }
    #endregion
}
