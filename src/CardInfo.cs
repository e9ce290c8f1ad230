/*
 * Pairs a card tag with a count, built from raw values, from a server list item, or from a config
 * entry with a count of 0, and orders cards using their config data.
 */
using System;
public struct CardInfo : IComparable<CardInfo>
{
    /// <summary> 卡牌标识 </summary>
    public int cardTag;
    /// <summary> 数量 </summary>
    public int cardNum;

    public CardInfo(int cardTag, int num)
    {
        this.cardTag = cardTag;
        cardNum = num;
    }

    public CardInfo(SprotoType.s2c.card_num_list_info item)
    {
        cardTag = (int)item.card_tag;
        cardNum = (int)item.num;
    }

    public CardInfo(CardConfigData info)
    {
        cardTag = info.Tag;
        cardNum = 0;
    }

    public CardInfo Clone()
    {
        return new CardInfo(cardTag, cardNum);
    }

    public string GetNumStr()
    {
        // A negative count stands for unlimited and is shown as ∞.
        return cardNum >= 0 ? cardNum.ToString() : "∞";
    }

    public int CompareTo(CardInfo other)
    {
        CardConfigData configA, configB;
        CardConfig.Instance.Get(cardTag, out configA);
        CardConfig.Instance.Get(other.cardTag, out configB);
        // Sorts by card type descending, then by power rank descending, then by base power
        // ascending, then by count ascending. For example, two cards of the same type and rank
        // with base powers 4 and 2 sort the 2 first.
        if (configA.CardType != configB.CardType)
        {
            return configB.CardType.CompareTo(configA.CardType);
        }
        if (configA.PowerRank != configB.PowerRank)
        {
            return configB.PowerRank.CompareTo(configA.PowerRank);
        }
        // 基础战力从小到大
        if (configA.CardBasePower != configB.CardBasePower)
        {
            return configA.CardBasePower.CompareTo(configB.CardBasePower);
        }
        if (cardNum != other.cardNum)
        {
            return cardNum.CompareTo(other.cardNum);
        }
        return 0;
    }

    public void SetCardNum(int num)
    {
        cardNum = num;
    }
}
