/*
 * A guide step bound to one battle record action index. On Awake it registers its card-use
 * parameters with GuideManager under that index. It pauses the battle record when it executes and
 * plays it again when continued.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class GuideBattleActionStepItem : GuideElement
{
    [Space(10)]
    public Int32 ActionIndex;

    [Header("Extra Param")]
    [Tooltip("使用牌参数匹配")]
    public GuideBattleActionStepCardUseParam CardUseParam;

    protected override void Awake()
    {
        AddExtraParam(CardUseParam);
        GuideManager.Instance.RegisteBattleActionStepExtraParams(ActionIndex, ExtraParams);
        base.Awake();
    }

    protected override void DoExecuteGuide()
    {
        GuideManager.Instance.PauseBattleRecord();
        base.DoExecuteGuide();
    }

    protected override void DoFinishGuide()
    {
        base.DoFinishGuide();
    }

    public override void ContinueGuide()
    {
        GuideManager.Instance.PlayBattleRecord();
        base.ContinueGuide();
    }
}
