using System;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

/// <summary>
/// Base of the tween widgets (position, alpha, scale, rotation). The tween runs on the frame loop:
/// after StartDelay it goes from From to To in Duration seconds, LoopTime times (below zero loops
/// for ever), then it disables itself and raises OnDOTweenComplete and OnDoTweenCommpleteAction.
/// On its own the base only keeps time, which is what the layout spring uses it for.
/// </summary>
public class DOTweenUtil : MonoBehaviour, IDOTweenUtil
{
    public float Duration = 0.3f;
    public float StartDelay;
    public Ease EaseType = Ease.Linear;
    public int LoopTime = 1;
    /// <summary>
    /// 激活时自动播放 (from the first frame after being enabled)
    /// </summary>
    public bool AutoPlayOnEnable = true;

    [SerializeField]
    private UnityEvent _onDOTweenComplete = new UnityEvent();
    public UnityEvent OnDOTweenComplete
    {
        get { return _onDOTweenComplete; }
    }

    public event Action<DOTweenUtil> OnDoTweenCommpleteAction;

    private Transform _target;
    private float _factor;
    private bool _forward = true;
    private bool _isPlaying;
    private float _delayLeft;
    private int _loopCount;
    private bool _autoPlayPending;

    /// <summary>
    /// The tweened transform; this object's own unless another was set.
    /// </summary>
    public Transform Target
    {
        get { return null != _target ? _target : transform; }
        set { SetTarget(value); }
    }

    public bool IsPlaying
    {
        get { return _isPlaying; }
    }

    public static void PlayTweens(DOTweenUtil[] tweens)
    {
        if (null == tweens)
        {
            return;
        }
        for (int i = 0; i < tweens.Length; i++)
        {
            if (null != tweens[i])
            {
                tweens[i].Play();
            }
        }
    }

    public static void ResetTweens(DOTweenUtil[] tweens)
    {
        if (null == tweens)
        {
            return;
        }
        for (int i = 0; i < tweens.Length; i++)
        {
            if (null != tweens[i])
            {
                tweens[i].ResetTween();
            }
        }
    }

    public virtual void SetTarget(Transform target)
    {
        _target = target;
    }

    public void Play()
    {
        Play(true);
    }

    /// <summary>
    /// Goes on from where the tween is; a tween already at its end in that direction starts over.
    /// </summary>
    public void Play(bool forward)
    {
        _forward = forward;
        if (!_isPlaying)
        {
            if (forward ? _factor >= 1f : _factor <= 0f)
            {
                _factor = forward ? 0f : 1f;
            }
            _delayLeft = StartDelay;
            _loopCount = 0;
        }
        _isPlaying = true;
        _autoPlayPending = false;
        if (!enabled)
        {
            enabled = true;
        }
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayBackward()
    {
        Play(false);
    }

    public void Pause()
    {
        _isPlaying = false;
    }

    /// <summary>
    /// Stops the tween without completing it.
    /// </summary>
    public void DOKill()
    {
        _isPlaying = false;
    }

    /// <summary>
    /// Stops and rewinds to the start, ready for a Play with the current settings.
    /// </summary>
    public void ApplyDOTweenSetup()
    {
        _isPlaying = false;
        _factor = 0f;
        _forward = true;
    }

    public void ResetTween()
    {
        ApplyDOTweenSetup();
        OnResetTween();
    }

    public void Restart()
    {
        ResetTween();
        Play(true);
    }

    /// <summary>
    /// Applies the tween at the eased progress t (0 at From, 1 at To).
    /// </summary>
    protected virtual void ApplyTweenValue(float t)
    {
    }

    protected virtual void OnResetTween()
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
                Play(true);
            }
        }
        if (!_isPlaying)
        {
            return;
        }

        float dt = Time.deltaTime;
        if (_delayLeft > 0f)
        {
            _delayLeft -= dt;
            if (_delayLeft > 0f)
            {
                return;
            }
            dt = -_delayLeft;
            _delayLeft = 0f;
        }

        float step = Duration > 0f ? dt / Duration : 1f;
        _factor += _forward ? step : -step;
        if (_forward ? _factor < 1f : _factor > 0f)
        {
            ApplyTweenValue(Evaluate(_factor));
            return;
        }

        _loopCount++;
        if (LoopTime < 0 || _loopCount < LoopTime)
        {
            _factor = _forward ? 0f : 1f;
            ApplyTweenValue(Evaluate(_factor));
            return;
        }

        _factor = _forward ? 1f : 0f;
        ApplyTweenValue(Evaluate(_factor));
        _isPlaying = false;
        // Disabled like a finished tweener, so enabling it again replays it when it autoplays.
        enabled = false;
        _onDOTweenComplete.Invoke();
        if (null != OnDoTweenCommpleteAction)
        {
            OnDoTweenCommpleteAction(this);
        }
    }

    private float Evaluate(float t)
    {
        switch (EaseType)
        {
            case Ease.OutSine:
                return (float)Math.Sin(t * Math.PI * 0.5);
            case Ease.OutQuad:
                return 1f - (1f - t) * (1f - t);
            default:
                return t;
        }
    }
}
