/*
 * Holds the expected values of one card use in a guide step and tests a fired kOnCardUse event
 * against them. The args are read by position: 0 is the card ID, 1 the list of target card IDs, 2
 * the list of target fields, 3 the use field and 4 the side player ID. A member left at 0, null,
 * empty or kUnknow sets no condition, so an empty parameter matches any card use.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class GuideBattleActionStepCardUseParam : GuideElementExtraParams
{
    [UnityEngine.Tooltip("使用牌ID")]
    public Int32 CardID;

    [UnityEngine.Tooltip("牌目标牌(ID)")]
    public Int32[] CardTargetIDs;

    [UnityEngine.Tooltip("牌目标区域")]
    public BattleFieldTargetInfo[] FieldTargets;

    [UnityEngine.Tooltip("牌放置(使用)区域")]
    public GameConst.BattleFieldType UseField;

    [UnityEngine.Tooltip("牌放置(使用)区域玩家ID")]
    public Int32 UseSidePlayerID;

    public override GuideTriggerEventType GetEventType()
    {
        return GuideTriggerEventType.kOnCardUse;
    }

    public override bool CheckParamsMatch(object[] args)
    {
        if (CardID != 0 && CardID != (Int32)args[0])
        {
            return false;
        }
        // Targets are compared as a set: the counts must be equal and each expected ID must be
        // present, with order ignored; e.g. expected [3,7] matches [7,3] but not [3,7,9].
        if (CardTargetIDs != null && CardTargetIDs.Length > 0)
        {
            List<Int32> targetCardIDList = args[1] as List<Int32>;
            if (CardTargetIDs.Length != targetCardIDList.Count)
            {
                return false;
            }
            for (Int32 i = CardTargetIDs.Length - 1; i >= 0; i--)
            {
                if (!targetCardIDList.Contains(CardTargetIDs[i]))
                {
                    return false;
                }
            }
        }
        if (FieldTargets != null && FieldTargets.Length > 0)
        {
            List<BattleFieldTargetInfo> targetFieldList = args[2] as List<BattleFieldTargetInfo>;
            if (FieldTargets.Length != targetFieldList.Count)
            {
                return false;
            }

            // Each expected field target is searched for in the received list with the type's ==
            // operator; because the counts are already equal, order does not matter.
            Boolean checkMatch; Int32 j = FieldTargets.Length - 1;
            for (; j >= 0; j--)
            {
                checkMatch = false;
                for (Int32 k = targetFieldList.Count - 1; k >= 0; k--)
                {
                    if (targetFieldList[k] == FieldTargets[j])
                    {
                        checkMatch = true;
                        break;
                    }
                }
                if (!checkMatch)
                {
                    return false;
                }
            }

        }
        // kUnknow means no use-field requirement.
        if (UseField != GameConst.BattleFieldType.kUnknow)
        {
            GameConst.BattleFieldType useField = (GameConst.BattleFieldType)args[3];
            if (UseField != useField)
            {
                return false;
            }
        }

        // A UseSidePlayerID of 0 accepts any player.
        if (UseSidePlayerID != 0 && UseSidePlayerID != (Int32)args[4])
        {
            return false;
        }
        return true;
    }

}
