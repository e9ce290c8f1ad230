/*
 * Holds a card's gameplay values in one struct, filled either from a server card profile or from
 * local card config data. The server constructor copies each optional list into a new list and
 * turns an absent list into an empty one. It then looks the tag up in CardConfig only to get
 * CollectionRank. The config constructor takes every value from CardConfigData, so such a card
 * starts at its base power and base countdown.
 */
using System.Collections.Generic;
using UnityEngine;
using SprotoType;

public struct CardBaseInfo
{
    public int CardTag;
    public int CardPower;
    public GameConst.CardType CardType;
    public GameConst.CardPowerRank PowerRank;
    public List<int> Role;

    public List<GameConst.BattleFieldType> AvailableField;

    public GameConst.CardFaction CardFaction;
    public List<GameConst.CardKeyWord> KeywordList;

    public int CardCountDown;

    public int CardBasePower;
    public int BaseCardCountDown;
    public int CollectionRank;

    public CardBaseInfo(s2c.gameplay_card_profile info)
    {
        // Each numeric wire field is cast to int or to a GameConst enum; an enum cast accepts any
        // value, so an unknown code stays as an unnamed enum value.
        CardTag = (int)info.card_tag;
        CardPower = (int)info.card_power;
        CardType = (GameConst.CardType)info.card_type;
        PowerRank = (GameConst.CardPowerRank)info.power_rank;
        // An absent role list gives an empty list with capacity 0, so callers can read Count
        // without a null check; the field and keyword lists below follow the same rule.
        if (info.HasRole)
        {
            Role = new List<int>(info.role.Count);
            for (int i = 0, count = info.role.Count; i < count; i++)
                Role.Add((int)info.role[i]);
        }
        else
        {
            Role = new List<int>(0);
        }
        
        if (info.HasAvilable_row)
        {
            AvailableField = new List<GameConst.BattleFieldType>(info.avilable_row.Count);
            for (int i = 0, count = info.avilable_row.Count; i < count; i++)
                AvailableField.Add((GameConst.BattleFieldType)info.avilable_row[i]);
        }
        else
        {
            AvailableField = new List<GameConst.BattleFieldType>(0);
        }
        
        CardFaction = (GameConst.CardFaction)info.card_faction;
        if (info.HasKeyword_list)
        {
            KeywordList = new List<GameConst.CardKeyWord>(info.keyword_list.Count);
            for (int i = 0, count = info.keyword_list.Count; i < count; i++)
                KeywordList.Add((GameConst.CardKeyWord)info.keyword_list[i]);
        }
        else
        {
            KeywordList = new List<GameConst.CardKeyWord>(0);
        }

        CardCountDown = (int)info.card_countdown;
        CardBasePower = (int)info.card_base_power;
        BaseCardCountDown = (int)info.card_base_count_down;

        CardConfigData data;
        // A tag missing from CardConfig gives CollectionRank 0 rather than failing.
        if (CardConfig.Instance.Get(CardTag, out data))
        {
            CollectionRank = data.CollectionRank;
        }
        else
        {
            CollectionRank = 0;
        }
    }

    public CardBaseInfo(CardConfigData info)
    {
        CardTag = info.Tag;
        CardPower = info.CardBasePower;
        CardType = info.CardType;
        PowerRank = info.PowerRank;
        // The lists are assigned from the config as they are, with no copy made here, unlike the
        // server constructor.
        Role = info.Role;
        AvailableField = info.AvailableField;
        CardFaction = info.Faction;
        KeywordList = info.KeyWordList;
        CardCountDown = info.CardBaseCountDown;
        CardBasePower = info.CardBasePower;
        BaseCardCountDown = info.CardBaseCountDown;
        CollectionRank = info.CollectionRank;
    }
    
    

}
