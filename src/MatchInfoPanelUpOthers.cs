/*
 * Holds inspector settings, RectTransforms to check and a lift height defaulting to 40, plus
 * cached transforms and a Y value.
 */
using UnityEngine;
using UnityEngine.UI;

public class MatchInfoPanelUpOthers : ImplMonoBehaviour
{
    [Header("要检查的物体")]
    public RectTransform[] CheckGoArray;

    RectTransform trans;
    RectTransform cacheTrans;

    //原始位置
    float transY;

    [Header("提升的高度")]
    public int Hight = 40;
}
