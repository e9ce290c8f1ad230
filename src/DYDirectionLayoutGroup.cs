/*
 * Lays out child RectTransforms in one row, or in one column when IsVertical is set, and can
 * recompute the spacing from the container size. The CalculateLayoutInput methods gather min,
 * preferred and flexible totals per axis, and the SetLayout methods place the children through
 * SetChildAlongAxis using the tween, auto-move and ignore-scale flags. Each of the four methods
 * first runs CalculateAutoAdjustSpace, so the spacing is current for that pass. DefaultSpacing
 * keeps the authored spacing that the auto adjustment starts from.
 */
using UnityEngine;
using UnityEngine.UI;

// performance sensitive
public class DYDirectionLayoutGroup : DYLayoutGroup 
{
    /// <summary>
    /// When auto adjustment is on, kNone resets the spacing to DefaultSpacing.
    /// </summary>
    public enum AutoAdjustSpaceType
    {
        kNone = 0,
        kAverage,//平均布局
        kStack,// 根据当前space值布局
    }

    [SerializeField]
    protected float m_Spacing;
    public float spacing
    {
        get { return m_Spacing; }
        // Outside play mode, the new value also becomes DefaultSpacing. In play mode, auto
        // adjustment can write here without changing that base value.
        set { SetProperty(ref m_Spacing, value); 
            if (!Application.isPlaying)
            {
                DefaultSpacing = spacing;
            }
        }
    }
    public bool IsVertical = false;
    public bool IsMoveTween = false;
    public bool IsAutoMove = false;
    public bool IsAutoAdjustSpace = false;

    protected float DefaultSpacing = 0;

    [SerializeField]
    protected bool m_ChildForceExpandWidth = true;
    public bool childForceExpandWidth { get { return m_ChildForceExpandWidth; } set { SetProperty(ref m_ChildForceExpandWidth, value); } }

    [SerializeField]
    protected bool m_ChildForceExpandHeight = true;
    public bool childForceExpandHeight { get { return m_ChildForceExpandHeight; } set { SetProperty(ref m_ChildForceExpandHeight, value); } }

    public bool IsIgnoreScale = true;
    public float ItemLength = 100;
    public AutoAdjustSpaceType LayoutAutoAdjustSpaceType = AutoAdjustSpaceType.kAverage;

    protected override void Awake()
    {
        base.Awake();
        // Records the serialized spacing as the base value before any auto adjustment overwrites
        // it.
        DefaultSpacing = spacing;
    }
    protected void CalcAlongAxis(int axis, bool isVertical)
    {
        float combinedPadding = (axis == 0 ? padding.horizontal : padding.vertical);
        float totalMin = combinedPadding;
        float totalPreferred = combinedPadding;
        float totalFlexible = 0;

        // This is true on the cross axis. A horizontal group measuring axis 1 gives false ^ true =
        // true, and a vertical group measuring axis 0 gives true ^ false = true.
        bool alongOtherAxis = (isVertical ^ (axis == 1));
        for (int i = 0; i < rectChildren.Count; i++)
        {
            RectTransform child = rectChildren[i];
            float min = LayoutUtility.GetMinSize(child, axis);
            float preferred = LayoutUtility.GetPreferredSize(child, axis);
            float flexible = LayoutUtility.GetFlexibleSize(child, axis);

            // Forced expansion gives every child a flexible weight of at least 1 on this axis.
            if ((axis == 0 ? childForceExpandWidth : childForceExpandHeight))
                flexible = Mathf.Max(flexible, 1);

            if (alongOtherAxis)
            {
                // On the cross axis, the group needs only its largest child plus padding, and the
                // flexible weight takes the maximum.
                totalMin = Mathf.Max(min + combinedPadding, totalMin);
                totalPreferred = Mathf.Max(preferred + combinedPadding, totalPreferred);
                totalFlexible = Mathf.Max(flexible, totalFlexible);
            }
            else
            {
                // Along the main axis, sizes add up with one spacing after each child, and the
                // trailing spacing is removed below. For example, three children of 50 with
                // spacing 10 and no padding give 170.
                totalMin += min + spacing;
                totalPreferred += preferred + spacing;

                // Increment flexible size with element's flexible size.
                totalFlexible += flexible;
            }
        }

        if (!alongOtherAxis && rectChildren.Count > 0)
        {
            totalMin -= spacing;
            totalPreferred -= spacing;
        }
        // Preferred is kept at least equal to min before the totals are handed to
        // SetLayoutInputForAxis.
        totalPreferred = Mathf.Max(totalMin, totalPreferred);
        SetLayoutInputForAxis(totalMin, totalPreferred, totalFlexible, axis);
    }

    protected void SetChildrenAlongAxis(int axis, bool isVertical)
    {
        float size = rectTransform.rect.size[axis];

        bool alongOtherAxis = (isVertical ^ (axis == 1));
        if (alongOtherAxis)
        {
            float innerSize = size - (axis == 0 ? padding.horizontal : padding.vertical);
            for (int i = 0; i < rectChildren.Count; i++)
            {
                RectTransform child = rectChildren[i];
                
                float min = LayoutUtility.GetMinSize(child, axis);
                float preferred = LayoutUtility.GetPreferredSize(child, axis);
                float flexible = LayoutUtility.GetFlexibleSize(child, axis);

                if ((axis == 0 ? childForceExpandWidth : childForceExpandHeight))
                    flexible = Mathf.Max(flexible, 1);

                // Each child gets the inner size, clamped between its minimum and either the full
                // size (when flexible) or its preferred size. GetStartOffset then positions the
                // child for that size.
                float requiredSpace = Mathf.Clamp(innerSize, min, flexible > 0 ? size : preferred);
                float startOffset = GetStartOffset(axis, requiredSpace);
                SetChildAlongAxis(child, axis, startOffset, requiredSpace,IsMoveTween,IsAutoMove, IsIgnoreScale);
            }
        }
        else
        {
            float pos = (axis == 0 ? padding.left : padding.top);
            // With no flexible weight and content smaller than the rect, the start moves from the
            // leading padding to GetStartOffset for the preferred content size.
            if (GetTotalFlexibleSize(axis) == 0 && GetTotalPreferredSize(axis) < size)
            {
                pos = GetStartOffset(axis, GetTotalPreferredSize(axis) -
                        (axis == 0 ? padding.horizontal : padding.vertical));
            }

            float minMaxLerp = 0;
            // minMaxLerp measures how far the size reaches from the total min toward the total
            // preferred. With min 100, preferred 200 and size 150, it is 0.5, so each child takes
            // the midpoint of its own min and preferred. Equal totals skip the division and leave
            // the value at 0.
            if (GetTotalMinSize(axis) != GetTotalPreferredSize(axis))
            {
                minMaxLerp = Mathf.Clamp01((size - GetTotalMinSize(axis)) / (GetTotalPreferredSize(axis) - GetTotalMinSize(axis)));
            }
            
            float extraSpace = 0.0f;
            // Only space beyond the preferred total is shared out, in proportion to flexible
            // weight. For example, size 300, preferred 200 and total flexible 2 give 50 per unit
            // of weight.
            if (size > GetTotalPreferredSize(axis) && GetTotalFlexibleSize(axis) > 0)
            {
                extraSpace = (size - GetTotalPreferredSize(axis)) / GetTotalFlexibleSize(axis); 
            }

            for (int i = 0; i < rectChildren.Count; i++)
            {
                RectTransform child = rectChildren[i];

                float min = LayoutUtility.GetMinSize(child, axis);
                float preferred = LayoutUtility.GetPreferredSize(child, axis);
                float flexible = LayoutUtility.GetFlexibleSize(child, axis);
                if ((axis == 0 ? childForceExpandWidth : childForceExpandHeight))
                    flexible = Mathf.Max(flexible, 1);

                float childSize = Mathf.Lerp(min, preferred, minMaxLerp);
                childSize += flexible * extraSpace;
                SetChildAlongAxis(child, axis, pos, childSize,IsMoveTween,IsAutoMove, IsIgnoreScale);
                // A negative spacing from kStack makes consecutive children overlap.
                pos += childSize + spacing;
            }
        }
    }

    // public for external, performance sensitive
    public override void CalculateLayoutInputHorizontal()
    {
        CalculateAutoAdjustSpace(IsVertical);
        base.CalculateLayoutInputHorizontal();
        CalcAlongAxis(0, IsVertical);
    }

    // public for external, performance sensitive
    public override void CalculateLayoutInputVertical()
    {
        CalculateAutoAdjustSpace(IsVertical);
        CalcAlongAxis(1, IsVertical);
    }

    // public for external, performance sensitive
    public override void SetLayoutHorizontal()
    {
        CalculateAutoAdjustSpace(IsVertical);
        SetChildrenAlongAxis(0, IsVertical);
    }

    // public for external, performance sensitive
    public override void SetLayoutVertical()
    {
        CalculateAutoAdjustSpace(IsVertical);
        SetChildrenAlongAxis(1, IsVertical);
    }

    protected virtual void CalculateAutoAdjustSpace(bool isVertical)
    {
        // When enabled, any exception during the calculation is swallowed, and the previous
        // spacing stays in place.
        if (!IsAutoAdjustSpace)
        {
            return;
        }
        try
        {
            float contentLength = isVertical ? rectTransform.rect.height : rectTransform.rect.width;
            float itemLength = ItemLength;
            spacing = GetAutoAdjustSpace(contentLength, itemLength, isVertical, LayoutAutoAdjustSpaceType);
        }
        catch
        { }
    }

    protected virtual float GetAutoAdjustSpace(float contentLength, float itemLength, bool isVertical, AutoAdjustSpaceType adjustSpaceType)
    {
        float space = DefaultSpacing;

        float sumLength = 0;
        int activeChildCount = 0;
        // Counts children whose own active flag is set, regardless of whether they hold a
        // RectTransform.
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            if (transform.GetChild(i).gameObject.activeSelf)
            {
                activeChildCount++;
            }
        }

        if (adjustSpaceType == AutoAdjustSpaceType.kAverage)
        {
            // 这种情况会存在子元素动态变化，计算的space会变化
            if (itemLength == 0)
            {
                // calc the itmelength
                RectTransform child = null;
                for (int i = transform.childCount - 1; i >= 0; i--)
                {
                    child = transform.GetChild(i) as RectTransform;
                    if (!child.gameObject.activeSelf)
                    {
                        continue;
                    }

                    sumLength += isVertical ? child.rect.height : child.rect.width;
                }
            }
            else
            {
                sumLength = itemLength * activeChildCount;
            }

            // Leftover length is divided by the active count plus one. For example, content 500
            // with three items of 100 gives 200 / 4 = 50. With no active children, the whole
            // content length becomes the spacing.
            space = (contentLength - sumLength) / (activeChildCount + 1);
        }
        else if (adjustSpaceType == AutoAdjustSpaceType.kStack)
        {
            space = DefaultSpacing;

            // Stack keeps DefaultSpacing until the fixed-length items overflow the content. The
            // gap then turns negative so the items fit: five items of 100 in 400 give (400 - 500)
            // / 4 = -25. An ItemLength of 0 or a single item keeps DefaultSpacing.
            if (itemLength > 0)
            {
                sumLength = itemLength * activeChildCount;
                if (sumLength > contentLength && activeChildCount > 1)
                {
                    // 大于父length值，需要调整space
                    space =  (contentLength - sumLength)/(activeChildCount - 1);
                }
            }
        }

        return space;
    }
}
