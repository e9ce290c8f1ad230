/*
 * Converts a server request asking a player to respond to a battle event into a struct, casting
 * the numeric fields to int, turning the carried card profile into a BattleCardInfo and the
 * optional parameter list into a dictionary.
 */
using LitJson;
using System;
using System.Collections.Generic;
using SprotoType;
using static SprotoType.s2c;

/// <summary>
/// 对战事件信息.
/// </summary>
public struct BattleEventInfo
{

    /// <summary>
    /// 这次事件回应的时限.
    /// </summary>
    public int Timeout;

    /// <summary>
    /// 事件回应玩家的ID.
    /// </summary>
    public int PlayerID;

    /// <summary>
    /// 事件的Key.
    /// </summary>
    public string EventTag;

    /// <summary>
    /// 事件的目标.
    /// </summary>
    public int EventTarget;

    /// <summary>
    /// 事件的来源.
    /// </summary>
    public int EventSource;

    /// <summary>
    /// 事件携带的卡片ID.
    /// </summary>
    public BattleCardInfo EventChannel;

    /// <summary>
    /// 是否刷新计时器.
    /// </summary>
    public bool ResetTimer;

    /// <summary>
    /// 附加参数.
    /// </summary>
    public Dictionary<string, string> AdditionParam;

    /// <summary>
    /// 指定哪组卡牌开始选.
    /// </summary>
    public int StartClick;

    public string TipTag;

    /// <summary>
    /// 构造方法.
    /// </summary>
    public BattleEventInfo(gameplay_response_to_event.request info)
    {
        Timeout = (int)info.timeout;
        PlayerID = (int)info.player_id;
        EventTag = info.event_tag;
        EventTarget = (int)info.event_target;
        EventSource = (int)info.event_source;
        // Building the BattleCardInfo also decides its camp by comparing the card's keeper with
        // the local player ID.
        EventChannel = new BattleCardInfo(info.event_channel);
        ResetTimer = info.reset_timer;
        if (info.HasAddtion_param)
        {
            // Parameter keys become dictionary keys; a repeated key makes Dictionary.Add throw and
            // the constructor fail.
            AdditionParam = new Dictionary<string, string>(info.addtion_param.Count);
            for (int i = 0, length = info.addtion_param.Count; i < length; i++)
            {
                AdditionParam.Add(info.addtion_param[i].key, info.addtion_param[i].value);
            }
        }
        else
        {
            // Absent parameters give an empty dictionary, so readers can look keys up without a
            // null check.
            AdditionParam = new Dictionary<string, string>(0);
        }
        StartClick = (int)info.start_click;
        TipTag = info.tip_tag;
    }

}
