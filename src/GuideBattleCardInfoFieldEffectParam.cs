/*
 * A guide trigger parameter that ignores the event arguments. When Enable is set, it matches only
 * if CurBattleInfo.HasFieldEffect returns true for the given tags, camp and field types; with no
 * current battle it does not match. When disabled it always matches.
 */
using System;

[Serializable]
public class GuideBattleCardInfoFieldEffectParam : GuideElementExtraParams
{
    public String[] FieldEffectTags;
    public CampType CheckCamp;
    public GameConst.BattleFieldType[] FieldTypes;
    public GuideTriggerEventType TriggerEvent = GuideTriggerEventType.gameplay_log_endround;

    public override GuideTriggerEventType GetEventType()
    {
        return TriggerEvent;
    }

    public override Boolean CheckParamsMatch(object[] args)
    {
        if (Enable)
        {
            if (null == BattleManager.Instance.CurBattleInfo)
            {
                return false;
            }
            return BattleManager.Instance.CurBattleInfo.HasFieldEffect(FieldEffectTags, CheckCamp, FieldTypes);
        }
        return true;
    }
}
