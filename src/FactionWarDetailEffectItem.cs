/*
 * Fills one row that describes a faction war effect: a localized title and description, and which
 * marker icons are visible. UpdateData builds the message keys from the patterns and the effect's
 * integer value, then UpdateEffectMark sets the markers. In the capital and defence arrays, each
 * marker is shown only when both its faction and its effect match. Both marker containers turn
 * grey when the given faction is kUnknow.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class FactionWarDetailEffectItem : BaseUI
{
    public GameObject EnclaveMarkGO;

    public Transform CapitalMarkContainer;
    public FactionWarNodeMarkItem[] CapitalMarkItems;

    public Transform DefenceMarkContainer;
    public FactionWarNodeMarkItem[] DefenceMarkItems;

    public GameObject DefenceMassiveMarkGO;
    public GameObject DefenceMassiveBuffMarkGO;

    public GameObject PillageMassiveMarkGO;
    public GameObject PillageMassiveBuffMarkGO;

    public Text TextEffectDesc;

    /// <summary>
    /// {0} receives the effect enum as an int. Example: effect value 3 with isSelfEffect gives
    /// "faction_war_effect_3_title".
    /// </summary>
    public string TitlePattern = "faction_war_effect_{0}_title";
    public string DescPattern = "faction_war_effect_{0}_desc";

    public string TitleBuffPattern = "faction_war_effect_buff_{0}_title";
    public string DescBuffPattern = "faction_war_effect_buff_{0}_desc";

    public string DescUnknowFactionPattern = "faction_war_effect_{0}_unknow_faction_desc";

    public string Pattern = "{0}: {1}";

    public void UpdateData(FactionWarEffectingEffect effect, bool isSelfEffect, GameConst.CardFaction faction)
    {
        string effectTitle = GameMsgManager.GetMsg("FactionWar", string.Format(isSelfEffect ? TitlePattern : TitleBuffPattern, (int)effect.EffectingEffect));
        // The faction name is empty when the source node's faction is kUnknow. It is passed as the
        // argument of the description message.
        string factionName = (effect.SourceNode.Data.Faction != GameConst.CardFaction.kUnknow ? GameMsgManager.Instance.GetFactionMsg(effect.SourceNode.Data.Faction) : string.Empty);
        string targetDescPattern = isSelfEffect ? DescPattern : DescBuffPattern;
        // A self effect from a node with an unknown faction uses the unknown-faction description
        // key. The buff key is the same whatever the faction.
        if (effect.SourceNode.Data.Faction == GameConst.CardFaction.kUnknow) { targetDescPattern = isSelfEffect ? DescUnknowFactionPattern : DescBuffPattern; }
        string effectDesc = GameMsgManager.GetMsg("FactionWar", string.Format(targetDescPattern, (int)effect.EffectingEffect), factionName);
        TextEffectDesc.text = string.Format(Pattern, effectTitle, effectDesc);
        UpdateEffectMark(effect, isSelfEffect, faction);
    }

    private void UpdateEffectMark(FactionWarEffectingEffect effect, bool isSelfEffect, GameConst.CardFaction faction)
    {
        EnclaveMarkGO.SetActive(effect.EffectingEffect == GameConst.FactionWarEffect.kEnclave);

        UpdateEffectMark(CapitalMarkItems, effect.EffectingEffect, faction);
        UpdateEffectMark(DefenceMarkItems, effect.EffectingEffect, faction);

        // The grey state follows the faction passed in, not the source node's faction.
        Util.SetUIWidgetGrey(CapitalMarkContainer.gameObject, faction == GameConst.CardFaction.kUnknow);
        Util.SetUIWidgetGrey(DefenceMarkContainer.gameObject, faction == GameConst.CardFaction.kUnknow);

        DefenceMassiveMarkGO.SetActive(isSelfEffect && effect.EffectingEffect == GameConst.FactionWarEffect.kDefenceMassive);
        DefenceMassiveBuffMarkGO.SetActive(!isSelfEffect && effect.EffectingEffect == GameConst.FactionWarEffect.kDefenceMassive);

        PillageMassiveMarkGO.SetActive(isSelfEffect && effect.EffectingEffect == GameConst.FactionWarEffect.kPillageMassive);
        PillageMassiveBuffMarkGO.SetActive(!isSelfEffect && effect.EffectingEffect == GameConst.FactionWarEffect.kPillageMassive);
    }

    private void UpdateEffectMark(FactionWarNodeMarkItem[] marks, GameConst.FactionWarEffect effect, GameConst.CardFaction faction)
    {
        for (int i = marks.Length - 1; i >= 0; i--)
        { marks[i].UpdateStat(faction, effect); }
    }
}

[Serializable]
public struct FactionWarNodeMarkItem
{
    public GameConst.CardFaction Faction;
    public GameConst.FactionWarEffect Effect;

    public GameObject MarkGO;

    public bool IsAvailable { get { return null != MarkGO; } }

    public void UpdateStat(GameConst.CardFaction faction, GameConst.FactionWarEffect effect)
    {
        MarkGO.SetActive(faction == Faction && effect == Effect);
    } 
}
