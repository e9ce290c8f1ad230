/*
 * A guide trigger parameter that ignores the event arguments. When Enable is set, it matches only
 * if CurBattleInfo.HasCardAllSee returns true for the chosen camp, area and card types; with no
 * current battle it does not match. When disabled it always matches.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class GuideBattleCardInfoAllSeeParam : GuideElementExtraParams
{
    public CampType CheckCamp;
    public GameConst.CardArea CardArea;
    public List<GameConst.CardType> CardTypes;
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
            return BattleManager.Instance.CurBattleInfo.HasCardAllSee(CheckCamp, CardArea, CardTypes);
        }
        return true;
    }
}
