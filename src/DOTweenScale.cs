using UnityEngine;

/// <summary>
/// Tweens the target's local scale from From to To.
/// </summary>
public class DOTweenScale : DOTweenUtil
{
    public Vector3 From = Vector3.one;
    public Vector3 To = Vector3.one;

    protected override void ApplyTweenValue(float t)
    {
        Target.localScale = Vector3.LerpUnclamped(From, To, t);
    }
}
