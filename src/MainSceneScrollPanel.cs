/*
 * Lets the player swipe between main-menu panels laid out side by side in one horizontal
 * DYScrollRect. The scroll's own dragging and centering are turned off. Global drag events are
 * filtered here and forwarded by hand with DoBeginDrag, DoDrag and DoEndDrag. At drag begin, the
 * pressed object decides whether the gesture may switch panels, and a nested ScrollRect under the
 * finger is disabled for mostly horizontal swipes. At drag end its state is restored and SwitchTap
 * asks the controller to select the neighbouring or the current panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 主界面左右滑动切换面板
/// </summary>
public class MainSceneScrollPanel : BaseUI
{
    #region UI
    public DYScrollRect ControllScroll;

    #endregion

    /// <summary>
    /// Minimum horizontal pointer travel between drag begin and end before a swipe moves to the
    /// neighbouring panel.
    /// </summary>
    public float SwitchThreshold = 50f;
    public Vector2 DragAngleBaseAxis = new Vector2(1, 0);
    /// <summary>
    /// Angle limit in degrees from DragAngleBaseAxis within which a drag that starts on a nested
    /// scroll counts as a panel swipe; DualAngle also accepts the opposite direction within half
    /// this limit.
    /// </summary>
    public float DragAngleRatio = 45f;
    public bool DualAngle = true;
    /// <summary>
    /// Entries are matched by component type against the pressed object's parents: a match in the
    /// disable list blocks switching, and otherwise a match in the enable list is required.
    /// </summary>
    public List<BaseUI> DisableDragUITypes = new List<BaseUI>();
    public List<BaseUI> EnableDragUITypes = new List<BaseUI>();

    public MainSceneController Controller
    {
        get;
        private set;
    }

    public float[] PanelNormalizedPosArray
    {
        get
        {
            return _panelNormalizedPosArray;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        if (null == ControllScroll)
        {
            ControllScroll = GetComponent<DYScrollRect>();
        }
        ControllScroll.CenterOnChildWidget.enabled = false;
        ControllScroll.EnableDrag = false;
        InitPanelNormalizedPos();
    }

    /// <summary>
    /// Stores each child's x position as a fraction of the content width, using the bottom-left and
    /// top-right world corners: content spanning x 0 to 3000 with a child at 1500 gives 0.5.
    /// Lookups index this array by child order, so it has to be rebuilt if the children change.
    /// </summary>
    public void InitPanelNormalizedPos()
    {
        Transform content = ControllScroll.content;
        if (null == content)
        {
            DYLogger.LogError("MainSceneScrollPanel InitPanelNormalizedPos fail, get content null");
            return;
        }
        float normalizedPos;
        Transform childTrans;
        Vector3[] cornerArray = new Vector3[4];
        (content as RectTransform).GetWorldCorners(cornerArray);
        _panelNormalizedPosArray = new float[content.childCount];
        for (int i = 0, count = content.childCount; i < count; ++i)
        {
            childTrans = content.GetChild(i);
            normalizedPos = Mathf.Abs(childTrans.position.x - cornerArray[0].x) / Mathf.Abs(cornerArray[2].x - cornerArray[0].x);
            _panelNormalizedPosArray[i] = normalizedPos;
        }
    }

    public void Init(MainSceneController controller)
    {
        Controller = controller;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        GlobalDragEventTrigger.Get(gameObject).OnGlobalBeginDrag += OnGlobalBeginDrag;
        GlobalDragEventTrigger.Get(gameObject).OnGlobalEndDrag += OnGlobalEndDrag;
        GlobalDragEventTrigger.Get(gameObject).OnGlobalDrag += OnGlobalDrag;
    }

    public void SetScrollEnable(bool enable)
    {
        _enableSwitchPanel = enable;
    }

    /// <summary>
    /// Returns the stored fraction for a direct child of the content, or false with pos 0 when the
    /// transform is not one of its children.
    /// </summary>
    public bool TryGetChildPanelNormalizedPos(Transform panelTrans, out float pos)
    {
        pos = 0f;
        Transform content = ControllScroll.content;
        if (null == content)
        {
            return false;
        }
        for (int i = 0, count = content.childCount; i < count; ++i)
        {
            if (content.GetChild(i) == panelTrans)
            {
                pos = _panelNormalizedPosArray[i];
                return true;
            }
        }
        return false;
    }

    public float GetNormalizedPos()
    {
        return ControllScroll.horizontalNormalizedPosition;
    }

    /// <summary>
    /// index must be below the content's child count.
    /// </summary>
    public Transform GetChildPanelTrans(int index)
    {
        Transform content = ControllScroll.content;
        if (null == content)
        {
            return null;
        }
        return content.GetChild(index);
    }

    /// <summary>
    /// A positive deltaX (dragging right) targets the previous sibling and a negative one the next.
    /// Under the threshold, or past either end, the current panel is reselected so it snaps back;
    /// e.g. deltaX 80 from index 2 selects index 1.
    /// </summary>
    private void SwitchTap(float deltaX)
    {
        Transform content = ControllScroll.content;
        
        GameObject targetGO = Controller.NeedCenteringGO;
        bool nextTab = deltaX > 0;
        int tabIndex = Controller.NeedCenteringGO.transform.GetSiblingIndex() + (nextTab ? -1 : 1);

        if (Mathf.Abs(deltaX) > SwitchThreshold && tabIndex >= 0 && tabIndex < content.childCount)
        {
            targetGO = content.GetChild(tabIndex).gameObject;
        }
        
        Controller.SetSelectPanel(targetGO);
    }

    #region event handle

    private void OnGlobalBeginDrag(PointerEventData eventData)
    {
        if (!_enableSwitchPanel)
        {
            return;
        }

        // Starts false, so a press with no pointerPress, or with no match in the enable list,
        // never begins a drag.
        _enableDrag = false;
        int i = 0;

        if (null != eventData.pointerPress)
        {
            for (i = DisableDragUITypes.Count-1; i >= 0; --i)
            {
                if (null != eventData.pointerPress.GetComponentInParent(DisableDragUITypes[i].GetType()))
                {
                    _enableDrag = false;
                    return;
                }
            }

            for (i = EnableDragUITypes.Count - 1; i >= 0; --i)
            {
                if (null != eventData.pointerPress.GetComponentInParent(EnableDragUITypes[i].GetType()))
                {
                    _enableDrag = true;
                    break;
                }
            }
        }
        
        if (!_enableDrag)
        {
            return;
        }

        _conflictScrollWidget = null;
        if (null != eventData.pointerDrag)
        {
            ScrollRect scrollWidget = eventData.pointerDrag.GetComponent<ScrollRect>();
            if (null != scrollWidget && scrollWidget != ControllScroll)
            {
                _conflictScrollWidget = scrollWidget;
                _conflictScrollWidgetStat = _conflictScrollWidget.enabled;
                // With DragAngleRatio 45 and DualAngle set, angles under 45 or over 157.5 count as
                // horizontal and the nested scroll is disabled; any other angle leaves the gesture
                // to the nested scroll.
                float angle = Vector2.Angle(eventData.delta, DragAngleBaseAxis.normalized);

                if (angle < DragAngleRatio || (DualAngle && angle > 180f - DragAngleRatio / 2f))
                {
                    _conflictScrollWidget.enabled = false;
                }
                else
                {
                    _enableDrag = false;
                    return;
                }
            }
        }

        ControllScroll.DoBeginDrag(eventData);
        Controller.UpdatePanelShowStat(null, true);
        _dragBeginPos = eventData.position;
    }

    /// <summary>
    /// The nested scroll's enabled state is restored before the flag checks, so it comes back even
    /// if switching was turned off mid-drag.
    /// </summary>
    private void OnGlobalEndDrag(PointerEventData eventData)
    {
        if (null != _conflictScrollWidget)
        {
            _conflictScrollWidget.enabled = _conflictScrollWidgetStat;
        }

        if (!_enableSwitchPanel)
        {
            return;
        }

        if (!_enableDrag)
        {
            return;
        }

        ControllScroll.DoEndDrag(eventData);
        // Swipe distance is measured from the press position saved at drag begin, not from the
        // scroll's own offset.
        Vector2 delta = eventData.position - _dragBeginPos;
        SwitchTap(delta.x);
    }

    private void OnGlobalDrag(PointerEventData eventData)
    {
        if (!_enableSwitchPanel)
        {
            return;
        }

        if (!_enableDrag)
        {
            return;
        }

        ControllScroll.DoDrag(eventData);
    }
    #endregion

    #region private
    private Vector2 _dragBeginPos;
    private ScrollRect _conflictScrollWidget;
    private bool _conflictScrollWidgetStat;
    private float[] _panelNormalizedPosArray;
    private bool _enableSwitchPanel = true;
    private bool _enableDrag = true;
    #endregion
}
