/*
 * Scrolls a DYScrollRect's content so that a chosen child, or the active child nearest the view's
 * center, sits at a center point, using a DOTweenPosition on the content. Awake links to the
 * scroll rect, which also receives this component while it is enabled. Recenter finds the nearest
 * child by squared world distance and hands it with the center to the private CenterOn, which
 * computes the target anchored position and starts the tween. Completion clears the centering
 * flag, notifies onCenter and then drains the queued one-shot callbacks supplied through the
 * public CenterOn overloads.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;

[RequireComponent (typeof(DYScrollRect))]
public class DYUICenterOnChild : ImplMonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public DOTweenPosition TweenerPos;
    // Called when the centering operation completes.
    public OnCenterCallback onCenter;
    public DYScrollRect ControlingScrollRect;
    public bool RecenterOnStart = true;
    /// <summary>
    /// Whether this panel will stop centering the scroll view link when this object is disable.
    /// 如果当前UI不可用时，则取消取消中操作
    /// </summary>
    public bool CancelOnDisable;
    /// <summary>
    /// How long it takes for the actual calculated spring strength to have its way with the springy object.
    /// 变化持续时间
    /// </summary>
    public float springDuration = 0.5f;

    GameObject mCenteredObject;

    /// <summary>
    /// 真正居中的对象
    /// </summary>
    public GameObject centeredObject { get { return mCenteredObject; } }

    bool _centering = false;
    /// <summary>
    /// One-shot callbacks from the public CenterOn calls, held without duplicates until the next
    /// tween completion or a cancel on disable, then cleared.
    /// </summary>
    List<OnCenterCallback> _cachedCenterCallBack = new List<OnCenterCallback>();
    // 是否处于居中过程中
    public bool IsCentering { get { return _centering; } }
    protected override void Awake()
    {
        base.Awake();
        CachedControlScroll();
    }
    /// <summary>
    /// Only looks up and registers the scroll rect when none is assigned; an assigned one is
    /// registered by OnEnable instead. If it cannot be found, the component disables itself.
    /// </summary>
    void CachedControlScroll()
    {
        if (ControlingScrollRect == null)
        {
            ControlingScrollRect = GetComponent<DYScrollRect>();

            if (ControlingScrollRect == null)
            {
                DYLogger.LogWarning(GetType() + " requires " + typeof(DYScrollRect) + " on a parent object in order to work", this);
                enabled = false;
                return;
            }
            else if (ControlingScrollRect)
            {
                ControlingScrollRect.CenterOnChildWidget = this;
            }
        }
    }
    protected override void Start()
    {
        base.Start();
        if (RecenterOnStart)
            Recenter();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        if (ControlingScrollRect)
        {
            ControlingScrollRect.CenterOnChildWidget = this;
            if (RecenterOnStart)
                Recenter();
        }
    }
    protected override void OnDisable()
    {
        base.OnDisable();
        if (ControlingScrollRect)
        {
            ControlingScrollRect.CenterOnChildWidget = null;
        }
        // Cancelling still runs the completion path, so _centering is reset and all pending
        // callbacks fire with the current centered object.
        if (CancelOnDisable)
        {
            if (null != TweenerPos)
                TweenerPos.DOKill();
            OnTweerPosCompleteCallback();
        }
    }

    /// <summary>
    /// Center the panel on its actively selected child when the panel gets enabled.
    /// 启用的时候需要调用一次
    /// </summary>
    [ContextMenu("Execute")]
    public void Recenter()
    {
        CachedControlScroll();
        if (ControlingScrollRect.content == null)
        {
            return;
        }
        Transform contentTransform = ControlingScrollRect.content;
        if (contentTransform.childCount == 0)
            return;
        // Figure out the panel's center in world coordinates.
        Vector3[] corners = new Vector3[4];
        ControlingScrollRect.RectTrans.GetWorldCorners(corners);
        Vector2 pivot = Vector2.one * 0.5f;
        // This is the corner sum scaled by 0.5, whatever the rect's pivot. Corners (0,0) and (200,100)
        // give the midpoint (100,50).
        Vector3 panelCenter = corners[2] + corners[0];
        panelCenter.x *= pivot.x;
        panelCenter.y *= pivot.y;
        // Figure out the distance to each child
        float min = float.MaxValue;
        Transform closestChild = null;
        for (int i = 0, imax = contentTransform.childCount; i < imax; ++i)
        {
            Transform child = contentTransform.GetChild(i);
            // Inactive children are never chosen; if none is active, closestChild stays null and
            // CenterOn clears the centered object without moving anything.
            if (!child.gameObject.activeInHierarchy)
                continue;
            float sqrDistance = Vector3.SqrMagnitude(child.position - panelCenter);
            if (sqrDistance < min)
            {
                min = sqrDistance;
                closestChild = child;
            }
        }
        CenterOn(closestChild, panelCenter);
    }
    void CenterOn(Transform target, Vector3 panelCenter)
    {
        if (target != null && ControlingScrollRect != null && ControlingScrollRect.content != null)
        {
            if (null != TweenerPos)
                TweenerPos.DOKill();
            // Stop the scroll view's movement
            ControlingScrollRect.velocity = Vector2.zero;

            // Spring the panel to the target
            RectTransform target1 = ControlingScrollRect.content;
            mCenteredObject = target.gameObject;
            // Both points are converted into content-local space, so their difference is how far
            // the content must shift; for example a target at x 300 and a center at x 100 give
            // 200, and an anchored x of 0 then tweens to -200.
            Vector3 trueTargetPos = target1.InverseTransformPoint(target.position);
            Vector3 panelCenterOfContent = target1.InverseTransformPoint(panelCenter);
            Vector3 result = trueTargetPos - panelCenterOfContent;
            // Axes the scroll rect cannot scroll are left unchanged.
            if (!ControlingScrollRect.horizontal)
                result.x = 0;
            if (!ControlingScrollRect.vertical)
                result.y = 0;
            result.z = 0;

            Vector3 prevPos = (target1.anchoredPosition3D - result);
            // The tween component is reused from the content when present, otherwise added once
            // with autoplay off so it runs only when Play is called here.
            if (null == TweenerPos)
            {
                TweenerPos = target1.GetComponent<DOTweenPosition>();
                if (null == TweenerPos)
                {
                    TweenerPos = target1.gameObject.AddComponent<DOTweenPosition>();
                    TweenerPos.AutoPlayOnEnable = false;
                    TweenerPos.EaseType = DG.Tweening.Ease.OutSine;
                }
            }
            TweenerPos.Duration = springDuration;
            TweenerPos.LoopTime = 1;
            TweenerPos.From = TweenerPos.Value;
            TweenerPos.To = prevPos;
            // Removing before adding keeps a single registration of the completion handler across
            // repeated calls.
            TweenerPos.OnDOTweenComplete.RemoveListener(OnTweerPosCompleteCallback);
            TweenerPos.OnDOTweenComplete.AddListener(OnTweerPosCompleteCallback);
            TweenerPos.ApplyDOTweenSetup();
            TweenerPos.Play();
            _centering = true;
            return;
        }

        // A missing target, scroll rect or content starts no tween and leaves _centering
        // unchanged.
        mCenteredObject = null;
    }

    public void CenterOn(Transform target, OnCenterCallback centerCallBack = null)
    {
        CenterOn(target, Vector2.one * 0.5f, centerCallBack);
    }

    public void CenterOn(Transform target, Vector2 pivot, OnCenterCallback centerCallBack = null)
    {
        Vector3[] corners = new Vector3[4];
        ControlingScrollRect.RectTrans.GetWorldCorners(corners);
        // The corner sum is multiplied per axis by pivot; with corners (0,0) and (400,300), a
        // pivot of (0.5,0.5) gives (200,150).
        Vector3 panelCenter = (corners[2] + corners[0]);
        panelCenter.x *= pivot.x;
        panelCenter.y *= pivot.y;
        CenterOn(target, panelCenter, centerCallBack);
    }
    public void CenterOn(Transform target, Vector3 centerWorldPos, OnCenterCallback centerCallBack = null)
    {
        if (ControlingScrollRect != null && ControlingScrollRect.content != null)
        {
            if (null != TweenerPos)
                TweenerPos.DOKill();
            CenterOn(target, centerWorldPos);
            // The callback is queued after the tween starts, and only if it is not already queued.
            if (centerCallBack != null && !_cachedCenterCallBack.Contains(centerCallBack))
                _cachedCenterCallBack.Add(centerCallBack);
        }
        else
        {
            // Without a scroll rect or content nothing moves, so the callback runs at once with
            // the current centered object.
            if (centerCallBack != null)
                centerCallBack(centeredObject);
        }
    }
    /// <summary>
    /// onCenter fires before the queued callbacks; null entries are skipped and the queue is
    /// emptied afterwards.
    /// </summary>
    void OnTweerPosCompleteCallback()
    {
        _centering = false;
        if (onCenter != null)
        {
            onCenter(centeredObject);
        }
        for (int i = 0, count = _cachedCenterCallBack.Count; i < count; i++)
        {
            if (_cachedCenterCallBack[i] == null)
                continue;
            _cachedCenterCallBack[i](centeredObject);
        }
        _cachedCenterCallBack.Clear();
    }
}
