using UnityEngine;

/// <summary>
/// Tweens the target's local euler angles from From to To.
/// </summary>
public class DOTweenRotation : DOTweenUtil
{
    public Vector3 From;
    public Vector3 To;

    protected override void ApplyTweenValue(float t)
    {
        Target.localRotation = Quaternion.Euler(Vector3.LerpUnclamped(From, To, t));
    }
}
