/*
 * Extends the UI ScrollRect with a drag start threshold and direction filter, scroll-finished and
 * per-move callbacks, optional pixel snapping, and effects on the content's children that depend
 * on their position. A drag moves the content only after the summed pointer delta passes DragRatio
 * and points within DragAngleRatio degrees of DragAngleBaseAxis. In each LateUpdate the component
 * checks whether a released scroll has slowed below CheckScrollRation. While the content moves, it
 * also re-evaluates the scale, alpha, rotation, brightness and offset curves of every active child
 * from that child's distance to the viewport centre. Offset and brightness are applied through
 * each child's DYScrollRectItem, and the item cache holding them is built in OnEnable and rebuilt
 * by DYScrollRectContent.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 增加丰富的滚动效果
/// </summary>
public class DYScrollRect : ScrollRect
{
    #region Event

    public delegate void OnMoveDelegate();
    public delegate void OnScrollFinishedDelegate();
    #endregion
    #region Attribute

    /// <summary>
    /// Threshold on the squared length of the summed drag delta; the content starts to follow the
    /// pointer only once this value is exceeded.
    /// </summary>
    public float DragRatio;

    #region ChildTransType 滚动子物体各属性变化类型
    /// <summary>
    /// 滚动子物体各属性变化类型
    /// </summary>
    public enum ScrollChildTransformType
    {
        kNone,                                                                                      //无动画
        kBaseOnBorderPos,                                                                           //以ScrollRect两侧边界为基准               
        kBaseOnCenterPos,                                                                           //以ScrollRect中心点为基准
    }
    #endregion

    #region ChildScaleTransType 滚动子物体缩放属性
    /// <summary>
    /// 滚动子物体缩放属性
    /// </summary>
    public ScrollChildTransformType ChildScaleTransType = ScrollChildTransformType.kNone;
    #endregion

    #region ChildAlphaTransType 滚动子物体透明属性
    /// <summary>
    /// 滚动子物体透明属性
    /// </summary>
    public ScrollChildTransformType ChildAlphaTransType = ScrollChildTransformType.kNone;
    #endregion

    #region ChildRotationTransType 滚动子物体旋转属性
    /// <summary>
    /// 滚动子物体旋转属性
    /// </summary>
    public ScrollChildTransformType ChildRotationTransType = ScrollChildTransformType.kNone;
    #endregion

    #region ChildBrightnessTransType 滚动子物体亮度属性
    /// <summary>
    /// 滚动子物体亮度属性
    /// </summary>
    public ScrollChildTransformType ChildBrightnessTransType = ScrollChildTransformType.kNone;
    #endregion

    #region ChildPositionXTransType 滚动子物体X方向运动属性
    /// <summary>
    /// 滚动子物体X方向运动属性
    /// </summary>
    public ScrollChildTransformType ChildPositionXTransType = ScrollChildTransformType.kNone;
    #endregion

    #region ChildPositionYTransType 滚动子物体Y方向运动属性
    /// <summary>
    /// 滚动子物体Y方向运动属性
    /// </summary>
    public ScrollChildTransformType ChildPositionYTransType = ScrollChildTransformType.kNone;
    #endregion

    #region DragAngleRatio 拖拽起始范围角度
    /// <summary>
    /// 拖拽起始范围角度
    /// </summary>
    public float DragAngleRatio = 360;
    #endregion

    #region DragAngleBaseAxis 角度范围基准轴向
    /// <summary>
    /// 角度范围基准轴向
    /// </summary>
    public Vector2 DragAngleBaseAxis = new Vector2(0, -1);
    #endregion

    #region RotationAxis 旋转轴向
    /// <summary>
    /// 旋转轴向
    /// </summary>
    public Vector3 RotationAxis = Vector3.up;
    #endregion

    #region OnScrollFinish 停止滚动回调

    /// <summary>
    /// Single finish callback, invoked before the callbacks held in _onScrollFinishEventList.
    /// </summary>
    public OnScrollFinishedDelegate OnScrollFinish = null;
    /// <summary>
    /// Created on the first AddOnScrollFinishEvent and null until then; both the remove method and
    /// the dispatch check for null.
    /// </summary>
    private List<OnScrollFinishedDelegate> _onScrollFinishEventList = null;
    #endregion

    #region CheckScrollRation 判断停止滚动参数
    /// <summary>
    /// 判断停止滚动参数
    /// </summary>
    [Tooltip("判断停止滚动参数(值越大越灵敏)")]
    public float CheckScrollRation = 200;
    #endregion

    #region OnMoveEvent 滚动时触发的事件
    /// <summary>
    /// Invoked once in each LateUpdate in which the content moved, in the order the handlers were
    /// added.
    /// </summary>
    private List<OnMoveDelegate> _onMoveHandler = new List<OnMoveDelegate>(1);
    #endregion

    #region ScaleItemCurve 滚动时，节点Scale变化曲线
    /// <summary>
    /// 滚动时，节点Scale变化曲线
    /// </summary>
    public AnimationCurve ScaleItemCurve = new AnimationCurve(new Keyframe(0, 0.5f), new Keyframe(1, 1f));
    #endregion

    #region AlphaItemCurve 滚动时，节点透明度变化曲线
    /// <summary>
    /// 滚动时，节点透明度变化曲线
    /// </summary>
    public AnimationCurve AlphaItemCurve = new AnimationCurve(new Keyframe(0, 0.5f), new Keyframe(1, 1f));
    #endregion

    #region RotationItemCurve 滚动时，节点旋转值变化曲线
    /// <summary>
    /// 滚动时，节点旋转值变化曲线
    /// </summary>
    public AnimationCurve RotationItemCurve = new AnimationCurve(new Keyframe(0, 0.5f), new Keyframe(1, 1f));
    #endregion

    #region BrightnessItemCurve 滚动时，节点亮度变化曲线
    /// <summary>
    /// 滚动时，节点亮度变化曲线
    /// </summary>
    public AnimationCurve BrightnessItemCurve = new AnimationCurve(new Keyframe(0, 0.5f), new Keyframe(1, 1f));
    #endregion

    #region PositionXItemCurve 滚动时，节点x坐标变化曲线
    /// <summary>
    /// 滚动时，节点x坐标变化曲线
    /// </summary>
    public AnimationCurve PositionXItemCurve = new AnimationCurve(new Keyframe(0, 0f), new Keyframe(1, 0f));
    #endregion

    #region PositionYItemCurve 滚动时，节点y坐标变化曲线
    /// <summary>
    /// 滚动时，节点y坐标变化曲线
    /// </summary>
    public AnimationCurve PositionYItemCurve = new AnimationCurve(new Keyframe(0, 0f), new Keyframe(1, 0f));
    #endregion

    #region AutoSetMovementType 自动设置移动类型
    /// <summary>
    /// 自动设置移动类型
    /// </summary>
    public bool AutoSetMovementType = true;
    #endregion

    #region EnableDrag 允许拖拽
    /// <summary>
    /// 允许拖拽
    /// </summary>
    public bool EnableDrag = true;
    #endregion

    /// <summary>
    /// When set, LateUpdate rounds the content's world position to a grid of 1/PixelPerUnit.
    /// </summary>
    public bool EnablePixelSnap;
    public float PixelPerUnit = 100f;
    #endregion
    #region Implement

    #region Property
    /// <summary>
    /// Pointer delta summed since the drag began, seeded with (1,1) by DoBeginDrag and tested
    /// against DragRatio and the angle limit.
    /// </summary>
    private Vector2 _cacheDragDelta = Vector2.zero;
    /// <summary>
    /// Becomes true once the threshold is passed in the current drag; only then are drag events
    /// forwarded to the base class and the event trigger.
    /// </summary>
    private bool _scrolling = false;
    /// <summary>
    /// False between DoBeginDrag and DoEndDrag; a scroll is reported finished only while this is
    /// true.
    /// </summary>
    private bool _endDrag = true;
    /// <summary>
    /// Set when a drag passes the threshold or the velocity reaches CheckScrollRation, and cleared
    /// when the finish callbacks fire, so they fire once per scroll.
    /// </summary>
    private bool _beginScroll = false;
    /// <summary>
    /// Frame on which CheckScrollFinish may fire, one frame after the first slow frame it saw.
    /// </summary>
    private int _chackEndDragCachedFrame = 0;
    /// <summary>
    /// Content anchoredPosition at the last child update, letting LateUpdate detect moves that
    /// carry no velocity, such as positions set from code.
    /// </summary>
    private Vector2 _prevContentPos = Vector2.zero;

    /// <summary>
    /// Maps direct children of content to their DYScrollRectItem; children without that component
    /// are absent and get no offset or brightness effect.
    /// </summary>
    private Dictionary<Transform, DYScrollRectItem> _cachedChildItem = new Dictionary<Transform, DYScrollRectItem>();

    private RectTransform _cachedRectTrans;
    public RectTransform RectTrans
    {
        get
        {
            if (null == _cachedRectTrans)
            {
                _cachedRectTrans = transform as RectTransform;
            }

            return _cachedRectTrans;
        }
    }

    private DYUICenterOnChild _centerOnChild;
    public DYUICenterOnChild CenterOnChildWidget
    {
        get
        {
            if (null == _centerOnChild)
            {
                _centerOnChild = GetComponent<DYUICenterOnChild>();
            }

            return _centerOnChild;
        }
        set
        {
            // With AutoSetMovementType on, assigning a centering component switches movement to
            // Unrestricted, so base elastic or clamped bounds stop pulling the content while it is
            // centred.
            if (AutoSetMovementType && movementType != MovementType.Unrestricted)
            {
                movementType = MovementType.Unrestricted;
            }

            _centerOnChild = value;
        }
    }

    private Canvas _cachedCanvas;
    public Canvas ControlCanvas
    {
        get
        {
            if (null == _cachedCanvas)
            {
                _cachedCanvas = GetComponentInParent<Canvas>();
            }

            return _cachedCanvas;
        }
    }

    private UIEventTrigger _cachedEventTrigger;
    public UIEventTrigger CachedEventTrigger
    {
        get
        {
            if (null == _cachedEventTrigger)
            {
                _cachedEventTrigger = gameObject.GetComponent<UIEventTrigger>();
            }

            return _cachedEventTrigger;
        }
    }
    public OnBeginDragDelegate OnDragBegin;
    public OnEndDragDelegate OnDragEnd;
    private OnDragDelegate _onDraging = null;
    public OnDragDelegate OnDraging
    {
        get
        {
            return _onDraging;
        }
        set
        {
            _onDraging = value;
        }
    }

    /// <summary>
    /// Looked up among the children in OnEnable; its RepositionNow flag makes LateUpdate refresh
    /// child effects even when the content is still.
    /// </summary>
    private DYLayoutGroup _layoutGroupWidget;
    #endregion

    #region Constructors
    /// <summary>
    /// 滚动子物体数据结构
    /// </summary>
    public struct ScrollTransData
    {
        public Transform child;
        public int childIndex;
        public Transform minChild;
        public int minIndex;

        public Vector3 panelCenter;
        /// <summary>
        /// Half the viewport width in world units, including the 0.001 padding added before scaling
        /// by the canvas.
        /// </summary>
        public float panelHalfWidth;
        /// <summary>
        /// Squared distances of the nearest and farthest active children from panelCenter, as
        /// GetCenterItem returns them.
        /// </summary>
        public float min;
        public float max;

        public ScrollTransData(Transform child, int childIndex, Transform minChild, int minIndex, Vector3 panelCenter, float panelHalfWidth, float min, float max)
        {
            this.child = child;
            this.childIndex = childIndex;
            this.minChild = minChild;
            this.minIndex = minIndex;
            this.panelCenter = panelCenter;
            this.panelHalfWidth = panelHalfWidth;
            this.min = min;
            this.max = max;
        }
    }
    #endregion

    #region Method

    protected override void OnEnable()
    {
        base.OnEnable();
        // The layout group, the content watcher and the item cache are refreshed on every enable,
        // so they pick up children added while the component was disabled.
        _layoutGroupWidget = GetComponentInChildren<DYLayoutGroup>();
        CachedContent();
        CachedChildItem();
    }

    /// <summary>
    /// 缓存内容节点
    /// </summary>
    protected virtual void CachedContent()
    {
        if (null == content)
        {
            return;
        }

        // Binds the component on content to this scroll rect, so that any change to content's
        // children calls CachedChildItem again.
        var contentWidget = Util.GetComponent<DYScrollRectContent>(content.gameObject, true);
        contentWidget.Init(this);
    }
    /// <summary>
    /// 缓存内容节点子节点
    /// </summary>
    public void CachedChildItem()
    {
        // Clearing first lets the cache be rebuilt any number of times without duplicate keys
        // reaching Dictionary.Add.
        _cachedChildItem.Clear();
        if (null == content)
        {
            return;
        }

        Transform childTrans;
        DYScrollRectItem childItem;
        for (int j = 0, m = content.childCount; j < m; j++)
        {
            childTrans = content.GetChild(j);
            childItem = childTrans.GetComponent<DYScrollRectItem>();
            if (null == childItem)
            {
                continue;
            }

            // Init also records the child's current world rotation, which ResetRotation later
            // restores.
            childItem.Init(this);
            _cachedChildItem.Add(childTrans, childItem);
        }
    }
    /// <summary>
    /// 添加回调
    /// </summary>
    /// <param name="onMove">回调</param>
    public void AddOnMoveEvent(OnMoveDelegate onMove)
    {
        // Null handlers and handlers already in the list are ignored, so each one runs at most
        // once per dispatch.
        if (null != onMove && !_onMoveHandler.Contains(onMove))
        {
            _onMoveHandler.Add(onMove);
        }
    }
    /// <summary>
    /// 移除回调
    /// </summary>
    /// <param name="onMove">回调</param>
    public void RemoveOnMoveEvent(OnMoveDelegate onMove)
    {
        _onMoveHandler.Remove(onMove);
    }
    public void AddOnScrollFinishEvent(OnScrollFinishedDelegate onScrollFinish)
    {
        if (onScrollFinish == null)
        {
            return;
        }

        if (_onScrollFinishEventList == null)
        {
            _onScrollFinishEventList = new List<OnScrollFinishedDelegate>();
        }

        if (!_onScrollFinishEventList.Contains(onScrollFinish))
        {
            _onScrollFinishEventList.Add(onScrollFinish);
        }
    }

    public void RemoveOnScrollFinishEvent(OnScrollFinishedDelegate onScrollFinish)
    {
        if(onScrollFinish == null || _onScrollFinishEventList == null)
        {
            return;
        }

        _onScrollFinishEventList.Remove(onScrollFinish);
    }

    /// <summary>
    /// 发射滚动回调
    /// </summary>
    private void DispatchOnMoveEvent()
    {
        for (int i = 0, m = _onMoveHandler.Count; i < m; i++)
        {
            _onMoveHandler[i]();
        }
    }

    public virtual void DoBeginDrag(PointerEventData eventData)
    {
        // The base drag starts when the pointer goes down and is started again in DoDrag once the
        // threshold is passed.
        base.OnBeginDrag(eventData);

        if (null != CachedEventTrigger)
        {
            CachedEventTrigger.OnBeginDrag(eventData);
        }

        // Seeding with (1,1) instead of zero adds 2 to the first sqrMagnitude and gives a slight
        // diagonal bias to the first angle test.
        _cacheDragDelta = Vector2.one;
        _scrolling = false;
        _endDrag = false;
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        // With dragging off, the base class receives no drag events at all and OnDragBegin is not
        // raised.
        if (!EnableDrag)
        {
            return;
        }

        DoBeginDrag(eventData);

        if(OnDragBegin != null)
        {
            OnDragBegin(eventData);
        }
    }

    public virtual void DoEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
        if (null != CachedEventTrigger)
        {
            CachedEventTrigger.OnEndDrag(eventData);
        }

        // Lets CheckScrollFinish report the end of the scroll once the inertia dies down.
        _endDrag = true;
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        if (!EnableDrag)
        {
            return;
        }

        DoEndDrag(eventData);

        if (OnDragEnd != null)
        {
            OnDragEnd(eventData);
        }
    }

    public virtual void DoDrag(PointerEventData eventData)
    {
        // Deltas keep accumulating for the whole drag, but CheckCanBeginDrag stops passing once
        // _scrolling is true.
        _cacheDragDelta += eventData.delta;

        if (CheckCanBeginDrag())
        {
            // Restarts the base drag from this pointer event, so the content follows the pointer
            // from the point where the threshold was crossed.
            base.OnBeginDrag(eventData);

            _scrolling = true;
            _beginScroll = true;
        }

        if (_scrolling)
        {
            if (null != CenterOnChildWidget && CenterOnChildWidget.IsCentering)
            {
                // Pausing the centering tween keeps it from fighting the user's drag; once the
                // scroll ends, Recenter in CheckScrollFinish can centre again.
                CenterOnChildWidget.TweenerPos.Pause();
            }

            // Before the threshold this branch is skipped, so the content stays where it is and
            // the event trigger sees no drag.
            base.OnDrag(eventData);
            if (null != CachedEventTrigger)
            {
                CachedEventTrigger.OnDrag(eventData);
            }
        }
    }

    public override void OnDrag(PointerEventData eventData)
    {
        if (!EnableDrag)
        {
            return;
        }

        DoDrag(eventData);

        if (_onDraging != null)
        {
            _onDraging(eventData);
        }
    }

    public virtual Vector3 GetScrollRecCenterWorldPos()
    {
        var corners = new Vector3[4];
        RectTrans.GetWorldCorners(corners);
        // Midpoint of the bottom-left and top-right world corners.
        return (corners[2] + corners[0]) * 0.5f;
    }
    public Transform GetCenterItem()
    {
        Transform centerItem = null;
        float minDistance = 0f;
        float maxDistance = 0f;
        int centerItemIndex = 0;

        GetCenterItem(out centerItem, out centerItemIndex, out minDistance, out maxDistance);

        return centerItem;
    }
    public virtual void GetCenterItem(out Transform centerTran, out int centerIndex, out float minDistence, out float maxDistence)
    {
        centerTran = null;
        centerIndex = 0;
        // MaxValue lets the first active child always become the nearest; if no child is active,
        // it is the value returned.
        minDistence = float.MaxValue;
        maxDistence = 0;

        if (null == content)
        {
            return;
        }

        if (content.childCount > 0)
        {
            // Child 0 is the fallback even when it is inactive, and it is returned with index 0 if
            // no active child is found.
            centerTran = content.GetChild(0);
        }

        float tempDis;
        Transform childTran;
        var panelCenter = GetScrollRecCenterWorldPos();

        for (int i = 0, m = content.childCount; i < m; i++)
        {
            childTran = content.GetChild(i);
            if (!childTran.gameObject.activeInHierarchy)
            {
                continue;
            }

            // Squared 3D distance, so both out distances are squared as well.
            tempDis = Vector3.SqrMagnitude(childTran.position - panelCenter);

            if (tempDis < minDistence)
            {
                minDistence = tempDis;
                centerIndex = i;
                centerTran = childTran;
            }

            if (tempDis > maxDistence)
            {
                maxDistence = tempDis;
            }
        }
    }

    /// <summary>
    /// 重置子节点Scale（在Inspector上方便调用的方法）
    /// </summary>
    [ContextMenu("Reset Child Scale")]
    public void ResetChildScale()
    {
        if (null == content)
        {
            return;
        }

        // Covers every child, active or not, whether or not it has a DYScrollRectItem.
        for (var i = content.childCount - 1; i >= 0; i--)
        {
            content.GetChild(i).localScale = Vector3.one;
        }
    }
    /// <summary>
    /// 重置子节点Alpha（在Inspector上方便调用的方法）
    /// </summary>
    [ContextMenu("Reset Child Alpha")]
    public void ResetChildAlpha()
    {
        if (null == content)
        {
            return;
        }

        for (var i = content.childCount - 1; i >= 0; i--)
        {
            Util.SetWidgetAlpha(content.GetChild(i).gameObject, 1f);
        }
    }

    /// <summary>
    /// 重置子节点旋转（在Inspector上方便调用的方法）
    /// </summary>
    [ContextMenu("Reset Child Rotation")]
    public void ResetChildRotation()
    {
        if (null == content)
        {
            return;
        }

        // Only cached children are reset, each to the world rotation recorded when the cache was
        // last built.
        foreach (var itm in _cachedChildItem.Values)
        {
            itm.ResetRotation();
        }
    }
    /// <summary>
    /// 检查能否开始拖拽效果
    /// </summary>
    /// <returns>是否能开始拖拽效果</returns>
    private bool CheckCanBeginDrag()
    {
        // Vector2.Angle returns 0 to 180, so the default DragAngleRatio of 360 accepts any
        // direction. With axis (0,-1) and a limit of 45, a drag summing (0,-10) gives (1,-9):
        // sqrMagnitude 82 and an angle of about 6.3 degrees, so it starts once DragRatio is below
        // 82.
        if (!_scrolling
            && _cacheDragDelta.sqrMagnitude > DragRatio
            && Vector2.Angle(_cacheDragDelta.normalized, DragAngleBaseAxis.normalized) < DragAngleRatio)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// 检查拖拽是否结束
    /// </summary>
    private void CheckScrollFinish()
    {
        // The threshold is squared: the default 200 means a speed below about 14.1 units per
        // second.
        if (velocity == Vector2.zero || Vector2.SqrMagnitude(velocity) < CheckScrollRation)
        {
            if (_beginScroll && _endDrag)
            {
                // On the first slow frame N the target is stored as N+1 and the method returns.
                // The callbacks fire only if frame N+1 is slow too; a fast frame in between resets
                // the wait.
                if (Time.frameCount != _chackEndDragCachedFrame)
                {
                    _chackEndDragCachedFrame = Time.frameCount + 1;
                    return;
                }

                if (OnScrollFinish != null)
                {
                    OnScrollFinish();
                }
                if(_onScrollFinishEventList != null)
                {
                    // Iterating backwards lets a callback remove itself from the list without
                    // skipping the ones still to run.
                    for (int i = _onScrollFinishEventList.Count - 1; i >= 0; --i)
                    {
                        if(_onScrollFinishEventList[i] != null)
                        {
                            _onScrollFinishEventList[i]();
                        }
                    }
                }

                // This reads the field, not the property, so it recenters only after
                // CenterOnChildWidget has been read or assigned.
                if (_centerOnChild != null && _centerOnChild.enabled)
                {
                    _centerOnChild.Recenter();
                }

                // Zeroing the velocity and clearing _beginScroll stops the remaining inertia and
                // prevents a second report until the next scroll.
                velocity = Vector2.zero;
                _beginScroll = false;
            }
        }
        else
        {
            // Any fast frame marks a scroll in progress, including inertia or velocity set from
            // code without a drag.
            _beginScroll = true;
        }
    }

    /// <summary>
    /// 更新子节点状态
    /// </summary>
    public void UpdateChildTransform()
    {
        if (null == content)
        {
            return;
        }

        if (ChildAlphaTransType == ScrollChildTransformType.kNone
            && ChildScaleTransType == ScrollChildTransformType.kNone
            && ChildRotationTransType == ScrollChildTransformType.kNone
            && ChildBrightnessTransType == ScrollChildTransformType.kNone
            && ChildPositionXTransType == ScrollChildTransformType.kNone
            && ChildPositionYTransType == ScrollChildTransformType.kNone)
        {
            return;
        }

        var panelCenter = GetScrollRecCenterWorldPos();
        // The 0.001 keeps the later divisions from dividing by zero for a zero-width rect. Scaling
        // by the canvas gives world units: width 400 at canvas scale 0.01 gives (200 + 0.001) ×
        // 0.01, about 2.0.
        float panelHalfWidth = RectTrans.rect.width / 2 + 0.001f;
        panelHalfWidth = Mathf.Abs(panelHalfWidth * ControlCanvas.transform.localScale.x);

        float min = 0, max = 0;
        int minIndex = 0;
        Transform minChild;
        // Gets the nearest child and the squared min and max distances once per pass, shared by
        // every child below.
        GetCenterItem(out minChild, out minIndex, out min, out max);

        Transform childTran;

        for (int j = 0, m = content.childCount; j < m; j++)
        {
            childTran = content.GetChild(j);
            if (!childTran.gameObject.activeInHierarchy)
            {
                continue;
            }

            var trnasData = new ScrollTransData(childTran, j, minChild, minIndex, panelCenter, panelHalfWidth, min, max);
            // Scale, alpha and rotation are applied here for every active child; offset and
            // brightness are applied only to cached children, through their items.
            UpdateScaleItem(ChildScaleTransType, childTran, panelCenter, panelHalfWidth, min, max);
            UpdateAlphaItem(ChildAlphaTransType, childTran, panelCenter, panelHalfWidth);
            UpdateRotationItem(ChildRotationTransType, childTran, panelCenter, panelHalfWidth);

            DYScrollRectItem childItem;
            if (_cachedChildItem.TryGetValue(childTran, out childItem))
            {
                childItem.UpdateItemPosTrans(trnasData);
                childItem.UpdateItemBrightnessTrans(trnasData);
            }
        }
    }

    #region 更新节点Scale
    /// <summary>
    /// 更新节点Scale
    /// </summary>
    /// <param name="childTransType">子节点变换类型</param>
    /// <param name="child">子节点</param>
    /// <param name="panelCenter">面板中心点</param>
    /// <param name="panelHalfWidth">面板半宽度</param>
    /// <param name="minDistence">与面板中心最近节点距离平方</param>
    /// <param name="maxDistence">与面板中心最远节点距离平方</param> 
    private void UpdateScaleItem(ScrollChildTransformType childTransType, Transform child, Vector3 panelCenter, float panelHalfWidth, float minDistence, float maxDistence)
    {
        if (childTransType == ScrollChildTransformType.kNone)
        {
            return;
        }

        float newVal = 1f;
        switch (childTransType)
        {
            case ScrollChildTransformType.kBaseOnBorderPos:
                var dis = Vector3.Magnitude(child.position - panelCenter);
                // The ratio is 1 at the centre, 0 at half width and negative beyond. With half
                // width 2 and distance 0.5 it is 0.75, which the default curve maps to 0.875.
                newVal = ScaleItemCurve.Evaluate((panelHalfWidth - dis) / panelHalfWidth);
                break;
            case ScrollChildTransformType.kBaseOnCenterPos:
                dis = Vector3.SqrMagnitude(child.position - panelCenter);
                // Uses squared distances. The nearest child reads 1 and the farthest reads about 1
                // - (max-min)/max. If max is 0, as with one child at the centre, the curve is read
                // at 1.
                newVal = ScaleItemCurve.Evaluate(maxDistence > 0f ? 1f - Mathf.Abs((dis - minDistence) / maxDistence) : 1f);
                break;
        }

        child.localScale = newVal * Vector3.one;
    }
    #endregion

    #region 更新节点透明度

    /// <summary>
    /// 更新节点透明度
    /// </summary>
    /// <param name="childTransType">子节点变换类型</param>
    /// <param name="child">子节点</param>
    /// <param name="panelCenter">面板中心点</param>
    /// <param name="panelHalfWidth">面板半宽度</param>
    private void UpdateAlphaItem(ScrollChildTransformType childTransType, Transform child, Vector3 panelCenter, float panelHalfWidth)
    {
        if (childTransType == ScrollChildTransformType.kNone)
        {
            return;
        }

        float newVal = 1f;
        switch (childTransType)
        {
            case ScrollChildTransformType.kBaseOnBorderPos:
                var dis = Vector3.Magnitude(child.position - panelCenter);
                newVal = AlphaItemCurve.Evaluate((panelHalfWidth - dis) / panelHalfWidth);
                break;
            case ScrollChildTransformType.kBaseOnCenterPos:
                // For this type only a warning is logged; newVal stays at 1, so the child is made
                // fully opaque.
                DYLogger.LogWarningFormat("UpdateAlphaItem with type {0} is not support yet", childTransType);
                break;
        }

        Util.SetWidgetAlpha(child.gameObject, newVal);
    }
    #endregion

    #region 更新节点旋转
    /// <summary>
    /// 更新节点旋转
    /// </summary>
    /// <param name="childTransType">子节点变换类型</param>
    /// <param name="child">子节点</param>
    /// <param name="panelCenter">面板中心点</param>
    /// <param name="panelHalfWidth">面板半宽度</param>
    private void UpdateRotationItem(ScrollChildTransformType childTransType, Transform child, Vector3 panelCenter, float panelHalfWidth)
    {
        if (childTransType == ScrollChildTransformType.kNone)
        {
            return;
        }

        float newVal = 1f;

        switch (childTransType)
        {
            case ScrollChildTransformType.kBaseOnBorderPos:
                var dis = Vector3.Magnitude(child.position - panelCenter);

                newVal = RotationItemCurve.Evaluate((panelHalfWidth - dis) / panelHalfWidth);
                break;
            case ScrollChildTransformType.kBaseOnCenterPos:
                DYLogger.LogWarningFormat("UpdateRotationItem with type {0} is not support yet", childTransType);
                break;
        }

        // The curve value is used as an angle in degrees, positive to the right of centre and
        // negative elsewhere, including directly on the centre line; for kBaseOnCenterPos it stays
        // ±1.
        float angel = newVal * ((child.position - panelCenter).x > 0 ? 1 : -1);

        float xPl = 0, yPl = 0;
        if (child.position.x < panelCenter.x)
        {
            xPl = panelCenter.x - panelHalfWidth - child.position.x;
        }
        else if (child.position.x > panelCenter.x)
        {
            xPl = panelCenter.x + panelHalfWidth - child.position.x;
        }

        if(xPl != 0)
        {
            yPl = Mathf.Tan(angel * Mathf.Deg2Rad)* xPl;
            yPl =  yPl / this.ControlCanvas.transform.localScale.x;
        }
        // With the default axis Vector3.up, the child turns about y by the signed angle, replacing
        // its previous local rotation.
        child.localEulerAngles = RotationAxis * angel;
    }
    #endregion

    private void UpdateSnapToPixel()
    {
        if (!EnablePixelSnap)
            return;

        Vector3 pos = content.position;

        // Each axis snaps to 1/PixelPerUnit: at 100, x = 1.2345 becomes round(123.45)/100 = 1.23.
        pos.x = Mathf.Round(pos.x * PixelPerUnit) / PixelPerUnit;
        pos.y = Mathf.Round(pos.y * PixelPerUnit) / PixelPerUnit;
        pos.z = Mathf.Round(pos.z * PixelPerUnit) / PixelPerUnit;

        content.position = pos;
    }

    protected override void LateUpdate()
    {
        // The base update applies velocity and bounds first, so the finish check and the child
        // effects see this frame's position.
        base.LateUpdate();
        CheckScrollFinish();

        if (null == content)
        {
            return;
        }

        UpdateSnapToPixel();

        // Children are refreshed and move handlers notified when the content is flung, centring,
        // or has moved since the last refresh.
        if (velocity.sqrMagnitude > 1 || ((null != CenterOnChildWidget && CenterOnChildWidget.IsCentering) || _prevContentPos != content.anchoredPosition))
        {
            UpdateChildTransform();
            DispatchOnMoveEvent();
            if (velocity.sqrMagnitude < 1)
            {
                // A residual speed below 1 is dropped so slow inertia does not keep the content
                // drifting.
                velocity = Vector2.zero;
            }
            _prevContentPos = content.anchoredPosition;
        }
        else if (null != _layoutGroupWidget && _layoutGroupWidget.RepositionNow)
        {
            UpdateChildTransform();
        }
    }
    #endregion

    #region public
    /// <summary>
    /// 获取相应滑动属性类型，滑动位置对应的曲线值
    /// </summary>
    /// <param name="type">属性类型</param>
    /// <param name="animCurve">动画曲线</param>
    /// <param name="transData">滑动数据</param>
    /// <returns></returns>
    public float GetAnimCurveByTransType(ScrollChildTransformType type, AnimationCurve animCurve, ScrollTransData transData)
    {
        // kNone returns 0, unlike the private update methods, which return before touching the
        // child; the item methods call this only for other types.
        var newVal = 0f;

        switch (type)
        {
            case ScrollChildTransformType.kBaseOnBorderPos:
                var dis = Vector3.Magnitude(transData.child.position - transData.panelCenter);
                var ratio = (transData.panelHalfWidth - dis) / transData.panelHalfWidth;
                newVal = animCurve.Evaluate(ratio);
                break;
            case ScrollChildTransformType.kBaseOnCenterPos:
                dis = Vector3.SqrMagnitude(transData.child.position - transData.panelCenter);
                // Same ratio as the kBaseOnCenterPos scale: 1 for the nearest child, falling with
                // squared distance, and 1 when max is 0.
                ratio = transData.max > 0f ? 1f - Mathf.Abs((dis - transData.min) / transData.max) : 1f;
                newVal = animCurve.Evaluate(ratio);
                break;
        }

        return newVal;
    }
    #endregion
    #endregion
}
