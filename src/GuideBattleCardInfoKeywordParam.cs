/*
 * A guide trigger parameter that ignores the event arguments. When Enable is set, it matches only
 * if CurBattleInfo.IsCardHasKeyword returns true for the chosen camp, area, card types and
 * keywords. With no current battle it does not match, and when disabled it always matches.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class GuideBattleCardInfoKeywordParam : GuideElementExtraParams
{
    public CampType CheckCamp;
    public GameConst.CardArea CardArea;
    public List<GameConst.CardType> CardTypes;
    public List<GameConst.CardKeyWord> CardKeywords;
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
            return BattleManager.Instance.CurBattleInfo.IsCardHasKeyword(CheckCamp, CardArea, CardTypes, CardKeywords);
        }
        return true;
    }
}
