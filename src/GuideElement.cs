/*
 * A guide node in a tree. It starts when one of its listed trigger events arrives (lifecycle
 * callbacks, or a click or drag on GuideTriggerEventGO), provided guides are enabled and the
 * stored guide index is below its own or ignored. Once started, it runs its start events,
 * optionally after a delay. While running, it listens on GuideManager for its GuideTriggerEvents,
 * filtered by ExtraParams, and Update walks GuideElementArray to execute children one at a time.
 * It finishes after its last child, storing GuideIndex as progress unless IgnoreGuideIndex is set.
 * The flags _excuted and _activing together give three states: not run, running and finished.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

[Serializable]
public class GuideElement : ImplMonoBehaviour
{
    /// <summary>
    /// The ordering key compared with GuideManager.CurGuideIndex. The element may start only while
    /// the stored index is lower, and finishing stores this value when the index is not ignored.
    /// </summary>
    public Int32 GuideIndex;
    /// <summary>
    /// 忽略指引索引触发(优先级最高)
    /// </summary>
    [Tooltip("忽略指引索引触发(优先级最高)")]
    public Boolean IgnoreGuideIndex = true;
    /// <summary>
    /// 指引标志
    /// </summary>
    [Tooltip("指引标志")]
    public String GuideTag = String.Empty;
    /// <summary>
    /// 强行等待子节点完成
    /// </summary>
    [Tooltip("强行等待子节点完成")]
    public Boolean ForceWaitToComplete;

    /// <summary>
    /// 触发本指引的事件(若作为子指引,则会由父级指引触发)
    /// </summary>
    [Space(5)]
    [Tooltip("触发本指引的事件(若作为子指引,则会由父级指引触发)")]
    public List<GuideTriggerEventType> GuideTriggerTypeList = new List<GuideTriggerEventType>(0);
    /// <summary>
    /// The object whose click and drag-begin are watched when kClickEvent or kDragBeginEvent is
    /// listed. The handlers are hooked in Start and removed in OnDestroy.
    /// </summary>
    public GameObject GuideTriggerEventGO;

    /// <summary>
    /// 执行本指引的"前摇"
    /// </summary>
    [Space(5)]
    [Tooltip("执行本指引的\"前摇\"")]
    public Single InvokeExecuteEventDelay;

    /// <summary>
    /// 本指引开始时,执行的事件
    /// </summary>
    [Tooltip("本指引开始时,执行的事件")]
    public UnityEvent[] GuideExcuteEventArray;

    /// <summary>
    /// 本指引过程中接收的事件
    /// </summary>
    [Space(5)]
    [Tooltip("本指引过程中接收的事件")]
    public GuideTriggerEventWidget[] GuideTriggerEvents;

    /// <summary>
    /// 本指引结束时,执行的事件
    /// </summary>
    [Space(5)]
    [Tooltip("本指引结束时,执行的事件")]
    public UnityEvent[] GuideFinishedEventArray;

    /// <summary>
    /// 子指引数组
    /// </summary>
    [Space(10)]
    [Tooltip("子指引数组")]
    public GuideElement[] GuideElementArray;

    /// <summary>
    /// _excuted is set on the first execution and cleared only by ReSetGuide, so ExcuteGuide runs
    /// once per reset; _activing is true from execution until finish.
    /// </summary>
    private Boolean _excuted;
    private Boolean _activing;

    public Boolean Excuted
    {
        get
        {
            return _excuted;
        }
    }

    public Boolean Activing
    {
        get
        {
            return _activing;
        }
    }

    /// <summary>
    /// True when executed and no longer active; an element that never executed is not Finished.
    /// </summary>
    public Boolean Finished
    {
        get
        {
            return _excuted && !_activing;
        }
    }

    [Header("ExtraParams")]
    public GuideBattleCardInfoKeywordParam[] BattleCardInfoKeywordParams;
    public GuideBattleCardInfoAllSeeParam[] BattleCardInfoAllSeeParams;
    public GuideBattleCardInfoFieldEffectParam[] BattleCardInfoFieldEffectParams;

    /// <summary>
    /// Created lazily by AddExtraParam and stays null when no parameter was added; it is passed as
    /// is to GuideManager's match check.
    /// </summary>
    protected List<GuideElementExtraParams> ExtraParams;

    protected override void Awake()
    {
        base.Awake();
        TryStartGuide(GuideTriggerEventType.kAwake);
        // The three parameter arrays are read by Length, so they must be non-null; null entries
        // inside them are dropped by AddExtraParam.
        for (Int32 i = 0, cnt = BattleCardInfoKeywordParams.Length; i < cnt; i++)
        {
            AddExtraParam(BattleCardInfoKeywordParams[i]);
        }
        for(Int32 i = 0, cnt = BattleCardInfoAllSeeParams.Length; i < cnt; i++)
        {
            AddExtraParam(BattleCardInfoAllSeeParams[i]);
        }
        for (Int32 i = 0, cnt = BattleCardInfoFieldEffectParams.Length; i < cnt; i++)
        {
            AddExtraParam(BattleCardInfoFieldEffectParams[i]);
        }
    }

    protected override void Start()
    {
        base.Start();
        // Click and drag hooks are installed before the kStart trigger is tested.
        InitEvent();
        TryStartGuide(GuideTriggerEventType.kStart);
    }

    protected override void OnDisable()
    {
        // Disable and destroy can themselves start a guide when listed as triggers; on destroy
        // this happens before the handlers are removed.
        TryStartGuide(GuideTriggerEventType.kDisable);
        base.OnDisable();
    }

    protected override void OnDestroy()
    {
        TryStartGuide(GuideTriggerEventType.kDestroy);
        RemoveEvent();
        base.OnDestroy();
    }

    private void TryStartGuide(GuideTriggerEventType triggerType)
    {
        if(CheckGuideEnable(triggerType))
        {
            DoGuideStart();
        }
    }

    /// <summary>
    /// Passes only when guides are enabled, the stored index is below GuideIndex or
    /// IgnoreGuideIndex is set, the element is not running, and the trigger is listed or is kAny.
    /// E.g. with CurGuideIndex 5, GuideIndex 6 passes, while GuideIndex 5 fails unless the index is
    /// ignored. A finished element can pass again, but ExcuteGuide then returns early until
    /// ReSetGuide.
    /// </summary>
    protected virtual Boolean CheckGuideEnable(GuideTriggerEventType triggerType)
    {
        Boolean checkPass = false;
        if(GuideManager.Instance.IsGuideEnable)
        {
            if (GuideManager.Instance.CurGuideIndex < GuideIndex || IgnoreGuideIndex)
            {
                if (!_activing)
                {
                    checkPass = GuideTriggerTypeList.Contains(triggerType) || triggerType == GuideTriggerEventType.kAny;
                }
            }
        }
        return checkPass;
    }

    protected virtual void InitEvent()
    {
        if(null != GuideTriggerEventGO)
        {
            // Which hooks are added depends on the trigger list; RemoveEvent applies the same
            // tests so that exactly the added handlers are removed.
            if (GuideTriggerTypeList.Contains(GuideTriggerEventType.kClickEvent))
            {
                UIEventTrigger.Get(GuideTriggerEventGO).OnClick += OnGuideTriggerEventGOClick;
            }
            if (GuideTriggerTypeList.Contains(GuideTriggerEventType.kDragBeginEvent))
            {
                UIEventTrigger.Get(GuideTriggerEventGO).OnDragBegin += OnGuideTriggerEventGODragBegin;
            }
        }
    }

    protected virtual void RemoveEvent()
    {
        if (null != GuideTriggerEventGO)
        {
            if (GuideTriggerTypeList.Contains(GuideTriggerEventType.kClickEvent))
            {
                UIEventTrigger.Get(GuideTriggerEventGO).OnClick -= OnGuideTriggerEventGOClick;
            }
            if (GuideTriggerTypeList.Contains(GuideTriggerEventType.kDragBeginEvent))
            {
                UIEventTrigger.Get(GuideTriggerEventGO).OnDragBegin -= OnGuideTriggerEventGODragBegin;
            }
        }
        // Also drops any manager listeners still held by a guide that is running when destroyed.
        RemoveGuideTriggerEvent();
    }

    private void OnGuideTriggerEventGOClick(PointerEventData eventData)
    {
        TryStartGuide(GuideTriggerEventType.kClickEvent);
    }

    private void OnGuideTriggerEventGODragBegin(PointerEventData eventData)
    {
        TryStartGuide(GuideTriggerEventType.kDragBeginEvent);
    }

    protected virtual void DoGuideStart()
    {
        ExcuteGuide();
    }

    protected virtual void DoGuideFinish()
    {
        // Progress is stored only for elements that take part in index ordering.
        if (!IgnoreGuideIndex)
        {
            GuideManager.Instance.SetGuideIndex(GuideIndex, false);
        }
        FinishGuide();
    }

    public virtual void ExcuteGuide()
    {
        if (_excuted)
        {
            return;
        }
        DoExecuteGuide();
    }

    protected virtual void DoExecuteGuide()
    {
        // The flags are set before the start events run, so a start event can already see the
        // guide as active and finish it.
        _excuted = true;
        _activing = true;
        // A delay of exactly 0 runs the start events in this call; any other value queues them on
        // the main thread through Loom, to run after InvokeExecuteEventDelay.
        if(InvokeExecuteEventDelay == 0)
        {
            DoInvokeExecuteEvent();
        }
        else
        {
            Loom.QueueOnMainThreadWithDely(DoInvokeExecuteEvent, InvokeExecuteEventDelay);
        }
        DYLogger.LogFormat(gameObject, "execute the guide {0}", gameObject.name);
    }

    private void DoInvokeExecuteEvent()
    {
        // A delayed call can arrive after the object is destroyed (Unity's == null) or after the
        // guide has finished; in both cases nothing is registered or invoked.
        if (this == null || !_activing)
        {
            return;
        }
        // The guide listens for its trigger events only while running: they are added here and
        // removed in DoFinishGuide.
        AddGuideTriggerEvent();
        if (null != GuideExcuteEventArray)
        {
            for (Int32 i = 0, cnt = GuideExcuteEventArray.Length; i < cnt; i++)
            {
                GuideExcuteEventArray[i].Invoke();
            }
        }
    }

    public virtual void FinishGuide()
    {
        if (!Activing)
        {
            return;
        }
        DoFinishGuide();
    }

    protected virtual void DoFinishGuide()
    {
        // _activing is cleared first, so a finish event that calls FinishGuide again returns
        // early.
        _activing = false;
        RemoveGuideTriggerEvent();
        if (null != GuideFinishedEventArray)
        {
            for (Int32 i = 0, cnt = GuideFinishedEventArray.Length; i < cnt; i++)
            {
                GuideFinishedEventArray[i].Invoke();
            }
        }
        DYLogger.LogFormat(gameObject, "finish the guide {0}", gameObject.name);
    }

    /// <summary>
    /// Finishes the element if it is running and clears _excuted so it can execute again, then
    /// resets every child the same way down the tree.
    /// </summary>
    public virtual void ReSetGuide()
    {
        FinishGuide();
        _excuted = false;
        if (null != GuideElementArray && GuideElementArray.Length > 0)
        {
            for (Int32 i = 0, cnt = GuideElementArray.Length; i < cnt; i++)
            {
                GuideElementArray[i].ReSetGuide();
            }
        }
    }

    /// <summary>
    /// The base version only finishes; GuideBattleActionStepItem overrides it to play the battle
    /// record first.
    /// </summary>
    public virtual void ContinueGuide()
    {
        FinishGuide();
    }

    protected void AddGuideTriggerEvent()
    {
        if (null != GuideTriggerEvents)
        {
            for (Int32 i = 0, cnt = GuideTriggerEvents.Length; i < cnt; i++)
            {
                GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEvents[i].GuideTriggerEventTypeIns, OnGuideTriggerEventHandle);
            }
        }
    }

    protected void RemoveGuideTriggerEvent()
    {
        if (null != GuideTriggerEvents)
        {
            for (Int32 i = 0, cnt = GuideTriggerEvents.Length; i < cnt; i++)
            {
                GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEvents[i].GuideTriggerEventTypeIns, OnGuideTriggerEventHandle);
            }
        }
    }

    protected virtual void OnGuideTriggerEventHandle(GuideTriggerEventType eventType, params object[] args)
    {
        // Nothing runs unless GuideManager reports that the event arguments match ExtraParams.
        if(!GuideManager.Instance.CheckGuideTriggerEventParamMatch(eventType, args, ExtraParams))
        {
            return;
        }
        if (null == GuideTriggerEvents)
        {
            return;
        }
        // Several widgets may listen for the same event type; they run in array order until one of
        // them finishes this guide, and the rest are then skipped.
        for (Int32 i = 0, cnt = GuideTriggerEvents.Length; i < cnt; i++)
        {
            if (GuideTriggerEvents[i].GuideTriggerEventTypeIns == eventType)
            {
                DYLogger.LogFormat(gameObject, "invoke !!eventType={0}", eventType);
                GuideTriggerEvents[i].GuideTriggerEventIns.Invoke();
                if (!_activing)
                {
                    break;
                }
            }
        }
    }

    public virtual void DispatchGuideTriggerEvent(String typeName)
    {
        try
        {
            // Converts the enum member's name into a value. Enum.Parse throws on an unknown name,
            // and that case is only logged, so nothing is dispatched.
            object parseRes = Enum.Parse(typeof(GuideTriggerEventType), typeName);
            if (null != parseRes)
            {
                GuideManager.Instance.DispatchGuideTriggerEvent((GuideTriggerEventType)parseRes);
            }
        }
        catch (Exception e)
        {
            DYLogger.LogError("parse trigger type fail! " + typeName + "\n" + e.Message);
        }
    }

    protected void AddExtraParam(GuideElementExtraParams extraParam)
    {
        if (null == extraParam)
        {
            return;
        }
        if (null == ExtraParams)
        {
            ExtraParams = new List<GuideElementExtraParams>();
        }
        ExtraParams.Add(extraParam);
    }

    protected virtual Boolean CheckGuideCoroutine()
    {
        // Children are driven only while this guide is running and has a child array.
        if (!_activing)
        {
            return false;
        }
        if (null == GuideElementArray)
        {
            return false;
        }
        return true;
    }

    protected virtual void DoUpdate()
    {
        GuideElement curGuideStep = null;
        Int32 curGuideIndex = GuideManager.Instance.CurGuideIndex;

        Int32 i = 0;
        // Children run one at a time in array order. The loop stops at a running child, or after
        // executing the first child not yet executed. It skips null, inactive, already executed
        // and behind-progress children.
        Int32 childCount = GuideElementArray.Length;
        for (; i < childCount; i++)
        {
            curGuideStep = GuideElementArray[i];
            if (null == curGuideStep)
            {
                continue;
            }
            if (!curGuideStep.gameObject.activeSelf)
            {
                continue;
            }
            // A child ordered before the stored progress counts as done and is finished without
            // running.
            if (IsBehindProgress(curGuideStep, curGuideIndex))
            {
                curGuideStep.FinishGuide();
                continue;
            }

            if (curGuideStep.Activing)
            {
                break;
            }
            if (curGuideStep.Excuted)
            {
                continue;
            }
            curGuideStep.ExcuteGuide();
            break;
        }

        // When every child is passed without a break and the last child examined has finished or
        // was skipped as behind the stored progress, this guide finishes.
        if (i >= childCount && null != curGuideStep && (curGuideStep.Finished
            || (curGuideStep.gameObject.activeSelf && IsBehindProgress(curGuideStep, curGuideIndex))))
        {
            DoGuideFinish();
        }
    }

    private static bool IsBehindProgress(GuideElement step, Int32 curGuideIndex)
    {
        // True for a child that takes part in index ordering, is not forced to wait, and whose
        // GuideIndex is below the stored one; e.g. with CurGuideIndex 4, GuideIndex 3 is behind
        // and GuideIndex 4 is not.
        return !step.IgnoreGuideIndex && !step.ForceWaitToComplete && step.GuideIndex < curGuideIndex;
    }

    /// <summary>
    /// Per-frame driver: subclasses change when it runs through CheckGuideCoroutine and what it
    /// does through DoUpdate.
    /// </summary>
    private void Update()
    {
        if(!CheckGuideCoroutine())
        {
            return;
        }
        DoUpdate();
    }

    /// <summary>
    /// 设置完成指引索引(由当前进度开始执行)
    /// </summary>
    public void SetCompleteGuideIndex(Int32 index)
    {
        GuideManager.Instance.SetGuideIndex(index, false);
    }

    /// <summary>
    /// 强制等待所有子对象完成
    /// </summary>
    public void SetForceWaitToComplete(Boolean value)
    {
        ForceWaitToComplete = value;
    }

    /// <summary>
    /// 设置所有指引都已经完成
    /// </summary>
    public void SetAllGuideFinished(Boolean value)
    {
        GuideManager.Instance.SetGuideAllFinished(value);
    }

    /// <summary>
    /// 开始新手战斗,1-该序号与界面中存在的对应(1.铁头战尸,2.REGGIE)
    /// </summary>
    public void StartGuideBattle(Int32 levelIndex)
    {
        GuideConst.GuideBattleLevel level = (GuideConst.GuideBattleLevel)levelIndex;
        GuideManager.Instance.StartGuideBattle(level);
    }
}
