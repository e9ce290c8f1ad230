using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A tween widget a DOTweenSequence can drive: a single DOTweenUtil or another sequence.
/// </summary>
public interface IDOTweenUtil
{
    UnityEvent OnDOTweenComplete { get; }
    bool IsPlaying { get; }
    void Play();
    void ResetTween();
    void SetTarget(Transform target);
}
