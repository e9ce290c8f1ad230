using UnityEngine;

/// <summary>
/// Tweens the target's position from From to To: the world position with WorldSpace, otherwise
/// the anchored position of a RectTransform or the local position of a plain Transform.
/// </summary>
public class DOTweenPosition : DOTweenUtil
{
    public Vector3 From;
    public Vector3 To;
    public bool WorldSpace;
    /// <summary>
    /// ResetTween 时把目标放回 From
    /// </summary>
    public bool ResetPosOnTweenReset;

    /// <summary>
    /// The target's current position in the tween's space.
    /// </summary>
    public Vector3 Value
    {
        get
        {
            Transform target = Target;
            if (WorldSpace)
            {
                return target.position;
            }
            RectTransform rectTrans = target as RectTransform;
            return null != rectTrans ? rectTrans.anchoredPosition3D : target.localPosition;
        }
    }

    public void SetPosition(Vector3 pos)
    {
        Transform target = Target;
        if (WorldSpace)
        {
            target.position = pos;
            return;
        }
        RectTransform rectTrans = target as RectTransform;
        if (null != rectTrans)
        {
            rectTrans.anchoredPosition3D = pos;
        }
        else
        {
            target.localPosition = pos;
        }
    }

    public void SetPosition(Vector2 pos)
    {
        SetPosition(new Vector3(pos.x, pos.y, Value.z));
    }

    protected override void ApplyTweenValue(float t)
    {
        SetPosition(Vector3.LerpUnclamped(From, To, t));
    }

    protected override void OnResetTween()
    {
        if (ResetPosOnTweenReset)
        {
            SetPosition(From);
        }
    }
}
