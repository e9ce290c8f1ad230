/*
 * Turns one server available-action message into a struct the battle UI queries when deciding what
 * the player may pick: which cards may be used, which cards and rows (分路) each card tag may
 * target, choice tags, and min/max counts for each kind of selection. The constructor fills the
 * optional sections (rows, per-card targets, choice tags, addition cards) with empty zero-capacity
 * collections when the message lacks them, so the query methods read Count and look up keys
 * without checking whether the section was sent. Addition cards count as usable alongside
 * AvailableCardList.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;
using SprotoType;
using static SprotoType.s2c;
using System.Linq;

/// <summary>
/// Battle Action信息.
/// </summary>
public struct BattleActionInfo
{

    /// <summary>
    /// The kind of action the server is asking for, cast directly from the message's numeric action
    /// field.
    /// </summary>
    public GameConst.BattleAction BattleAction;
    /// <summary>
    /// 可选卡牌列表.
    /// </summary>
    public List<int> AvailableCardList;

    /// <summary>
    /// 可选卡牌目标列表（这些卡牌是 不需要额外选目标的，一般就是自己的牌）.
    /// </summary>
    public List<int> AvailableCardTargetList;

    /// <summary>
    /// 分路可选目标信息.
    /// </summary>
    public List<BattleFieldTargetInfo> AvailableFieldTargetList;

    /// <summary>
    /// 卡牌的可选目标信息.
    /// </summary>
    public Dictionary<int, BattleActionTargetForCard> AvailableTargetForCardDic;

    /// <summary>
    /// 可选的Choice卡牌可用Tag（只有Choice动作需要用这个）.
    /// </summary>
    public List<string> AvailableChoiceTag;

    /// <summary>
    /// 对卡牌目标的数量限制.
    /// </summary>
    public BattleActionLimit AvailableCardTargetLimit;

    /// <summary>
    /// 对分路目标的数量限制.
    /// </summary>
    public BattleActionLimit AvailableFieldTargetLimit;

    /// <summary>
    /// 对手卡数量限制.
    /// </summary>
    public BattleActionLimit AvailableCardLimit;

    /// <summary>
    /// 用作弃牌的卡牌.
    /// </summary>
    public List<BattleCardInfo> AddtionCardList;

    /// <summary>
    /// How many card pairs the player must pick; IsNeedSelectCardPair reports true for any value
    /// above zero.
    /// </summary>
    public int AvailableCardPairNum;

    /// <summary>
    /// 初始化对战行动信息.
    /// </summary>
    public BattleActionInfo(gameplay_avilable_action action)
    {
        //初始化行为.
        BattleAction = (GameConst.BattleAction)action.action;
        DYLogger.Log("get action " + BattleAction);

        //初始化可选手牌ID.
        AvailableCardList = Util.ConvertList(action.avilable_card);
        //初始化可选卡牌目标.
        AvailableCardTargetList = Util.ConvertList(action.avilable_card_target);
        //初始化可选分路目标.
        if (action.HasAvilable_row_target)
        {
            AvailableFieldTargetList = new List<BattleFieldTargetInfo>(action.avilable_row_target.Count);
            for (int i = 0, max = action.avilable_row_target.Count; i < max; i++)
            {
                AvailableFieldTargetList.Add(new BattleFieldTargetInfo(action.avilable_row_target[i]));
            }
        }
        else
        {
            AvailableFieldTargetList = new List<BattleFieldTargetInfo>(0);
        }
        //初始化卡牌的可选目标.
        if (action.HasAvilable_target_for_card)
        {
            // Keyed by card tag, not card ID: the query methods take a card's tag to find what
            // that card may target. Dictionary.Add throws if the server sends the same tag twice,
            // which aborts the whole constructor.
            AvailableTargetForCardDic = new Dictionary<int, BattleActionTargetForCard>(action.avilable_target_for_card.Count);
            {
                gameplay_avilable_action.target_for_card tmpCardTargetInfo;
                for (int i = 0, max = action.avilable_target_for_card.Count; i < max; i++)
                {
                    tmpCardTargetInfo = action.avilable_target_for_card[i];
                    AvailableTargetForCardDic.Add((int)tmpCardTargetInfo.card_tag,
                        new BattleActionTargetForCard(tmpCardTargetInfo));
                }
            }
        }
        else
        {
            AvailableTargetForCardDic = new Dictionary<int, BattleActionTargetForCard>(0);
        }
        //初始化可选Choice标签.
        if (action.HasAvilable_choice_tag)
        {
            AvailableChoiceTag = action.avilable_choice_tag;
        }
        else
        {
            AvailableChoiceTag = new List<string>(0);
        }

        // Each limit is built from the message's min and max pair for that kind of selection, cast
        // to int.
        AvailableCardTargetLimit = new BattleActionLimit((int)action.avilable_min_card_target_num,
                                                          (int)action.avilable_max_card_target_num);
        AvailableFieldTargetLimit = new BattleActionLimit((int)action.avilable_min_row_target_num,
                                                           (int)action.avilable_max_row_target_num);
        AvailableCardLimit = new BattleActionLimit((int)action.avilable_min_card_num,
                                                    (int)action.avilable_max_card_num); ;

        //初始化额外手牌.
        if (action.HasAddtion_card_profile)
        {
            // Addition cards arrive as full card profiles, so each becomes a BattleCardInfo, which
            // also works out its camp from the card keeper.
            AddtionCardList = new List<BattleCardInfo>(action.addtion_card_profile.Count);
            for (int i = 0, length = action.addtion_card_profile.Count; i < length; i++)
            {
                AddtionCardList.Add(new BattleCardInfo(action.addtion_card_profile[i]));
            }
        }
        else
        {
            AddtionCardList = new List<BattleCardInfo>(0);
        }

        AvailableCardPairNum = (int)action.avilable_card_pair_num;
    }

    /// <summary>
    /// 该行为是否可操作该卡牌.
    /// </summary>
    public bool IsAvailableCard(int cardID)
    {
        // Scans from the end; order does not matter because any match returns at once.
        for (int i = AvailableCardList.Count - 1; i >= 0; i--)
        {
            if (AvailableCardList[i] == cardID)
            {
                return true;
            }
        }
        // A card not in the plain ID list still counts when it is one of the addition cards,
        // matched by CardID. For example, with AvailableCardList [5, 7] and one addition card of
        // ID 9, IDs 5, 7 and 9 return true and 8 returns false.
        for (int i = AddtionCardList.Count - 1; i >= 0; i--)
        {
            if (AddtionCardList[i].CardID == cardID)
            {
                return true;
            }
        }
        return false;
    }

    public int GetAvailableCardCount()
    {
        // Sums both sources, so with two plain IDs and one addition card the count is 3.
        return AvailableCardList.Count + AddtionCardList.Count;
    }

    /// <summary>
    /// 是否可以选中卡牌对卡牌.
    /// </summary>
    public bool IsAvailableCardTarget(int selectedCardTag, int checkCardID)
    {
        BattleActionTargetForCard tmpCardTargetInfo;
        // The first argument is the selected card's tag, used as the dictionary key; the second is
        // the ID checked against that tag's target list. An unknown tag returns false rather than
        // throwing.
        if (AvailableTargetForCardDic.TryGetValue(selectedCardTag, out tmpCardTargetInfo))
        {
            return tmpCardTargetInfo.AvailableCardTargetList.Contains(checkCardID);
        }
        return false;
    }

    /// <summary>
    /// 是否存在可用的卡牌目标.
    /// </summary>
    /// <param name="cardTag">Card tag.</param>
    public bool HasAvailableCardTarget(int cardTag)
    {
        BattleActionTargetForCard tmpCardTargetInfo;
        if (AvailableTargetForCardDic.TryGetValue(cardTag, out tmpCardTargetInfo))
        {
            // A card tag has targets if it may aim at at least one card or at least one row.
            return tmpCardTargetInfo.AvailableCardTargetList.Count > 0
                || tmpCardTargetInfo.AvailableFieldTargetList.Count > 0;
        }
        return false;
    }

    /// <summary>
    /// 是否可以选中分路.
    /// </summary>
    public bool IsAvailableField(BattleFieldTargetInfo field)
    {
        // Checks the action-level row list, not any per-card list; IsAvailableFieldTargetForCard
        // covers the per-card case.
        return CheckAvailableFieldTarget(AvailableFieldTargetList, field);
    }

    /// <summary>
    /// 是否可以选中拿个分路.
    /// </summary>
    /// <returns><c>true</c> if this instance has available field; otherwise, <c>false</c>.</returns>
    public bool HasAvailableField()
    {
        return AvailableFieldTargetList.Count > 0;
    }

    /// <summary>
    /// 检查是否可以选中指定分路对卡牌使用该行为.
    /// </summary>
    /// <returns><c>true</c> if this instance is available field target for card the specified field cardInfo; otherwise, <c>false</c>.</returns>
    /// <param name="field">Field.</param>
    /// <param name="cardInfo">Card info.</param>
    public bool IsAvailableFieldTargetForCard(BattleFieldTargetInfo field, BattleCardInfo cardInfo)
    {
        BattleActionTargetForCard tmpCardTargetInfo;
        // Looks the card up by its CardTag, so every card sharing a tag shares the same row
        // targets.
        if (AvailableTargetForCardDic.TryGetValue(cardInfo.CardTag, out tmpCardTargetInfo))
        {
            return CheckAvailableFieldTarget(tmpCardTargetInfo.AvailableFieldTargetList, field);
        }
        return false;
    }

    public bool IsNeedSelectCardPair()
    {
        return AvailableCardPairNum > 0;
    }

    /// <summary>
    /// 尝试获取额外卡牌信息.
    /// </summary>
    public bool TryGetAdditionCardInfo(int cardID, ref BattleCardInfo cardInfo)
    {
        // Only the addition cards are searched; on a miss cardInfo is left as the caller passed
        // it.
        for (int i = AddtionCardList.Count - 1; i >= 0; i--)
        {
            if (AddtionCardList[i].CardID == cardID)
            {
                cardInfo = AddtionCardList[i];
                return true;
            }
        }
        return false;
    }

    #region private functions.

    /// <summary>
    /// A row matches only when both its owning player ID and its field type equal the target's; the
    /// same field type on the other player's side does not match.
    /// </summary>
    private bool CheckAvailableFieldTarget(List<BattleFieldTargetInfo> fieldInfoList, BattleFieldTargetInfo field)
    {
        BattleFieldTargetInfo tmp;
        for (int i = fieldInfoList.Count - 1; i >= 0; i--)
        {
            tmp = fieldInfoList[i];
            if (tmp.SidePlayerID == field.SidePlayerID && tmp.Field == field.Field)
            {
                return true;
            }
        }
        return false;
    }

    #endregion
}
