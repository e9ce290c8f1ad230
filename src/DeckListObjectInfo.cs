/*
 * Describes one deck: its name and ID, leader cards, other cards with per-card counts, a default
 * leader and whether it is usable. It is built from a server card set. Its counting methods walk
 * the other list and read each card's config from CardConfig or its ownership from DeckManager.
 * Leader cards stay out of these counts except in GetCardAllCount.
 */
using System.Collections.Generic;
using UnityEngine;
using s2c = SprotoType.s2c;

public class DeckListObjectInfo
{
    public string cardGroupName = string.Empty;
    public int cardSetId = 0;
    public List<CardInfo> leader = new List<CardInfo>();
    public List<CardInfo> other = new List<CardInfo>();

    public int defaultLeader = 0;

    //如果卡组中有一张卡未解锁，则此卡组不可用
    public bool IsCardSetAvailable = false;

    //组装卡组的方法
    public DeckListObjectInfo()
    {
    }

    public DeckListObjectInfo(s2c.system_card_set setInfo)
    {
        cardSetId = (int) setInfo.card_set_id;
        cardGroupName = setInfo.card_set_name;
        leader.Clear();
        if (setInfo.HasLeader)
        {
            // Cards are added in reverse wire order, but Sort then orders the list by CardInfo's
            // own comparison.
            for (int i = setInfo.leader.Count - 1; i >= 0; i--)
            {
                CardInfo l = new CardInfo(setInfo.leader[i]);
                leader.Add(l);
            }

            leader.Sort();
        }

        other.Clear();
        if (setInfo.HasOther)
        {
            for (int i = setInfo.other.Count - 1; i >= 0; i--)
            {
                CardInfo o = new CardInfo(setInfo.other[i]);
                other.Add(o);
            }

            other.Sort();
        }

        IsCardSetAvailable = (bool) setInfo.card_set_avilable;
        defaultLeader = (int) setInfo.default_leader;

        // A default leader of zero or less falls back to the first leader after sorting; with no
        // leaders it stays as sent.
        if (defaultLeader <= 0 && leader.Count > 0)
        {
            defaultLeader = leader[0].cardTag;
        }
    }

    /// <summary>
    /// Returns kUnknow when there is no leader or the first leader's tag is missing from
    /// CardConfig.
    /// </summary>
    public GameConst.CardFaction CardSetFaction
    {
        get
        {
            if (leader.Count > 0)
            {
                CardConfigData data;
                if (CardConfig.Instance.Get(leader[0].cardTag, out data))
                {
                    return data.Faction;
                }
            }

            return GameConst.CardFaction.kUnknow;
        }
    }
    
    public int GetCardCount()
    {
        return GetCardCount(true);
    }

    /// <summary>
    /// Example: other entries with cardNum 2 and 1 give 3 when duplicates are counted and 2 when
    /// they are not.
    /// </summary>
    public int GetCardCount(bool countDuplicate)
    {
        int result = 0;
        if (countDuplicate)
        {
            for (int i = other.Count - 1; i >= 0; i--)
            {
                result += other[i].cardNum;
            }
        }
        else
        {
            result = other.Count;
        }

        return result;
    }

    public int GetCardCount(GameConst.CardPowerRank powerRank)
    {
        return GetCardCount(powerRank, true);
    }

    public int GetCardCount(GameConst.CardPowerRank powerRank, bool countDuplicate)
    {
        int result = 0;
        CardConfigData data;
        for (int i = other.Count - 1; i >= 0; i--)
        {
            CardConfig.Instance.Get(other[i].cardTag, out data);
            if (data.PowerRank == powerRank)
            {
                result += countDuplicate ? other[i].cardNum : 1;
            }
        }

        return result;
    }

    /// <summary>
    /// Counts cards for which DeckManager's ownership check differs from avl, so with avl false it
    /// counts the cards the check reports as held.
    /// </summary>
    public int GetAvaliCardCount(bool avl, bool countDuplicate)
    {
        int cnt = 0;
        for (int i = 0; i < other.Count; i++)
        {
            if (DeckManager.Instance.CheckHasCard(other[i].cardTag) != avl)
            {
                cnt += countDuplicate ? other[i].cardNum : 1;
            }
        }

        return cnt;
    }

    public int GetCardCountByCollectionRank(int collectionRank)
    {
        return GetCardCountByCollectionRank(collectionRank, true);
    }
    
    public int GetCardCountByCollectionRank(int collectionRank, bool countDuplicate)
    {
        int result = 0;
        CardConfigData data;
        for (int i = other.Count - 1; i >= 0; i--)
        {
            CardConfig.Instance.Get(other[i].cardTag, out data);
            if (data.CollectionRank == collectionRank)
            {
                result += countDuplicate ? other[i].cardNum : 1;
            }
        }

        return result;
    }

    /// <summary>
    /// Leaders count once per entry while other cards count with duplicates, so one leader plus
    /// entries of 2 and 1 gives 4.
    /// </summary>
    public int GetCardAllCount()
    {
        int cnt = leader.Count + GetCardCount();
        return cnt;
    }

    public GameConst.CardFaction GetCardFaction()
    {
        if (leader.Count > 0)
        {
            CardConfigData config;
            CardConfig.Instance.Get(leader[0].cardTag, out config);
            return config.Faction;
        }
        else
        {
            return GameConst.CardFaction.kUnknow;
        }
    }
}
