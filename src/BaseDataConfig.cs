/*
 * Holds the game's static base configuration as one Unity ScriptableObject asset. Each serialized
 * field is a nested struct that wraps an array of records plus lookup methods over that array. The
 * single instance is fetched lazily through Ins from the resource manager and cached in a static
 * field, so callers read values as BaseDataConfig.Ins.Field.Method(...). Most lookups scan their
 * array and return the matching record, or a default struct (numbers zero, references null) when
 * nothing matches, often after logging an error. Several rank, faction and experience lookups
 * expect their arrays to be sorted by ascending thresholds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BaseDataConfig : ScriptableObject
{
    [Header("牌库相关配置")]
    public DeckConfigData DeckConfig;
    [Header("每日奖励相关配置")]
    public DailyRewardConfigData DailyRewardConfig;
    [Header("物品相关配置")]
    public ItemConfigData ItemConfig;
    [Header("商城商品相关配置")]
    public ShopItemConfigData ShopItemConfig;

    [Header("签到奖励相关配置")]
    public SignInRewardItemConfigData SiginRewardConfig;

    [Header("不同阶位勋章信息")]
    public RankTrophyConfigData RankTrophyConfig;

    [Header("排位星数配置")]
    public RankStarConfigData RankStarConfig;

    [Header("不同阶位的提示奖励信息")]
    public RewardRemindConfigData RankRewardRemindConfig;

    [Header("单人模式配置信息")]
    public SingleModeConfigData SingleModeConfig;

    [Header("单人模式势力经验条相关信息")]
    public SingModeFactionConfig SingleModeFactionConfig;

    [Header("橙碎裂界面min值")]
    public int DrawOrangeMin;

    [Header("橙碎裂界面max值")]
    public int DrawOrangeMax;

    [Header("势力战争")]
    public FactionWarConfigData FactionWarConfig;

	[Header("推荐卡组")]
	public RecommendCardGroupConfigData RecommendCardGroupConfig;

	[Header("玩家信息本地配置")]
	public PlayerInfoConfig PlayerInfoConfigData;

	/// <summary>
	/// Stays null until Ins is first read, and Ins retries the lookup on later reads for as long as
	/// it remains null.
	/// </summary>
	static BaseDataConfig _instance;
    public static BaseDataConfig Ins
    {
        get
        {
            if (null == _instance)
            {
                // The asset is requested by bundle path and by the class name "BaseDataConfig". If
                // the returned object is not a BaseDataConfig, the as-cast yields null and Ins
                // returns null.
                _instance = ResourceManager.Instance.GetLoadedAsset("config/basedataconfig", typeof(BaseDataConfig).Name) as BaseDataConfig;
            }
            return _instance;
        }
    }

	#region Move From BaseDataConfigGenarator
	public void Init()
    {
    }

	#endregion


	#region 卡牌牌库相关配置
	/// <summary>
	/// Compose costs and decompose gains both use the same record shape keyed by collection rank,
	/// and both go through the single GetData scan.
	/// </summary>
	[Serializable]
    public struct DeckConfigData
    {
        public KeyValueData[] ComposeCost;
        public KeyValueData[] DecomposeGain;

        public KeyValueData GetComposeCost(int collectionRank)
        {
            KeyValueData data = GetData(ComposeCost, collectionRank);
            // GetData signals a miss by returning a default struct, so failure is recognised here
            // by its CollectionRank of 0.
            if (data.CollectionRank == 0)
            {
                DYLogger.LogError("GetComposeCost fail! " + collectionRank);
            }
            return data;
        }

        public KeyValueData GetDecomposeGain(int collectionRank)
        {
            KeyValueData data = GetData(DecomposeGain, collectionRank);
            if (data.CollectionRank == 0)
            {
                DYLogger.LogError("GetDecomposeGain fail! " + collectionRank);
            }
            return data;
        }

        private KeyValueData GetData(KeyValueData[] dataArray, int collectionRank)
        {
            if (dataArray != null)
            {
                // The scan runs from the end, so if two entries share a CollectionRank, the one
                // later in the array is returned.
                for (int i = dataArray.Length - 1; i >= 0; i--)
                {
                    if (dataArray[i].CollectionRank == collectionRank)
                    {
                        return dataArray[i];
                    }
                }
            }
            // On a miss or a null array, the result has CollectionRank, Dust and Stone all 0.
            return new KeyValueData { };
        }

        [Serializable]
        public struct KeyValueData
        {
            public int CollectionRank;
            public int Dust;
            public int Stone;
        }
    }
    #endregion

    #region 每日奖励相关配置
	[Serializable]
    public struct DailyRewardConfigData
    {
        public int DailyTaskLevelMax;
        public KeyValueData[] DailyTaskReward;

        public KeyValueData GetDailyTaskReward(int dailyTaskLevel)
        {
            if (DailyTaskReward != null)
            {
                // The backward scan means the later entry wins when two entries share a
                // DailyTaskLevel.
                for (int i = DailyTaskReward.Length - 1; i>= 0; i--)
                {
                    if (DailyTaskReward[i].DailyTaskLevel == dailyTaskLevel)
                    {
                        return DailyTaskReward[i];
                    }
                }
            }
            DYLogger.LogError("GetDailyTaskReward fail " + dailyTaskLevel);
            // After logging, callers get DailyTaskLevel 0 and a null RewardItem array, so they
            // must handle null before iterating the rewards.
            return new KeyValueData { };
        }
        public KeyValueData[] GetAllDailyData()
        {
            // Arrays are reference types, so callers receive the configured array itself, and any
            // change they make to its elements alters the config.
            return DailyTaskReward;
        }
        [Serializable]
        public struct KeyValueData
        {
            public int DailyTaskLevel;
            public SystemItemInfo[] RewardItem;
        }
    }
    #endregion

    #region 物品相关配置
    [Serializable]
    public struct ItemConfigData
    {
        public KeyValueData[] ItemConfigArray;

        public KeyValueData GetItemConfigData(int itemTag)
        {
            if (ItemConfigArray != null)
            {
                // As with the other lookups, the later entry wins on a duplicate ItemTag, and a
                // miss returns a struct whose string tags are null.
                for (int i = ItemConfigArray.Length - 1; i >= 0; i--)
                {
                    if (ItemConfigArray[i].ItemTag == itemTag)
                    {
                        return ItemConfigArray[i];
                    }
                }
            }
            DYLogger.LogError("GetItemConfigData fail " + itemTag);
            return new KeyValueData { };
        }

        [Serializable]
        public struct KeyValueData
        {
            public int ItemTag;
            public string ItemIconTag;
            public string ItemNameTag;
            public string ItemDescTag;
        }
    }
    #endregion
    #region 商城商品配置
    [Serializable]
    public struct ShopItemConfigData
    {
        public KeyValueData[] ShopItemConfigArray;

        public KeyValueData GetShopItemConfigData(int shopItemID)
        {
            if (ShopItemConfigArray != null)
            {
                // Duplicate ShopItemIDs resolve to the entry nearest the end of the array.
                for (int i = ShopItemConfigArray.Length - 1; i >= 0; i--)
                {
                    if (ShopItemConfigArray[i].ShopItemID == shopItemID)
                    {
                        return ShopItemConfigArray[i];
                    }
                }
            }
            DYLogger.LogError("GetShopItemConfigData fail " + shopItemID);
            return new KeyValueData { };
        }

        public List<KeyValueData> GetShopItemsByPurType(GameConst.ShopPurchseType type)
        {
            // PurchaseType is stored as a plain int, so the enum is converted once here for the
            // comparison.
            int typeID = ((int)type);
            List<KeyValueData> ret = new List<KeyValueData>();
            if (ShopItemConfigArray != null)
            {
                // Matches are kept in array order, and the list is empty rather than null when
                // nothing matches or the array is null.
                for (int i = 0; i < ShopItemConfigArray.Length; i++)
                {
                    if (ShopItemConfigArray[i].PurchaseType == typeID)
                    {
                        ret.Add(ShopItemConfigArray[i]);
                    }
                }
            }
            return ret;
        }
        [Serializable]
        public struct KeyValueData
        {
            public int ItemID;               //道具唯一标识
            public int ShopItemID;           //商城道具唯一标识
            [Tooltip("排序用")]
            public int ItemIndex;
            [Tooltip("商城中显示数量")]
            public int DisplayItemCount;     //商城中显示数量,主要用于75折这种显示
            public int PurchaseType;          //是否是赠送礼包
            public string ItemIconTag;        //道具Icon的标记
            public string ItemDes;	          //道具的描述信息
            [Tooltip("商品标签")]
            public string ItemTip;			  //商店中商品显示的标签
            public bool IsCopper;			  //是否是铜币的购买道具
        }
    }
    #endregion

    #region 签到配置
	[Serializable]
    public struct SignInRewardItemConfigData
    {
        public KeyValueData[] SiginRewardConfigArray;
        public int GetSiginRewardIndex(SystemItemInfo itemInfo)
        {
            int index = 0;
            // Requires SiginRewardConfigArray to be set. A match needs both the item ID and the
            // count to agree with itemInfo's ItemTag and Num.
            for (int i = 0; i < SiginRewardConfigArray.Length; i++)
            {
                if (itemInfo.ItemTag == SiginRewardConfigArray[i].ItemID
                    && itemInfo.Num == SiginRewardConfigArray[i].ItemCount)
                {
                    index = i;
                    break;
                }
            }
            // When nothing matches, the result is 0, which cannot be told apart from a match on
            // the first entry.
            return index;
        }
        public KeyValueData[] GetSiginKV()
        {
            return SiginRewardConfigArray;
        }
        [Serializable]
        public struct KeyValueData
        {
            public int ItemID; //道具唯一表示
            public string IconSpriteName;    //道具Icon的资源名称
            public int ItemCount; //道具数量
            public string RewardItemLevel;  //奖励道具档次
        }
    }
    #endregion

    /// <summary>
    /// 天梯排位相关config信息
    /// </summary>
    #region 奖杯配置
    [Serializable]
    public struct RankTrophyConfigData
    {
        public KeyValueData[] RankTrophyConfigArray;
        /// <summary>
        /// Requires a non-null array. A starNum of 86 or more returns the last entry and exactly 85
        /// returns the second-to-last. Lower values return the first entry whose curLevelMaxStarNum
        /// is strictly greater, so with thresholds 10, 20, 30 a starNum of 10 returns the second
        /// entry.
        /// </summary>
        public KeyValueData GetLevelData(int starNum)
        {
            if (RankTrophyConfigArray.Length > 0)
            {
                if (starNum >= 86)
                {
                    return RankTrophyConfigArray[RankTrophyConfigArray.Length - 1];
                }
                else if (starNum == 85)
                {
                    return RankTrophyConfigArray[RankTrophyConfigArray.Length - 2];
                }
                else
                {
                    for(int i =0;i<RankTrophyConfigArray.Length;i++)
                    {
                        if (starNum < RankTrophyConfigArray[i].curLevelMaxStarNum)
                        {
                            return RankTrophyConfigArray[i];
                        }
                    }
                }
            }
            // A starNum at or above every threshold, outside the two fixed cases, falls through to
            // this default record with null names and zero counts.
            return new KeyValueData{};
        }

		/// <summary>
		/// 不同星数对应不同的奖励星数根据Mark
		/// </summary>
		/// <returns>The max star number by mark.</returns>
		/// <param name="starNum">Star number.</param>
		public int GetMaxStarNumByMark(int starNum)
		{
			if (RankTrophyConfigArray.Length > 0)
			{
				// This comparison uses <=, unlike GetLevelData's <. With thresholds 10, 20, a
				// starNum of 10 returns the first entry's maxStarNum here, while GetLevelData
				// returns the second entry.
				for (int i = 0; i < RankTrophyConfigArray.Length; i++)
				{
					if (starNum <= RankTrophyConfigArray[i].curLevelMaxStarNum)
					{
						return RankTrophyConfigArray[i].maxStarNum;
					}
				}
			}
			// When the array is empty or starNum exceeds every curLevelMaxStarNum, the method
			// returns 3.
			return 3;
		}
        [Serializable]
        public struct KeyValueData
        {
            public string levelName;        //奖杯对应的等级名称
            public string spriteName;       //奖杯对应的图片
            public string flagName;          //奖杯对应的旗帜名称
            public string frameName;        //奖杯对应的边框
            public int maxStarNum;          //这个阶位能拥有的最大的星
            public int curLevelMaxStarNum;  //当前阶位最大星数
        }
    }
    #endregion
    #region 星数背景
    [Serializable]
    public struct RankStarConfigData
    {
        public keyValueDetailData[] RankStarArray;
        public keyValueDetailData GetLevelDetailData(int starNum)
        {
            if (RankStarArray.Length > 0)
            {
                if (starNum >= 86)
                {
                    return RankStarArray[RankStarArray.Length - 1];
                }
                else
                {
                    // Scanning backward returns the last entry whose starNum is at or below the
                    // input. With starNum values 0, 10, 20, an input of 15 yields the entry for 10
                    // and an input of 20 yields the entry for 20.
                    for(int i =RankStarArray.Length-1;i>=0;i--)
                    {
						if (starNum >= RankStarArray[i].starNum)//处理临界值
                        {
                            return RankStarArray[i];
                        }
                    }
                }
            }
            // Reached when the array is empty or the input is below the smallest starNum, for
            // example -1 when the smallest is 0.
            return new keyValueDetailData{};
        }

        /// <summary>
        /// 获取当前Mark的最大星数，主要是为了结算界面使用。
        /// </summary>
        /// <param name="starNum">Current Star.</param>
        public keyValueDetailData GetCurMaxStarNum(int starNum)
        {
            if (RankStarArray.Length > 0)
            {
                // Forward scan for the first entry whose starNum is at or above the input, the
                // opposite rounding from GetLevelDetailData. With 0, 10, 20, an input of 15 yields
                // the entry for 20, and an input above 20 falls through to a default entry.
                for(int i = 0;i < RankStarArray.Length;++i)
                {
                    if (starNum <= RankStarArray[i].starNum)
                    {
                        return RankStarArray[i];
                    }
                }
            }
            return new keyValueDetailData { };
        }

        /// <summary>
        /// 获取当前Mark的最大星数（后端返回的数据。。。）
        /// </summary>
        /// <returns>The max star number by level.</returns>
        /// <param name="curlevel">Current level.</param>
        public int GetMaxStarNumByLevel(int curlevel)
        {
            // Stays -1 when no curFightLevel equals curlevel. It also stays -1 when the array has
            // fewer than two entries, because the Length > 1 test skips the search entirely.
            int retNum =- 1;
            if (RankStarArray.Length > 1)
            {
                for(int i = 0;i< RankStarArray.Length;++i)
                {
                    if (curlevel == RankStarArray[i].curFightLevel)
                    {
                        retNum = RankStarArray[i].starNum;
                        break;
                    }
                }
            }return retNum;
        }

        [Serializable]
        public struct keyValueDetailData  //处理临界值的问题
        {
            public int curFightLevel;
            public int starNum;
        }
    }
    #endregion

    #region 阶位奖励提示信息
    [Serializable]
    public struct RewardRemindConfigData
    {
        public keyValueData[] RewardRemindConfigArray;
        public keyValueData GetLevelByStarNum(int level)//只能根据Mark取值
        {
            // The level is used directly as an array index, so it must be non-negative. Indexes
            // past the end return a record whose rewardDetailData is null.
            if (level >= RewardRemindConfigArray.Length)
            {
                return new keyValueData { };
            }
            return RewardRemindConfigArray[level];
        }

        public int GetMaxLevelCount()
        {
            return RewardRemindConfigArray.Length;
        }
        [Serializable]
        public struct keyValueData
        {
            public keyValueDetailData[] rewardDetailData;
        }
        [Serializable]
        public struct keyValueDetailData
        {
            public int itemTag;                //道具标签
            public string spriteName;           //道具对应的图片
            public int itemCount;              //道具数量
        }
    }
    #endregion

	#region 单人模式相关配置
	[Serializable]
    public  struct SingleModeConfigData
    {
        public keyValueData[] SingleModeConfigArray;
        public List<keyValueData> GetChapterDVData(SingleModeChapter chapter)
        {
            List<keyValueData> ret = new List<keyValueData>();
            // Requires SingleModeConfigArray to be set. Entries of the requested chapter keep
            // their array order, and those with kIsCach set are skipped.
            for (int i =0;i<SingleModeConfigArray.Length;i++)
            {
                if (SingleModeConfigArray[i].kChapter == chapter)
                {
                    if (SingleModeConfigArray[i].kIsCach == true)
                    {
                        continue;
                    }
                    ret.Add(SingleModeConfigArray[i]);
                }
            }
            return ret;
        }
        [Serializable]
        public struct keyValueData
        {
            public int kServerID;                //后端的唯一ID，用来区分当前completeid的标识
            public SingleModeChapter kChapter;   //章节
            public int kMissonOrder;             //章节内的序号
            public string kTitle;                //标题
            public string kDis;                   //描述
            public List<int> kLeaderCardTag;       //队长专属英雄卡牌TAG
            public List<int> kOtherCardTag;        //其他AI卡牌的TAG
            public RewardItem[] CurChapterReward;  //章节物品奖励
            public int CurShuLian;                 //当前势力的熟练度
            public bool kGetReward;     //AB版本不同的一个标志位
            public bool kIsCach;        //本地缓存的一个对象不需要在服务器上保存。
            public bool IsAvailable
            {
                // An entry counts as available only when it has a nonzero server ID.
                get { return kServerID != 0; }
            }
        }
        [Serializable]
        public struct RewardItem
        {
            public int ItemID;        //道具ID
            public string ItemIconName;    //道具图片资源
            public int ItemCount;     //道具数量
        }
    }
	#endregion

	#region 单人模式开始界面设置
	[Serializable]
	public struct SingModeFactionConfig
	{
		public keyValueData[] SingleModeFactionConfigArray;
		//获取当前势力当前进度的信息
        public FactionConfigItem  GetFactionItemConfig(int curFaction,int curExp)
		{
			// Returns an empty array rather than null for an unknown faction, so the Length check
			// below is sufficient.
			FactionConfigItem[] curfactions = GetFactionItems(curFaction);
			// 配置文件数值从小到大
			if (curfactions.Length > 0)
			{
				// Reads the current player's MissionMaxEXP, so InfoManager's current player info
				// must already exist when this runs. Experience at or above that cap selects the
				// last item.
				if (curExp >= InfoManager.Instance.CurPlayerInfo.MissionMaxEXP)
				{
					return curfactions[curfactions.Length - 1];
				} 
				else 
				{
					for (int i = 0;i<curfactions.Length;i++)
					{ 
						// Picks the first item whose curMaxExp is strictly above curExp. With caps
						// 100, 200, a curExp of 100 returns the second item, and 250 (below the
						// player cap) matches no item and returns the default.
						if (curExp < curfactions[i].curMaxExp)
						{
							return curfactions[i];
						}
					}
				}      
			}
            return new FactionConfigItem{ };
		}

		//根据当前势力获取势力对应的所有Item
		public FactionConfigItem[] GetFactionItems(int curFaction)
		{
			if (SingleModeFactionConfigArray.Length > 0)
			{
				// Only the first entry for a faction is used. Callers get the configured array
				// itself, not a copy.
				for (int i = 0; i < SingleModeFactionConfigArray.Length; i++)
				{
					if (SingleModeFactionConfigArray[i].curFaction == curFaction)
					{
						return SingleModeFactionConfigArray[i].CurFactionItems;
					}
				}
			}
			return new FactionConfigItem[]{}; 
		}

		[Serializable]
		public struct FactionConfigItem
		{
			public int curLevel;   						 //当前等级
			public int curLevelNeedExp;                  //升到下一个等级所需要的经验
            public int curMaxExp;                        //当前势力能累积的最大经验值
			public string  CurRewardIconName;    		 //当前势力下配置的奖励图片
			public int CurRewardCount;   				 //当前势力下配置的奖励的数量
            public int CurRewardCardTag;
        }
		[Serializable]
		public struct keyValueData
		{
			public int curFaction;						 //当前势力
			public FactionConfigItem[] CurFactionItems;  //当前势力勋章的所有信息	
		}
	}
    #endregion

    #region 宇宙势力战争config
    [Serializable]
    public struct FactionWarConfigData
    {
        [Header("受效果影响地区倍率")]
        public EffectRatio[] EffectRatioArray;
        [Header("玩家投点档级")]
        public int[] PlayerAttackLevelPoints;
        [Header("结算时刻表")]
        public int[] FactionWarRoundSchedules;
        [Header("区域影响的效果")]
        public GameConst.FactionWarEffect[] AreaEffects;

        public float GetEffectRatio(GameConst.FactionWarEffect effect)
        {
            // When an effect is listed twice, the later ratio wins.
            for (int i = EffectRatioArray.Length - 1; i >= 0; i--)
            {
                if (EffectRatioArray[i].EffectName == effect)
                {
                    return EffectRatioArray[i].Ratio;
                }
            }
            // An unlisted effect gets a ratio of 1, so multiplying by the result leaves values
            // unchanged.
            return 1;
        }

        public int GetPlayerAttackLevelPoint(int index)
        {
            // Any index at or beyond the array length returns 0 points instead of throwing. Only
            // the upper bound is checked.
            if (index < PlayerAttackLevelPoints.Length)
            {
                return PlayerAttackLevelPoints[index];
            }
            return 0;
        }

        public bool IsAreaEffect(GameConst.FactionWarEffect effect)
        {
            // A pure membership test, so order and duplicates in AreaEffects do not change the
            // result.
            for (int i = AreaEffects.Length - 1; i >= 0; i--)
            {
                if (AreaEffects[i] == effect)
                {
                    return true;
                }
            }
            return false;
        }

        [Serializable]
        public struct EffectRatio
        {
            public GameConst.FactionWarEffect EffectName;
            public float Ratio;
        }
    }
    #endregion

    #region 推荐卡组
    [Serializable]
    public struct RecommendCardGroupConfigData
    {
        public keyValueData[] RecommendCardGroupArray;

        public DeckListObjectInfo GetDeckOBListInfo(keyValueData data)
        {
            // Converts one configured recommended deck into the DeckListObjectInfo shape. Requires
            // leaderCard and otherCard to be non-null lists, since their Count is read.
            DeckListObjectInfo info = new DeckListObjectInfo();
            info.cardGroupName = data.cardGroupName;
            // Recommended decks are given a cardSetId of -1 here.
            info.cardSetId = -1;
            if (data.leaderCard.Count > 0)
            {
                // The first leader card's tag becomes the default leader. Every leader card,
                // including that first one, is also added to the leader list with its count.
                info.defaultLeader = data.leaderCard[0].cardTag;
                for (int j = 0; j < data.leaderCard.Count; j++)
                {
                    CardInfo leadCardInfo = new CardInfo(data.leaderCard[j].cardTag, data.leaderCard[j].cardNum);
                    info.leader.Add(leadCardInfo);
                }

            }
            if (data.otherCard.Count > 0)
            {
                for (var j = 0; j < data.otherCard.Count; j++)
                {
                    var otherCardInfo = new CardInfo(data.otherCard[j].cardTag, data.otherCard[j].cardNum);
                    info.other.Add(otherCardInfo);
                }

            }
            return info;
        }

        public List<DeckListObjectInfo> GetFacDeckObListInfos(GameConst.CardFaction faction)
        {
            List<DeckListObjectInfo> listInfoList = new List<DeckListObjectInfo>();
            if (RecommendCardGroupArray.Length > 0)
            {
                DeckListObjectInfo info = null;
                // Each deck of the requested faction is converted separately, in array order. The
                // result is an empty list when none match.
                for (int i = 0; i < RecommendCardGroupArray.Length; i++)
                {
                    if (RecommendCardGroupArray[i].faction == faction)
                    {
                        info = this.GetDeckOBListInfo(RecommendCardGroupArray[i]);
                        listInfoList.Add(info);

                    }
                }
            }
            return listInfoList;
        }


        [Serializable]
        public struct cardInfo
        {
            public int cardTag;
            public int cardNum;
        }

        [Serializable]
        public struct keyValueData
        {
            public string cardGroupName;             //卡组名称
            public GameConst.CardFaction faction;    //势力信息

            public List<cardInfo> leaderCard;               //指定卡牌信息
            public List<cardInfo> otherCard;				//默认卡牌信息
        }

    }
    #endregion

	#region 玩家信息本地配置
	[Serializable]
	public struct PlayerInfoConfig 
	{
        public int PlayerMaxLevel;
        public LockableInfoConfig[] PlayerLockables;
        /// <summary>
        /// 根据经验值获取当前玩家的级别
        /// </summary>
        /// <returns>The player level.</returns>
        public int GetPlayerLevel(int exp)
        {
            // Counts up from level 0 until the experience falls below the next threshold, then
            // steps back one. With thresholds 0, 20, 46 for levels 0 to 2, an exp of 30 stops at
            // level 2 (30 < 46) and returns 1. An exp of 20 also returns 1, and an exp of 0
            // returns 0.
            int level = 0;
            while (true)
            {
                int maxExp = GetPlayerExp(level);
                // Once level passes PlayerMaxLevel, the loop stops regardless of exp, so the
                // result is capped at PlayerMaxLevel. The clamp also lifts a negative exp's result
                // of -1 back to 0.
                if (exp < maxExp || level > PlayerMaxLevel)
                {
                    --level;
                    level = Mathf.Clamp(level, 0, PlayerMaxLevel);
                    break;
                }
                level++;
            }

            return level;
        }

        /// <summary>
        /// 获取当前等级最大经验值。
        /// </summary>
        /// <returns>The player exp.</returns>
        /// <param name="level">Level.</param>
        public int GetPlayerExp(int level)
        {
            // Level 0 needs no experience. Above that, levels are clamped to PlayerMaxLevel, so
            // every level past the maximum shares the maximum's threshold.
            if (level == 0)
                return 0;

            level = Mathf.Clamp(level, 0, PlayerMaxLevel);
            // For example, level 1 gives 6 + 8 + 6 = 20 and level 2 gives 6*4 + 16 + 6 = 46.
            // Mathf.Pow works in float, and its result is truncated to int before adding.
            return 6 * (int)Mathf.Pow(level, 2) + 8 * level + 6;
        }

        public bool TryGetLockable(GameConst.LockableTag tag, out LockableInfoConfig data)
        {
            // Requires PlayerLockables to be set. When a tag appears twice, the entry nearest the
            // end of the array wins.
            for (int i = PlayerLockables.Length - 1; i >= 0; i--)
            {
                if (PlayerLockables[i].Tag == tag)
                {
                    data = PlayerLockables[i];
                    return true;
                }
            }
            
            // An out parameter must be assigned on every path, so a default config with
            // UnlockPlayerLevel 0 is handed out alongside false.
            data = new LockableInfoConfig();
            return false;
        }
	}

    [Serializable]
    public struct LockableInfoConfig
    {
        public GameConst.LockableTag Tag;
        public int UnlockPlayerLevel;
    }
    

    #endregion
}
