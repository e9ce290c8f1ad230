/*
 * Parses per-card static data from a JSON config into CardConfigData values keyed by the card's
 * integer tag. CardConfig is a lazily created singleton on top of JsonConfig. When it receives the
 * raw JSON through InitConfig, it lets the base class parse first and then rebuilds its
 * tag-to-card dictionary from the keys of ConfigData. CardConfigData's constructor falls back to
 * defaults for absent fields, so every list it produces is empty rather than null.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;


/// <summary>       管理卡牌静态数据，为卡牌tag值对应属性列表。
///                 向下兼容。如果有新字段，则赋为默认值，如果有多余字段，直接跳过不理，v最大程度保证程序的稳定运行。
///                 系统的参数表代表相应的是NPC的血量或者攻击力等信息。
/// </summary>
public struct CardConfigData
{
    /// <summary>
    /// These are the exact JSON key names, misspellings included; renaming one stops the
    /// constructor from finding that field in existing config files.
    /// </summary>
    const string kCardFaction = "card_faction";
    const string kRole = "role";
    const string kCardType = "card_type";
    const string kAvilableFiled = "avilable_row";
    const string kPowerRank = "power_rank";
    const string kCollectionRank = "collection_rank";
    const string kCardBasePower = "card_base_power";
    const string kKeywordList = "keyword_list";
    const string kIsHidden = "is_hidden";
    const string kGenerateCardList = "generate_card_list";
    const string kWordList = "word_list";
    const string kCardBaseCountDown = "card_base_count_down";

    public int Tag;                                         //卡牌唯一标记
    public GameConst.CardFaction Faction;                   //卡牌势力
    public List<int> Role;                                  //角色信息
    public GameConst.CardType CardType;                     //主动卡类型或者随从卡类型
    public List<GameConst.BattleFieldType> AvailableField;  //乐园，天界，演武场，等直通车类型
    public GameConst.CardPowerRank PowerRank;               //氪金等级，vip等级
    public int CollectionRank;                              //收集等级，碎裂等不消耗同类型的卡，普通为0，白银1，黄金2，铂金3，钻石4，星耀5
    public int CardBasePower;                               //卡牌的基础power
    public List<GameConst.CardKeyWord> KeyWordList;         //卡牌的功能，各种功能的叠加
    public bool IsHidden;                                   //卡牌是否隐藏信息
    public List<int> GenerateCardList;                      //该卡为母卡，生成相应的子卡
    public List<string> WordList;                           //词条
    public int CardBaseCountDown;                           //卡牌倒计时媒介

    public CardConfigData(JsonData data, int tag)
    {
        this.Tag = tag;
        // Scalar fields are read through Util.GetJsonData with an explicit fallback (0 or false),
        // and enum fields are then cast from the int result.
        this.Faction = (GameConst.CardFaction)Util.GetJsonData(data, kCardFaction, 0);

        // The role and avilable_row arrays are indexed only after a Contains check, like
        // keyword_list below.
        JsonData dataRole = data != null && data.Keys.Contains(kRole) ? data[kRole] : null;
        if (dataRole != null && dataRole.IsArray)
        {
            this.Role = new List<int>(dataRole.Count);
            foreach (JsonData v in dataRole)
            {
                // Each element goes through LitJson's explicit int conversion, so array elements
                // must be integer JSON values.
                this.Role.Add((int)v);
            }
        }
        else
        {
            this.Role = new List<int>(0);
        }

        this.CardType = (GameConst.CardType)Util.GetJsonData(data, kCardType, 0);

        JsonData dataAvilableField = data != null && data.Keys.Contains(kAvilableFiled) ? data[kAvilableFiled] : null;
        if (dataAvilableField != null && dataAvilableField.IsArray)
        {
            this.AvailableField = new List<GameConst.BattleFieldType>(dataAvilableField.Count);
            foreach (JsonData v in dataAvilableField)
            {
                this.AvailableField.Add((GameConst.BattleFieldType)(int)v);
            }
        }
        else
        {
            this.AvailableField = new List<GameConst.BattleFieldType>(0);
        }

        this.PowerRank = (GameConst.CardPowerRank)Util.GetJsonData(data, kPowerRank, 0);
        this.CollectionRank = Util.GetJsonData(data, kCollectionRank, 0);
        this.CardBasePower = Util.GetJsonData(data, kCardBasePower, 0);

        // Starts as null so the check after this block can tell whether a keyword array was
        // actually read.
        this.KeyWordList = null;
        if (data != null)
        {
            if (data.Keys.Contains(kKeywordList))
            {
                JsonData dataKeyWorkList = data[kKeywordList];
                if (dataKeyWorkList.IsArray)
                {
                    this.KeyWordList = new List<GameConst.CardKeyWord>(dataKeyWorkList.Count);
                    foreach (JsonData v in dataKeyWorkList)
                    {
                        this.KeyWordList.Add((GameConst.CardKeyWord)(int)v);
                    }
                }
            }
            else
            {
                // Only a missing keyword_list key is logged. A present but non-array value falls
                // through silently to an empty list.
                DYLogger.LogError("init CardConfigData fail, get keywork null at " + tag);
            }

        }
        if (this.KeyWordList == null)
        {
            this.KeyWordList = new List<GameConst.CardKeyWord>(0);
        }

        this.IsHidden = Util.GetJsonData(data, kIsHidden, false);

        this.GenerateCardList = null;
        if (data != null && data.Keys.Contains(kGenerateCardList))
        {
            JsonData dataGenerateCardList = data[kGenerateCardList];
            if (dataGenerateCardList.IsArray)
            {
                this.GenerateCardList = new List<int>(dataGenerateCardList.Count);
                foreach (JsonData v in dataGenerateCardList)
                {
                    this.GenerateCardList.Add((int)v);
                }
            }
        }
        if (this.GenerateCardList == null)
        {
            this.GenerateCardList = new List<int>(0);
        }

        this.WordList = null;
        if (data != null && data.Keys.Contains(kWordList))
        {
            JsonData dataWordList = data[kWordList];
            if (dataWordList.IsArray)
            {
                this.WordList = new List<string>(dataWordList.Count);
                foreach (JsonData v in dataWordList)
                {
                    // Elements are converted with ToString, so non-string values are kept in their
                    // textual form.
                    this.WordList.Add(v.ToString());
                }
            }
        }
        if (this.WordList == null)
        {
            this.WordList = new List<string>(0);
        }

        this.CardBaseCountDown = Util.GetJsonData(data, kCardBaseCountDown, 0);

        this._data = data;
    }

    JsonData _data { get; set; }
}

/// <summary>       卡牌全局配置表
///                 此方式基本上直接配置不可修改的配置表
/// </summary>
public partial class CardConfig : JsonConfig
{
    static CardConfig _instance;

    /// <summary>
    /// Cleared and refilled on each InitConfig, so it reflects only the most recently loaded JSON.
    /// </summary>
    Dictionary<int, CardConfigData> _allCardConfigDataDic = new Dictionary<int, CardConfigData>();

    public CardConfig(string configFilePath)
        : base(configFilePath)
    {
    }

    public CardConfig(string configAB, string assetName)
        : base(configAB, assetName)
    {
        // Only the bundle-based constructor turns off asynchronous bundle loading, and Instance
        // always uses this constructor.
        _loadBundleAsync = false;
    }

    public static CardConfig Instance
    {
        get
        {
            if (_instance == null)
            {
                // Created on first access with a fixed bundle path and asset name, then reused for
                // every later call.
                _instance = new CardConfig("config/cardconfig", "CardConfig.bytes");
            }
            return _instance;
        }
    }
    public Dictionary<int, CardConfigData> AllCardConfigDataDic
    {
        get { return _allCardConfigDataDic; }
    }
    protected override void InitConfig(string rawJsonStr)
    {
        // The base parsing runs first; InitAllCardsInfos reads ConfigData afterwards.
        base.InitConfig(rawJsonStr);
        this.InitAllCardsInfos();
    }

    // 初始化卡牌的静态信息
    void InitAllCardsInfos()
    {
        this._allCardConfigDataDic.Clear();
        CardConfigData card;
        int cardTag;
        foreach (var p in this.ConfigData.Keys)
        {
            // Every top-level key must be an integer string, because int.Parse throws otherwise.
            // Two keys that parse to the same number, such as "1" and "01", would make the
            // dictionary Add throw.
            cardTag = int.Parse(p);
            // Keys for which Get reports failure are left out of the dictionary without any log
            // message.
            if (Get(cardTag, out card))
            {
                this._allCardConfigDataDic.Add(cardTag, card);
            }
        }
        // Logs the final number of cards placed in the dictionary.
        DYLogger.Log("卡牌信息初始化完成！总卡牌张数:" + this.AllCardConfigDataDic.Count);
    }
}
