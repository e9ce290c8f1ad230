using LitJson;
using System;
using SprotoType;
using static SprotoType.s2c;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 对战卡牌信息.
/// </summary>
public struct BattleCardInfo
{

    #region public fields
    /// <summary>
    /// The card I.
    /// </summary>
    public int CardID;

    /// <summary>
    /// The card keper.
    /// </summary>
    public int CardKepper;

    /// <summary>
    /// 卡牌所在区域.
    /// </summary>
    public GameConst.CardArea CardArea;

    /// <summary>
    /// 是否可见.
    /// </summary>
    public bool AllSee;

    /// <summary>
    /// 牌面状态.
    /// </summary>
    public GameConst.BattleFieldType CardField;

    /// <summary>
    /// 位置.
    /// </summary>
    public int Position;

    /// <summary>
    /// 道所在的玩家ID.
    /// </summary>
    public int SidePlayerID;

    /// <summary>
    /// 道所在的玩家位置.
    /// 当前玩家是Self，对方玩家为Enemy.
    /// 选cardkepper获取，不再翻转阵营.
    /// </summary>
    public CampType CardCamp;

    /// <summary>
    /// 卡牌的基础信息（配置.byte中的信息）.
    /// </summary>
    public CardBaseInfo BaseInfo;

    #endregion
    #region Forward CardBaseInfo

    /// <summary>
    /// 卡牌类型.
    /// </summary>
    public int CardTag
    {
        // Everything in this region forwards to BaseInfo, so a default-constructed struct returns
        // the CardBaseInfo defaults.
        get
        {
            return BaseInfo.CardTag;
        }
    }

    /// <summary>
    /// 卡牌当前点数.
    /// </summary>
    public int CardPower
    {
        get
        {
            return BaseInfo.CardPower;
        }
    }

    /// <summary>
    /// 卡牌类型.
    /// </summary>
    public GameConst.CardType CardType
    {
        get
        {
            return BaseInfo.CardType;
        }
    }

    /// <summary>
    /// 卡牌关键字.
    /// </summary>
    public List<GameConst.CardKeyWord> KeywordList
    {
        get
        {
            return BaseInfo.KeywordList;
        }
    }

    /// <summary>
    /// 卡牌点数评级.
    /// </summary>
    public GameConst.CardPowerRank PowerRank
    {
        get
        {
            return BaseInfo.PowerRank;
        }
    }

    /// <summary>
    /// 职业列表.
    /// </summary>
    public List<int> Role
    {
        get
        {
            return BaseInfo.Role;
        }
    }

    /// <summary>
    /// 卡牌前线.
    /// </summary>
    public List<GameConst.BattleFieldType> AvailableField
    {
        get
        {
            return BaseInfo.AvailableField;
        }
    }

    /// <summary>
    /// 卡牌所在阵营.
    /// </summary>
    public GameConst.CardFaction CardFaction
    {
        get
        {
            return BaseInfo.CardFaction;
        }
    }

    /// <summary>
    /// 卡牌当前倒计时位置.
    /// </summary>
    public int CardCountDown
    {
        get
        {
            return BaseInfo.CardCountDown;
        }
    }

    /// <summary>
    /// 卡牌当前的基础点数.
    /// </summary>
    public int CardBasePower
    {
        get
        {
            return BaseInfo.CardBasePower;
        }
    }

    /// <summary>
    /// 卡牌的基础倒计时位置.
    /// </summary>
    public int BaseCardCountDown
    {
        get
        {
            return BaseInfo.BaseCardCountDown;
        }
    }

    #endregion

    /// <summary>
    /// Current card can use in specified field.
    /// </summary>
    public bool IsAvailableField(BattleFieldTargetInfo field)
    {
        // The row must be one the card allows, and the side must match the role: 1 on this
        // player's own rows, 2 on the opponent's.
        if (AvailableField.Contains(field.Field))
        {
            if (InfoManager.Instance.PlayerID == field.SidePlayerID)
            {
                return Role.Contains(1);
            }
            else
            {
                return Role.Contains(2);
            }
        }
        return false;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="info">Info.</param>
    public BattleCardInfo(gameplay_card_profile info)
    {
        BaseInfo = new CardBaseInfo(info);

        CardID = (int)info.card_id;
        CardKepper = (int)info.card_keeper;
        CardArea = (GameConst.CardArea)info.card_area;
        AllSee = info.all_see;
        CardField = (GameConst.BattleFieldType)info.row;
        Position = (int)info.position;
        SidePlayerID = (int)info.side_player;
        // The camp is worked out from the keeper against the local player at build time, not from
        // SidePlayerID; a later change of the local player ID does not update it.
        CardCamp = CardKepper == InfoManager.Instance.PlayerID
            ? CampType.kSelf : CampType.kEnemy;
    }

    /// <summary>
    /// 创建一张翻面牌.
    /// </summary>
    public static BattleCardInfo CreateFadeCardInfo(GameConst.CardType cardType)
    {
        // Builds a placeholder face-down card: tag 1, a unit, role 1. The cardType argument is not
        // used, and the ID and area keep their defaults.
        var cardInfo = new BattleCardInfo();

        var baseInfo = new CardBaseInfo();
        baseInfo.CardTag = 1;
        baseInfo.CardType = GameConst.CardType.kUnit;

        //职业.
        var role = new List<int>();
        role.Add(1);
        baseInfo.Role = role;

        cardInfo.BaseInfo = baseInfo;
        return cardInfo;
    }

}
