/*
 * Gathers game-wide numbers, enums and string keys for a card game: deck-building limits, item and
 * package ids, rank thresholds, event names and battle state values. Most enum members have
 * explicit numbers, so their meaning comes from the value, not the order they are declared in.
 * ConvertList turns raw numbers into BattleFieldType values. The lookup helpers map a card power
 * rank to a per-card copy limit and a per-deck total, and a package type to an item id.
 */
using System;
using System.Collections.Generic;

public static class GameConst
{
    /// <summary>
    /// Battle page
    /// </summary>
    public enum BattleFieldType
    {
        kUnknow = 0,
        kFront = 1,
        kMiddle = 2,
        kBackup = 3
    }

    public const int COLLECTION_RANK_ONE = 1;
    public const int COLLECTION_RANK_TWO = 2;
    public const int COLLECTION_RANK_THREE = 3;

    /// <summary>
    /// GetCardDuplicateLimit reads these per-card copy limits: one copy for gold and silver, three
    /// for bronze.
    /// </summary>
    public const int MAX_LEADER_CARD_COUNT = 3;
    public const int MAX_GOLD_CARD_DUPLICATE_LIMIT = 1;
    public const int MAX_SLIVER_CARD_DUPLICATE_LIMIT = 1;
    public const int MAX_BRONZE_CARD_DUPLICATE_LIMIT = 3;
    public const int MAX_DECK_CARD_LIMIT = 35;
    public const int MIN_DECK_CARD_LIMIT = 30;

    public const int MAX_DECK_CARDGROUP_NUM = 5;
    /// <summary>
    /// GetCardLimit returns the gold and silver totals here; bronze falls to its default branch,
    /// which returns MAX_DECK_CARD_LIMIT (35).
    /// </summary>
    public const int MAX_GOLD_CARD_LIMIT = 4;
    public const int MAX_SILVER_CARD_LIMIT = 6;
    public const int MAX_BRONZE_CARD_LIMIT = 25;

    public const int CARD_ROLE_LOYAL = 1;
    public const int CARD_ROLE_DISLOYAL = 2;

    /// <summary>
    /// Values do not follow declaration order: WU is 4, WEI 5, SHU 6, so always refer to these by
    /// name.
    /// </summary>
    public const int CARD_RANDOM_PACKAGE_TAG_NORMAL = 1;
    public const int CARD_RANDOM_PACKAGE_TAG_K = 2;
    public const int CARD_RANDOM_PACKAGE_TAK_VIP = 3;
    public const int CARD_RANDOM_PACKAGE_TAG_WEI = 5;
    public const int CARD_RANDOM_PACKAGE_TAG_SHU = 6;
    public const int CARD_RANDOM_PACKAGE_TAG_WU = 4;

    /// <summary>
    /// ITEM_MONEY_DUST and ITEM_MONEY_STONE also set MoneyType.CardDust and CardStone, so changing
    /// them changes that enum too.
    /// </summary>
    public const int ITEM_MONEY_COPPER = 1;
    public const int ITEM_MONEY_GOLD = 2;
    public const int ITEM_MONEY_DUST = 3;
    public const int ITEM_MONEY_STONE = 4;
    public const int ITEM_MONEY_CARD_FRAGMENT = 6;
    /// <summary>
    /// GetCardPackageTag returns 11 and 12 as literals rather than these constants, so editing
    /// these ids does not update it.
    /// </summary>
    public const int ITEM_CARD_PACKAGE_NORMAL = 11;
    public const int ITEM_CARD_PACKAGE_VIP = 12;

    public const int ITEM_NORAML_TOURNAMENT_TICKET = 101;

    /// <summary>
    /// Package type 2 has no case in GetCardPackageTag and falls to its error branch, which returns
    /// 0.
    /// </summary>
    public const int PACKAGE_RANDON_PACKAGE_TAG_NORMAL = 1;
    public const int PACKAGE_RANDON_PACKAGE_TAG_K = 2;
    public const int PACKAGE_RANDON_PACKAGE_TAG_VIP = 3;

    public const int SingLevelEXP = 15;

    public const int VIP_BAG_SHOP_ITEM_ID = 4;   //vip礼包在商店中是商品id   策划新配置

    /// <summary>
    /// The thresholds rise by 5 per step down in rank: rank 5 is 2, rank 4 is 7, rank 3 is 12, rank
    /// 2 is 17.
    /// </summary>
    public const int RANK_REWARD_LIMIT_RANK_5 = 2;
    public const int RANK_REWARD_LIMIT_RANK_4 = 7;
    public const int RANK_REWARD_LIMIT_RANK_3 = 12;
    public const int RANK_REWARD_LIMIT_RANK_2 = 17;
    public const int RANK_BLUE_EFFECT_NEED_NUM_BRONE = 15;
    public const int RANK_BLUE_EFFECT_NEED_NUM    =  35;
    public const int RANK_GOLD_EFFECT_NEED_NUM    =  60;
    public const int RANK_MAX_EFFECT_NEED_NUM     =  85;
    /// <summary>
    /// These string keys are static fields, not const, so any code can reassign them at runtime.
    /// </summary>
    public static string PREF_PLAYER_GAME_RANKGING = "pref_player_game_ranking";

    public static string SINGLE_FORCE_EXP_PANLE_SLIDER_WEI = "single_force_exp_panel_slider_wei";
    public static string SINGLE_FORCE_EXP_PANLE_SLIDER_SHU = "single_force_exp_panel_slider_shu";
    public static string SINGLE_FORCE_EXP_PANLE_SLIDER_Wu = "single_force_exp_panel_slider_wu";


    public enum CardType
    {
        kUnknow = 0,
		kUnit = 1,
		kStratagem = 2,
		kLeader = 3
    }


    public enum CardFaction    //阵营
	{
        kUnknow = 0,
        kWei = 1,
        kWu = 2,
        kShu = 3,
        kTongYong = 4
	}

    /// <summary>
    /// The numbers are out of declaration order, for example kAbandon is 1 and kHand is 4; match on
    /// the names.
    /// </summary>
    public enum CardArea     //区域
	{
        kUnknow = 0,
		kUnused = 5,
		kHand = 4,
		kProcessArea = 6,
		kDiscard = 3,
		kAbandon = 1,
		kLeader = 2
	}

    public enum BattleAction
    {
        kNone = 0,
        kIdleUse = 1,
        kContinue = 2,
        kSelectCard = 3,
        kAssignCardPosition = 4,
        kPass = 5,
        kSelectRow = 6
    }

    /// <summary>
    /// Members from kRetreat onward have no explicit value and continue from 5: kRetreat is 6,
    /// kWater 7, and so on up to kDu at 18. Inserting a member there renumbers everything after it,
    /// while kResilienceAndWeatherresist stays at 100.
    /// </summary>
    public enum CardKeyWord    //属性
	{
        kNone = 0,
        kAmbush = 1,
		kBannish = 2,
		kFire = 3,
		kResilience = 4,
		kWeatherresist = 5,
        kRetreat,
        kWater,
        kWood,
        kMetal,
        kEarth,
        kShield,
        kShapeShift,
        kLock,
		kSpy,
        kHold,
        kSavage,
        kRelegate,
        kDu,  //超毒

		kResilienceAndWeatherresist = 100
    }

    /// <summary>
    /// Implicit values: kGold is 1, kSilver 2, kBronze 3.
    /// </summary>
    public enum CardPowerRank    //卡牌等阶
    {
        kUnknow = 0,
        kGold,
        kSilver,
        kBronze
    }



    /// <summary>
    /// None is 0 and kGold is implicitly 2, so values 1 to 4 line up with ITEM_MONEY_COPPER through
    /// ITEM_MONEY_STONE.
    /// </summary>
    public enum MoneyType
    {
        None,
        kCopper=1,
        kGold,
        CardDust = ITEM_MONEY_DUST,     //粉尘
        CardStone = ITEM_MONEY_STONE,   //石头
    }

    /// <summary>
    /// 商店购买结果，kSucceed matches the server's success code 1.
    /// </summary>
    public enum ShopResult
    {
        kUnknow = 0,
        kSucceed = 1,
    }

    /// <summary>
    /// Vip is implicitly 2.
    /// </summary>
    public enum ShopPurchseType
    {
        None,
        Normal=1,
        Vip,

    }

    public const string EVENT_ASSIGN_POSITION = "event_assign_position";
    public const string EVENT_SELECT_CARD = "event_select_card";
    public const string EVENT_SELECT_ROW = "event_select_row";
    public const string EVENT_INCREASE_POWER = "event_increase_power";
    public const string EVENT_INCREASE_BASE_POWER = "event_increase_base_power";
    public const string EVENT_REDUCE_POWER = "event_reduce_power";
    public const string EVENT_RESET_POWER = "event_reset_power";
    public const string EVENT_UPDATE_POWER_RANK = "event_update_power_rank";
    public const string EVENT_USE = "event_use";
    public const string EVENT_PREFORM = "event_preform";

    public const string FIELD_EFFECT_NONGWU = "field_nongwu";
    public const string FIELD_EFFECT_BAOYU = "field_baoyu";
    public const string FIELD_EFFECT_HANSHUANG = "field_hanshuang";

    public const int MAX_GAME_TURN_COUNT = 3;

    public enum GameMode
    {
        kUnknow = 0,
        kMatchmakingNormal = 1,
        kFriendly = 2,
        kMatchmakingTournamenet = 3,
        kMatchmakingRanking = 4,
        kMatchmakingSolo = 5,
        NormalScoreBattle = 6       //积分战（无每日奖励）
    }

    public enum FactionWarEffect
    {
        kUnknow = 0,
        kEnclave = 1,
        kCapital = 2,
        kFrost = 3,
        kFog = 4,
        kRainstorm = 5,
        kRebel = 6,
        kDefence = 7,
        kPillage = 8,
        kRich = 9,
        kDefenceMassive = 10,      //守护光环(大)
        kPillageMassive = 11,      //突袭光环(大)
        kRichMassive = 12          //富足光环(大)
    }

    public enum SystemNotifyMsgType
    {
        kUnknow = 0,
        kDrawGoldCard = 1,
        kFactionWarRefresh = 2,
        kFactionWarReset = 3
    }

    public enum LockableTag
    {
        kUnkno = 0,
        kMatchmakingNormal = 1,
        kMaitchmakingRanking = 2,
        kFactionWar = 3
    }

    public enum RewardItemType
    {
        None = 0,
        SysItem = 1,
        CardItem = 2
    }

    public enum PaymentType
    {
        None = 0,
        AllCard = 1,
        Favour = 2,
        Normal = 3
    }

    /// <summary>
    /// There is no zero member, so default(RankLevel) is 0 and has no name.
    /// </summary>
    public enum RankLevel
    {
        Rank_1 = 1,
        Rank_2 = 2,
        Rank_3 = 3,
        Rank_4 = 4,
        Rank_5 = 5,
    }



    /// <summary>
    /// 将long组成的列表转成BattleFieldType的枚举列表
    /// </summary>
    /// <param name="srcList"></param>
    /// <param name="ensureNotNull">如果输入列表为Null,是否也生成一个空列表</param>
    /// <returns></returns>
    public static List<BattleFieldType> ConvertList(List<long> srcList, bool ensureNotNull)
    {
        // The ensureNotNull flag only matters for null input; a non-null empty list gives an empty
        // result in both cases.
        if (null == srcList)
        {
            return ensureNotNull ? new List<BattleFieldType>(0) : null;
        }
        List<BattleFieldType> list = new List<BattleFieldType>(srcList.Count);
        for (int idx = 0, size = srcList.Count; idx < size; ++idx)
        {
            // The value goes through an int cast first; numbers with no matching member, such as
            // 7, become unnamed BattleFieldType values without any error. For example, 2L becomes
            // kMiddle.
            list.Add((BattleFieldType)(int)srcList[idx]);
        }
        return list;
    }

    public const string NetworkLinkingTipPrefix = "network_linking";

    public static int GetCardDuplicateLimit(CardPowerRank rank)
    {
        // kUnknow and any undefined rank fall to the default branch, which is the bronze limit of
        // 3, so unknown cards are treated as bronze.
        switch (rank)
        {
            case CardPowerRank.kGold:
                return MAX_GOLD_CARD_DUPLICATE_LIMIT;
            case CardPowerRank.kSilver:
                return MAX_SLIVER_CARD_DUPLICATE_LIMIT;
            case CardPowerRank.kBronze:
                return MAX_BRONZE_CARD_DUPLICATE_LIMIT;
            default:
                return MAX_BRONZE_CARD_DUPLICATE_LIMIT;
        }
    }

    public static int GetCardLimit(CardPowerRank rank)
    {
        // For example, kGold returns 4 and kSilver 6. kBronze, kUnknow and any other value return
        // 35.
        switch (rank)
        {
            case CardPowerRank.kGold:
                return MAX_GOLD_CARD_LIMIT;
            case CardPowerRank.kSilver:
                return MAX_SILVER_CARD_LIMIT;
            default:
                return MAX_DECK_CARD_LIMIT;
        }
    }

    public static int GetCardPackageTag(int packageType)
    {
        // Only package types 1 and 3 are mapped, to item ids 11 and 12.
        switch (packageType)
        {
            case 1:
                return 11;
            case 3:
                return 12;
            default:
                // Any other type logs an error and returns 0, and 0 is not a defined item id, so
                // callers should check for it.
                DYLogger.LogError("GetCardPackageTag fail " + packageType);
                return 0;
        }
    }
}
