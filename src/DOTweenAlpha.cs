using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tweens the target's alpha from From to To, through its CanvasGroup or else its Graphic color.
/// </summary>
public class DOTweenAlpha : DOTweenUtil
{
    public float From = 1f;
    public float To = 1f;

    public void SetAlpha(float alpha)
    {
        Transform target = Target;
        CanvasGroup canvasGroup = target.GetComponent<CanvasGroup>();
        if (null != canvasGroup)
        {
            canvasGroup.alpha = alpha;
            return;
        }
        Graphic graphic = target.GetComponent<Graphic>();
        if (null != graphic)
        {
            Color color = graphic.color;
            color.a = alpha;
            graphic.color = color;
        }
    }

    protected override void ApplyTweenValue(float t)
    {
        SetAlpha(From + (To - From) * t);
    }
}
