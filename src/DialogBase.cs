/*
 * Dialog base with an optional countdown. Update advances two timers: one fires the update handler
 * every CountTimeGap seconds, and one fires the finish handler once after the duration. The
 * duration is lengthened for long message text. A duration of -1 means the dialog never expires.
 * DestroySelf removes the dialog through UIManager and then raises OnDestroyEvent.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

/// <summary>
/// 对话框基类
/// </summary>
public abstract class DialogBase : BasePopupPanel
{
    /// <summary>
    /// message
    /// </summary>
    public Text LabelContent;

    #region 自动隐藏
    protected bool _countTimeEnable;
    protected float _cacheTimeCount;
    /// <summary>
    /// 倒计时间隔
    /// </summary>
    public float CountTimeGap = 1;
    /// <summary>
    /// 存活的时间长度, 如果为-1则永久存在,默认30s
    /// </summary>
    public float CountTimeDuration = 30;
    protected float _counterTime;
    protected Action _counterUpdateHandler;
    protected Action _counterFinishHandler;

    /// <summary>
    /// 自动提升持有时间的字数限制
    /// </summary>
    [Tooltip("超过AutoCountTimeTextLimit字后自动增长时间")]
    public int AutoIncreaseTimeTextLimit = 10;
    /// <summary>
    /// 文本长度增加时,增加的时间步长
    /// </summary>
    [Tooltip("每多一个字(中文字符),增加IncreaseTimeTextGap秒")]
    public float IncreaseTimeTextGap = 0.2f;
    /// <summary>
    /// 缓存一下设置的时间
    /// </summary>
    protected float _cachedCountTimeDuration;

    #endregion

    #region properties

    public float CounterTime
    {
        get
        {
            return _counterTime;
        }
    }

    #endregion

    #region event

    public event System.Action OnDestroyEvent;

    #endregion

    #region API

    protected override void Start()
    {
        base.Start();
        // The configured duration is copied here, so the text-length extension in UpdateDuration
        // never changes the inspector value.
        _cachedCountTimeDuration = CountTimeDuration;
        UpdateDuration();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="content"></param>
    public virtual void Init(string content)
    {
        SetContent(content);
    }

    /// <summary>
    /// 设置内容
    /// </summary>
    /// <param name="content"></param>
    public virtual void SetContent(string content)
    {
        LabelContent.text = content;
        UpdateDuration();
    }

    public virtual void SetCountTimeDuration(float duration)
    {
        _cachedCountTimeDuration = duration;
        CountTimeDuration = duration;
        UpdateDuration();
    }

    public virtual void DestroySelf()
    {
        UIManager.Instance.DestroyDialog(this);

        if (OnDestroyEvent != null)
        {
            OnDestroyEvent();
        }
    }
    #endregion

    #region private


    protected virtual void Update()
    {
        if (_countTimeEnable)
        {
            _cacheTimeCount += Time.deltaTime;

            // The update handler fires on the first frame after the gap is exceeded. The
            // accumulator then restarts at zero, so any leftover time is discarded.
            if (_cacheTimeCount > CountTimeGap)
            {
                OnCounterUpdate();
                _cacheTimeCount = 0;
            }

            _counterTime += Time.deltaTime;

            // Finish fires once: counting is switched off right after. A -1 duration never
            // finishes.
            if (_counterTime > _cachedCountTimeDuration && _cachedCountTimeDuration != -1)
            {
                OnCounterFinish();
                _countTimeEnable = false;
            }
        }
    }

    protected virtual void OnCounterUpdate()
    {
        if (_counterUpdateHandler != null)
        {
            _counterUpdateHandler();
        }
    }

    protected virtual void OnCounterFinish()
    {
        if (_counterFinishHandler != null)
        {
            _counterFinishHandler();
        }
    }

    public virtual void SetTimeCounter(bool countTimeEnable, float countDuration, Action updateHandler, Action finishHandler)
    {
        _countTimeEnable = countTimeEnable;
        // The duration is set first, extended for the current text, and both timers restart from
        // zero. Calling this again restarts an active countdown.
        SetCountTimeDuration(countDuration);
        _counterUpdateHandler = updateHandler;
        _counterFinishHandler = finishHandler;

        _cacheTimeCount = 0f;
        _counterTime = 0f;
    }

    public virtual void SetTimeCounter(bool countTimeEnable, Action updateHandler, Action finishHandler)
    {
        SetTimeCounter(countTimeEnable, CountTimeDuration, updateHandler, finishHandler);
    }

    protected virtual void UpdateDuration()
    {
        if (string.IsNullOrEmpty(LabelContent.text))
        {
            return;
        }
        // Each character beyond the limit adds IncreaseTimeTextGap. With 25 characters, limit 10,
        // gap 0.2 and duration 30, that is 30+15*0.2 = 33 seconds. The value is always computed
        // from CountTimeDuration, so repeated calls do not pile up.
        var overWords = LabelContent.text.Length - AutoIncreaseTimeTextLimit;
        if (overWords > 0 && CountTimeDuration != -1)
        {
            _cachedCountTimeDuration = CountTimeDuration + overWords * IncreaseTimeTextGap;
        }
    }

    #endregion

    #region Nested type

    public enum DialogResult
    {
        None,
        Yes,
        No
    }
    /// <summary>
    /// The handler receives the button result together with the arguments given at Init.
    /// </summary>
    public delegate void DialogHandler(DialogResult result, params object[] args);
    #endregion
}
