/*
 * A guide element for the guide battle. On Awake it destroys its own object when no guide battle
 * is active. While a battle is active, it drives its child steps by the battle record's current
 * action index rather than the guide index. Each frame it executes the first active
 * GuideBattleActionStepItem whose ActionIndex equals that index and finishes steps with lower
 * indexes. It finishes itself once the loop runs to the end and the last step examined has
 * finished.
 */
using System;
using UnityEngine;

public class GuideBattleElement : GuideElement
{
    protected override void Awake()
    {
        base.Awake();
        // A disabled component is left in place even when no guide battle is active.
        if (!this.enabled)
        {
            return;
        }
        if (!GuideManager.Instance.IsGuideBattleActive)
        {
            GameObject.Destroy(this.gameObject);
        }
    }

    protected override Boolean CheckGuideCoroutine()
    {
        if (!GuideManager.Instance.IsGuideBattleActive)
        {
            return false;
        }

        return base.CheckGuideCoroutine();
    }

    protected override void DoUpdate()
    {
        Int32 curActionIndex = GuideManager.Instance.CurBattleRecordActionIndex;
        GuideBattleActionStepItem curGuideStep = null;

        Int32 i = 0;
        Int32 childCount = GuideElementArray.Length;
        for(; i < childCount; i++)
        {
            if (null == GuideElementArray)
            {
                continue;
            }
            // Children of other types are skipped, so only battle action steps take part.
            if (!(GuideElementArray[i] is GuideBattleActionStepItem))
            {
                continue;
            }
            curGuideStep = GuideElementArray[i] as GuideBattleActionStepItem;
            if (!curGuideStep.gameObject.activeSelf)
            {
                continue;
            }
            if (curGuideStep.ActionIndex != curActionIndex)
            {
                if (curGuideStep.ActionIndex < curActionIndex)
                {
                    curGuideStep.FinishGuide();
                }
                continue;
            }

            // A running step holds back later steps until it finishes.
            if(curGuideStep.Activing)
            {
                break;
            }
            if(curGuideStep.Excuted)
            {
                continue;
            }
            curGuideStep.ExcuteGuide();
            break;
        }

        if(i >= childCount && null != curGuideStep && curGuideStep.Finished)
        {
            DoGuideFinish();
        }
    }

    /// <summary>
    /// 设置新手进度至本关完成（自定义动作中进行调用）
    /// </summary>
    public void SetGuidePlayerLevelFinish()
    {
        GuideManager.Instance.SetGuidePlayerLevel();
    }

    public void PlayBattleRecord()
    {
        GuideManager.Instance.PlayBattleRecord();
    }
}
