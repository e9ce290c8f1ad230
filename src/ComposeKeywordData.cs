/*
 * Describes a rule that merges several card keywords into one. Match returns true when every
 * keyword in Keywords is in the given list. It can also remove those keywords from the list when
 * they all match.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 关键字组合规则
/// </summary>
[Serializable]
public struct ComposeKeywordData
{
    /// <summary>
    /// 合并后的关键字
    /// </summary>
    public GameConst.CardKeyWord ComposeKeywordName;
    /// <summary>
    /// 原始关键字
    /// </summary>
    public GameConst.CardKeyWord[] Keywords;
    //-----------------------------

    /// <summary>
    /// 获得的列表里面是否包含了当前的组合关键字
    /// </summary>
    /// <param name="keywords">卡牌原有的关键字集合</param>
    /// <param name="removeIfMatch">包含后是否从卡牌属性里去掉原有的关键字</param>
    /// <returns></returns>
    public bool Match(List<GameConst.CardKeyWord> keywords, bool removeIfMatch)
    {
        // An empty Keywords array always matches. The check stops at the first keyword that is
        // missing.
        bool flag = true;
        for (int i = Keywords.Length - 1; i >= 0; i--)
        {
            if (!keywords.Contains(Keywords[i]))
            {
                flag = false;
                break;
            }
        }
        if (flag && removeIfMatch)
        {
            for (int j = Keywords.Length - 1; j >= 0; j--)
            {
                // List.Remove drops only the first occurrence: with Keywords [A, B] and list [A,
                // A, B], the list becomes [A].
                keywords.Remove(Keywords[j]);
            }
        }
        return flag;
    }



}
