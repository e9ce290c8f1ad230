/*
 * Turns configuration tags and keys into display text by looking them up through LanguageManager
 * under message groups such as "GameMsg", "CardMsg" and "ItemMsg". The static GetMsg overloads are
 * the core path: they query the "GameMsg" group and fall back to the key itself when nothing is
 * found. Most instance helpers build a tag and key pair and go through them. Card and item text
 * query their own groups directly and return the raw lookup without that fallback. Number text is
 * put together digit by digit from "number_pattern" entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMsgManager : Manager
{
    private static GameMsgManager _instance;

    private GameMsgManager()
    {
    }

    public static GameMsgManager Instance
    {
        get
        {
            // The instance is created on first access and reused afterwards. The constructor is
            // private, so this getter is the only way to obtain it.
            if (_instance == null)
            {
                _instance = new GameMsgManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 获取GM配置 - GameMsg
    /// </summary>
    /// <param name="interfaceTag">界面配置tag</param>
    /// <param name="key">语言key</param>
    /// <returns></returns>
    public static string GetMsg(string interfaceTag, string key)
    {
        return GetMsg(interfaceTag, key, false);
    }
    /// <summary>
    /// 获取GM配置 - GameMsg
    /// </summary>
    /// <param name="interfaceTag">界面配置tag</param>
    /// <param name="key">语言key</param>
    /// <param name="checkKey">检查key是否为空</param>
    /// <returns></returns>
    public static string GetMsg(string interfaceTag, string key, bool checkKey)
    {
        string result = string.Empty;

        // With checkKey set, a null or empty key returns an empty string without a lookup.
        // Otherwise it would go on to the lookup, and the fallback below would return the key
        // itself.
        if(checkKey && string.IsNullOrEmpty(key))
        {
            return result;
        }

        result = LanguageManager.Instance.GetMessageData("GameMsg", interfaceTag, key);
        // A missing or empty entry yields the key, so untranslated text shows its key instead of a
        // blank.
        return string.IsNullOrEmpty(result)? key : result;
    }

    public static string GetMsg(string interfaceTag, string key, params object[] args)
    {
        // Null args skips string.Format and returns the plain message.
        if (args != null)
        {
            return string.Format(GetMsg(interfaceTag, key), args);
        }
        else
        {
            return GetMsg(interfaceTag, key);
        }
    }

    /// <summary>
    /// 获取战斗操作提示语
    /// </summary>
    public string GetBattleOperationTip(string tipTag)
    {
        return GetMsg("battle_card_tip", tipTag);
    }

    /// <summary>
    /// 获取卡牌文本
    /// </summary>
    /// <param name="cardTag">配置ID</param>
    public string GetCardMsg(int cardTag, GameMsgConst.Key key)
    {
        // Tag 5 becomes the row "card_tag_5", and the enum member name becomes the key. An empty
        // lookup is returned as is, with no key fallback.
        string result = LanguageManager.Instance.GetMessageData("CardMsg", string.Format("{0}{1}", "card_tag_", cardTag), key.ToString());
        return result;
    }

    /// <summary>
    /// 获取卡牌战场限制消息
    /// </summary>
    /// <param name="fieldList"></param>
    /// <returns></returns>
    public string GetCardFieldMsg(List<GameConst.BattleFieldType> fieldList)
    {
        string result = string.Empty;
        if (fieldList != null)
        {
            // Joins the numeric enum values with "/", so fields with values 1 and 3 give "1/3". A
            // null or empty list gives an empty string.
            for (int i = 0, count = fieldList.Count; i < count;i++)
            {
                if (!string.IsNullOrEmpty(result))
                {
                    result += "/";
                }
                result += ((int) fieldList[i]);
            }
        }
        return result;
    }

    /// <summary>
    /// 获得卡牌阵营文本
    /// </summary>
    public string GetFactionMsg(GameConst.CardFaction faction)
    {
        return GetMsg("faction", string.Format("faction_{0}", (int)faction));
    }
    /// <summary>
    /// 获得卡牌等级
    /// </summary>
    public string GetPowerRankStr(GameConst.CardPowerRank powerRank)
    {
        return GetMsg("power_rank", string.Format("power_rank_{0}", (int)powerRank));
    }

    /// <summary>
    /// 根据keyword获取文案
    /// </summary>
    /// <param name="keyword"></param>
    /// <returns></returns>
    public string GetKeyWordMsg(GameConst.CardKeyWord keyword)
    {
        return GameMsgManager.GetMsg("card_keyword", keyword.ToString());
    }

    /// <summary>
    /// 获取道具配置文本
    /// </summary>
    /// <param name="itemTag">道具配置ID</param>
    public string GetItemMsg(int itemTag, GameMsgConst.Key key)
    {
        BaseDataConfig.ItemConfigData.KeyValueData configData = BaseDataConfig.Ins.ItemConfig.GetItemConfigData(itemTag);
        string keyValue = string.Empty;
        // Keys other than name and desc leave keyValue empty.
        switch (key)
        {
            case GameMsgConst.Key.name:
                keyValue = configData.ItemNameTag;
                break;
            case GameMsgConst.Key.desc:
                keyValue = configData.ItemDescTag;
                break;
        }
        string result = LanguageManager.Instance.GetMessageData("ItemMsg",
            string.Format("{0}{1}", "item_tag_", itemTag), keyValue);
        return result;
    }

    /// <summary>
    /// 获取数字文本
    /// 注意：一个数字一个数字的获取后，再拼接，所以只适用于单一文本数字。
    /// </summary>
    /// <param name="num">数字</param>
    /// <param name="measureWord">是否有量词（量词特指：2与20多级数字文本不同的地方）</param>
    public string GetNumText(int num, bool measureWord = true)
    {
        string result = string.Empty;
        // Values above 99 are clamped to 99 and negatives return an empty string, so only one- or
        // two-digit strings reach the branches below.
        if (num > 99)
        {
            num = 99;
        }
        if (num >= 0)
        {
            string keyValue;
            string numStr = num.ToString();
            if (numStr.Length == 1)
            {
                // Only a standalone 2 uses the special measure-word form. Two-digit numbers such
                // as 20 use the plain num_2 entry.
                if (num == 2 && measureWord)
                {
                    keyValue = "num_2_special";
                }
                else
                {
                    keyValue = string.Format("num_{0}", numStr);
                }
                result = GetMsg("number_pattern", keyValue);
            }
            else
            {
                // Builds the tens digit, the "ten" word, then the units digit. For example, 25
                // gives num_2 + num_10 + num_5 and 10 gives only num_10. A leading 1 is dropped,
                // so 13 gives num_10 + num_3.
                string value1 = (numStr[0] == '1') ? string.Empty : GetMsg("number_pattern", string.Format("num_{0}", numStr[0]));
                string value2 = GetMsg("number_pattern", "num_10");
                string value3 = (numStr[1] == '0') ? string.Empty : GetMsg("number_pattern", string.Format("num_{0}", numStr[1]));
                result = string.Format("{0}{1}{2}", value1, value2, value3);
            }
        }
        return result;
    }
}
