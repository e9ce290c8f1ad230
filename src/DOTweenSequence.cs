using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Plays tween widgets as one sequence on a shared Target. After SequenceStartDelay the sync
/// widgets start together with the first of AsyncTweenWidgets; each async widget starts when the
/// one before it is done. When all are done the sequence completes and is set up again for the
/// next play. By default the main widget is the first tween widget on this object (a
/// DOTweenPosition where none is set up yet), and the other widgets on it play in sync.
/// </summary>
public class DOTweenSequence : MonoBehaviour, IDOTweenUtil
{
    public float SequenceStartDelay;
    public bool AutoPlayOnEnable = true;
    /// <summary>
    /// 动画分组, 默认为物体名
    /// </summary>
    public string TweenGroup;

    [SerializeField]
    private UnityEvent _onDOTweenComplete = new UnityEvent();
    public UnityEvent OnDOTweenComplete
    {
        get { return _onDOTweenComplete; }
    }

    public event Action<DOTweenSequence> OnDoTweenCommpleteAction;

    public IDOTweenUtil MainTweenWidget { get; private set; }
    public IDOTweenUtil[] AsyncTweenWidgets { get; protected set; }
    public Transform Target { get; set; }
    public object UsedData { get; set; }

    public bool IsPlaying
    {
        get { return _isPlaying; }
    }

    private IDOTweenUtil[] _asyncTweens = new IDOTweenUtil[0];
    private IDOTweenUtil[] _syncTweens = new IDOTweenUtil[0];
    private bool _isPlaying;
    private bool _started;
    private float _delayLeft;
    private int _stepIndex;
    private bool _autoPlayPending;

    protected virtual void Awake()
    {
        if (string.IsNullOrEmpty(TweenGroup))
        {
            TweenGroup = gameObject.name;
        }

        DOTweenUtil[] widgets = GetComponents<DOTweenUtil>();
        if (widgets.Length > 0)
        {
            MainTweenWidget = widgets[0];
        }
        else
        {
            MainTweenWidget = GetComponent<DOTweenPosition>();
        }

        CachedAsyncTweenWidget();

        var syncTweens = new List<IDOTweenUtil>();
        for (int i = 0; i < widgets.Length; i++)
        {
            if (Array.IndexOf(AsyncTweenWidgets, widgets[i]) < 0)
            {
                syncTweens.Add(widgets[i]);
            }
        }
        SetupSequence(AsyncTweenWidgets, syncTweens.ToArray(), true);
    }

    protected virtual void OnDestroy()
    {
        _isPlaying = false;
        OnDoTweenCommpleteAction = null;
    }

    protected virtual void CachedAsyncTweenWidget()
    {
        AsyncTweenWidgets = null != MainTweenWidget ? new IDOTweenUtil[] { MainTweenWidget } : new IDOTweenUtil[0];
    }

    /// <summary>
    /// Takes the widgets to play. At init the widgets are kept from playing on their own; after
    /// each completion it is called again (isInit false) to ready the next play.
    /// </summary>
    protected virtual void SetupSequence(IDOTweenUtil[] asyncTweens, IDOTweenUtil[] syncTweens, bool isInit)
    {
        _asyncTweens = null != asyncTweens ? asyncTweens : new IDOTweenUtil[0];
        _syncTweens = null != syncTweens ? syncTweens : new IDOTweenUtil[0];
        if (!isInit)
        {
            return;
        }
        StopAutoPlay(_asyncTweens);
        StopAutoPlay(_syncTweens);
    }

    public void SetTarget(Transform target)
    {
        Target = target;
        ApplyTarget();
    }

    /// <summary>
    /// Stops the sequence and rewinds every widget.
    /// </summary>
    public void ResetSequence()
    {
        _isPlaying = false;
        _started = false;
        ApplyTarget();
        ForEachTween(_asyncTweens, tween => tween.ResetTween());
        ForEachTween(_syncTweens, tween => tween.ResetTween());
    }

    public void ResetTween()
    {
        ResetSequence();
    }

    public virtual void Play()
    {
        ApplyTarget();
        _isPlaying = true;
        _started = false;
        _autoPlayPending = false;
        _delayLeft = SequenceStartDelay;
        _stepIndex = -1;
    }

    protected virtual void UpdateTweening()
    {
        if (!_isPlaying)
        {
            return;
        }

        if (!_started)
        {
            _delayLeft -= Time.deltaTime;
            if (_delayLeft > 0f)
            {
                return;
            }
            _started = true;
            ForEachTween(_syncTweens, tween => tween.Play());
        }

        while (true)
        {
            if (_stepIndex >= 0 && _stepIndex < _asyncTweens.Length && IsTweenPlaying(_asyncTweens[_stepIndex]))
            {
                return;
            }
            _stepIndex++;
            if (_stepIndex >= _asyncTweens.Length)
            {
                break;
            }
            if (IsAlive(_asyncTweens[_stepIndex]))
            {
                _asyncTweens[_stepIndex].Play();
            }
        }

        for (int i = 0; i < _syncTweens.Length; i++)
        {
            if (IsTweenPlaying(_syncTweens[i]))
            {
                return;
            }
        }

        _isPlaying = false;
        SetupSequence(AsyncTweenWidgets, _syncTweens, false);
        OnSequenceCallback();
        _onDOTweenComplete.Invoke();
        if (null != OnDoTweenCommpleteAction)
        {
            OnDoTweenCommpleteAction(this);
        }
    }

    /// <summary>
    /// Called when the sequence is done, before the completion events.
    /// </summary>
    protected virtual void OnSequenceCallback()
    {
    }

    private void OnEnable()
    {
        _autoPlayPending = true;
    }

    private void Update()
    {
        if (_autoPlayPending)
        {
            _autoPlayPending = false;
            if (AutoPlayOnEnable && !_isPlaying)
            {
                Play();
            }
        }
        UpdateTweening();
    }

    private void ApplyTarget()
    {
        if (null == Target)
        {
            return;
        }
        Transform target = Target;
        ForEachTween(_asyncTweens, tween => tween.SetTarget(target));
        ForEachTween(_syncTweens, tween => tween.SetTarget(target));
    }

    private static void StopAutoPlay(IDOTweenUtil[] tweens)
    {
        for (int i = 0; i < tweens.Length; i++)
        {
            DOTweenUtil widget = tweens[i] as DOTweenUtil;
            if (null != widget)
            {
                widget.AutoPlayOnEnable = false;
            }
            DOTweenSequence sequence = tweens[i] as DOTweenSequence;
            if (null != sequence)
            {
                sequence.AutoPlayOnEnable = false;
            }
        }
    }

    private static void ForEachTween(IDOTweenUtil[] tweens, Action<IDOTweenUtil> action)
    {
        for (int i = 0; i < tweens.Length; i++)
        {
            if (IsAlive(tweens[i]))
            {
                action(tweens[i]);
            }
        }
    }

    private static bool IsTweenPlaying(IDOTweenUtil tween)
    {
        return IsAlive(tween) && tween.IsPlaying;
    }

    private static bool IsAlive(IDOTweenUtil tween)
    {
        // Unity's null test, so destroyed widgets are skipped.
        return null != (tween as UnityEngine.Object);
    }
}
