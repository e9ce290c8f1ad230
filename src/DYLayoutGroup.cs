/*
 * Base of a layout group that lays out its active RectTransform children itself in every
 * LateUpdate. The child list is rebuilt first; subclasses then compute sizes and place the
 * children, horizontal axis before vertical, through SetChildAlongAxis; tweened moves are advanced
 * last. A child placed with moveTween only gets a target position recorded. While the last call's
 * autoMove is on and some child sits off its target, all targeted children slide linearly from
 * where they were to their targets over SpringController.Duration.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Layout group in the manner of UnityEngine.UI.LayoutGroup (children aligned to the upper left),
/// laying its children out itself every frame. A child placed with moveTween does not jump: while
/// autoMove is off it stays where it is, and once on it slides to its slot over the spring
/// controller's Duration (RepositionNow is true meanwhile; the controller's OnDOTweenComplete
/// fires at the end).
/// </summary>
public abstract class DYLayoutGroup : MonoBehaviour
{
    [SerializeField]
    protected RectOffset m_Padding = new RectOffset();
    public RectOffset padding
    {
        get { return m_Padding; }
        set { SetProperty(ref m_Padding, value); }
    }

    /// <summary>
    /// Active children in sibling order, refilled by CalculateLayoutInputHorizontal every frame.
    /// </summary>
    private readonly List<RectTransform> m_RectChildren = new List<RectTransform>();
    /// <summary>
    /// Totals per axis, index 0 horizontal and 1 vertical, written through SetLayoutInputForAxis.
    /// </summary>
    private readonly float[] m_TotalMinSize = new float[2];
    private readonly float[] m_TotalPreferredSize = new float[2];
    private readonly float[] m_TotalFlexibleSize = new float[2];

    /// <summary>
    /// Target anchoredPosition of each tweened child; both axes are merged into one entry.
    /// </summary>
    private readonly Dictionary<RectTransform, Vector2> _springTargets = new Dictionary<RectTransform, Vector2>();
    /// <summary>
    /// Where each child stood when the current slide began.
    /// </summary>
    private readonly Dictionary<RectTransform, Vector2> _springStarts = new Dictionary<RectTransform, Vector2>();
    private bool _springing;
    private bool _autoMove;
    private float _springTime;
    private DOTweenUtil _springController;

    protected RectTransform rectTransform
    {
        get { return transform as RectTransform; }
    }

    protected List<RectTransform> rectChildren
    {
        get { return m_RectChildren; }
    }

    /// <summary>
    /// True while children slide to their slots.
    /// </summary>
    public bool RepositionNow
    {
        get { return _springing; }
    }

    /// <summary>
    /// Times the slide of tweened children.
    /// </summary>
    public DOTweenUtil SpringController
    {
        get
        {
            // Created on first use on this GameObject with AutoPlayOnEnable off; UpdateSpring
            // resets and plays it when a slide starts.
            if (null == _springController)
            {
                _springController = gameObject.AddComponent<DOTweenUtil>();
                _springController.AutoPlayOnEnable = false;
            }
            return _springController;
        }
    }

    protected virtual void Awake()
    {
    }

    public virtual void CalculateLayoutInputHorizontal()
    {
        m_RectChildren.Clear();
        for (int i = 0; i < transform.childCount; i++)
        {
            RectTransform rect = transform.GetChild(i) as RectTransform;
            // Children that are not RectTransforms, or are inactive in the hierarchy, are not laid
            // out.
            if (null != rect && rect.gameObject.activeInHierarchy)
            {
                m_RectChildren.Add(rect);
            }
        }
    }

    public abstract void CalculateLayoutInputVertical();
    public abstract void SetLayoutHorizontal();
    public abstract void SetLayoutVertical();

    protected float GetTotalMinSize(int axis)
    {
        return m_TotalMinSize[axis];
    }

    protected float GetTotalPreferredSize(int axis)
    {
        return m_TotalPreferredSize[axis];
    }

    protected float GetTotalFlexibleSize(int axis)
    {
        return m_TotalFlexibleSize[axis];
    }

    protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
    {
        m_TotalMinSize[axis] = totalMin;
        m_TotalPreferredSize[axis] = totalPreferred;
        m_TotalFlexibleSize[axis] = totalFlexible;
    }

    protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
    {
        // Content always starts at the left or top padding; the required space does not change it.
        return axis == 0 ? m_Padding.left : m_Padding.top;
    }

    /// <summary>
    /// Anchors the child to the upper left on the axis, sizes it and places it at pos (scaled by
    /// the child's own scale unless ignoreScale).
    /// </summary>
    protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size, bool moveTween, bool autoMove, bool ignoreScale)
    {
        if (null == rect)
        {
            return;
        }

        float scale = ignoreScale ? 1f : (axis == 0 ? rect.localScale.x : rect.localScale.y);
        Vector2 anchorMin = rect.anchorMin;
        Vector2 anchorMax = rect.anchorMax;
        Vector2 sizeDelta = rect.sizeDelta;
        float slot;
        if (axis == 0)
        {
            anchorMin.x = anchorMax.x = 0f;
            sizeDelta.x = size;
            // Anchors collapse to the left, so sizeDelta equals size and the position is the
            // pivot's. Example: pos 10, size 100, pivot 0.5, scale 1 gives 60.
            slot = pos + size * rect.pivot.x * scale;
        }
        else
        {
            anchorMin.y = anchorMax.y = 1f;
            sizeDelta.y = size;
            // Anchored to the top, so y grows negative downward. Example: pos 10, size 40, pivot
            // 0.5, scale 1 gives -30.
            slot = -pos - size * (1f - rect.pivot.y) * scale;
        }
        rect.anchorMin = anchorMin;
        rect.anchorMax = anchorMax;
        rect.sizeDelta = sizeDelta;

        Vector2 current = rect.anchoredPosition;
        if (!moveTween)
        {
            // The child is placed at once, and any pending slide target for it is dropped.
            _springTargets.Remove(rect);
            rect.anchoredPosition = axis == 0 ? new Vector2(slot, current.y) : new Vector2(current.x, slot);
            return;
        }

        Vector2 target;
        if (!_springTargets.TryGetValue(rect, out target))
        {
            // The first tweened axis starts from the current position, so the other axis keeps its
            // value until its own call sets it.
            target = current;
        }
        target = axis == 0 ? new Vector2(slot, target.y) : new Vector2(target.x, slot);
        _springTargets[rect] = target;
        // One flag serves the whole group: the latest tweened call decides whether a slide may
        // start.
        _autoMove = autoMove;
    }

    protected void SetProperty<T>(ref T currentValue, T newValue)
    {
        // Assigns only when the value differs; nothing is marked dirty, because the layout runs
        // again every frame anyway.
        if ((currentValue == null && newValue == null) || (currentValue != null && currentValue.Equals(newValue)))
        {
            return;
        }
        currentValue = newValue;
    }

    private void LateUpdate()
    {
        if (null == rectTransform)
        {
            return;
        }
        // Horizontal sizes are settled before vertical input is computed, and slides run last so
        // they see this frame's targets.
        CalculateLayoutInputHorizontal();
        SetLayoutHorizontal();
        CalculateLayoutInputVertical();
        SetLayoutVertical();
        UpdateSpring();
    }

    private void UpdateSpring()
    {
        // Children no longer laid out here are dropped.
        var removed = new List<RectTransform>();
        // Entries for destroyed children, or children no longer laid out, are pruned; they are
        // collected first because the dictionary cannot change while it is being enumerated.
        foreach (var kvp in _springTargets)
        {
            if (null == kvp.Key || !m_RectChildren.Contains(kvp.Key))
            {
                removed.Add(kvp.Key);
            }
        }
        for (int i = 0; i < removed.Count; i++)
        {
            _springTargets.Remove(removed[i]);
        }

        if (!_springing)
        {
            // A slide starts only when autoMove is on and some child is off its target; start
            // positions are then captured for every target.
            if (!_autoMove || !HasChildOffSlot())
            {
                return;
            }
            _springing = true;
            _springTime = 0f;
            _springStarts.Clear();
            foreach (var kvp in _springTargets)
            {
                _springStarts[kvp.Key] = kvp.Key.anchoredPosition;
            }
            SpringController.ResetTween();
            SpringController.Play();
        }

        _springTime += Time.deltaTime;
        float duration = SpringController.Duration;
        // Progress is linear in time. Example: Duration 0.3 and frames of 0.1 s give t = 0.33,
        // 0.67, 1, so the slide ends on the third frame; a zero Duration snaps at once.
        float t = duration > 0f ? Mathf.Clamp01(_springTime / duration) : 1f;
        foreach (var kvp in _springTargets)
        {
            Vector2 start;
            if (!_springStarts.TryGetValue(kvp.Key, out start))
            {
                start = kvp.Key.anchoredPosition;
                _springStarts[kvp.Key] = start;
            }
            kvp.Key.anchoredPosition = Vector2.Lerp(start, kvp.Value, t);
        }
        if (t >= 1f)
        {
            // If targets moved during the slide, the next frame finds children off their slots and
            // starts a new slide.
            _springing = false;
        }
    }

    private bool HasChildOffSlot()
    {
        foreach (var kvp in _springTargets)
        {
            if (kvp.Key.anchoredPosition != kvp.Value)
            {
                return true;
            }
        }
        return false;
    }
}
