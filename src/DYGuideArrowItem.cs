/*
 * Draws a guide arrow between two UI points and moves a hand along it. Start calls Init, which
 * sets the hand tween to run from FromTrans to ToTrans in world space and rotates ArrowTrans
 * toward ToTrans. It then places ArrowHeadTrans at the far end and fills the gap with copies of
 * ArrowTailTrans.
 */
using UnityEngine;

public class DYGuideArrowItem : ImplMonoBehaviour
{
    public RectTransform FromTrans;
    public RectTransform ToTrans;
    public DOTweenPosition HandTweenPosWidget;

    public RectTransform ArrowTrans;

    public RectTransform ArrowHeadTrans;

    public RectTransform ArrowTailTrans;

    public float ArrowTailLength;

    public float ArrowHeadOffset;

    public RectTransform HandTrans;

    float _cachedCanvasScale = 0.18f;

    protected override void Awake()
    {
        base.Awake();

        FromTrans.sizeDelta = Vector2.one * 2.0f;
        ToTrans.sizeDelta = Vector2.one * 2.0f;
    }

    protected override void Start()
    {
        base.Start();

        Init();
    }

    [ContextMenu("apply")]
    void Init()
    {
        // A zero value is replaced, so the distance division below never divides by zero.
        if (_cachedCanvasScale == 0.0f)
        {
            _cachedCanvasScale = 0.18f;
        }

        Vector3 from = FromTrans.position;
        Vector3 to = ToTrans.position;
        HandTweenPosWidget.From = from;
        HandTweenPosWidget.To = to;
        HandTweenPosWidget.WorldSpace = true;
        HandTweenPosWidget.Restart();
        ArrowTrans.position = from;
        // Rotates about z by the angle between the direction and up, negated when the target lies
        // to the right: a direction of (1,0) gives 90 degrees, turned to -90 so local up points
        // right.
        ArrowTrans.eulerAngles = Vector3.Angle(to - from, Vector3.up) * Vector3.forward * ((to - from).x > 0.0f ? -1 : 1);
        float dis = Vector3.Distance(from, to) / _cachedCanvasScale;
        ArrowHeadTrans.anchoredPosition3D = new Vector3(0.0f, dis, 0.0f);
        ArrowTailTrans.anchoredPosition3D = Vector3.zero;
        // The cast truncates. For example, dis 100, ArrowHeadOffset 10 and ArrowTailLength 20 give
        // 4 copies at 20, 40, 60 and 80, beside the original tail at 0.
        int count = (int)((dis - ArrowHeadOffset) / ArrowTailLength);
        for (int i = 0; i < count; ++i)
        {
            GameObject go = (GameObject)Instantiate(ArrowTailTrans.gameObject);
            go.transform.SetParent(ArrowTrans, false);
            RectTransform rt = go.transform as RectTransform;
            rt.anchoredPosition = Vector2.up * (i + 1) * ArrowTailLength;
        }
        // Moved last so the head draws above the tail copies, which were added as later siblings.
        ArrowHeadTrans.SetAsLastSibling();
    }

}
