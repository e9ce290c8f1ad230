/*
 * Wraps faction war data. FactionWarInfo holds nothing, and the two structs copy a fetched war log
 * from the protocol response: each item has a time, and each log entry has a vertex and a faction.
 */
using System;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 数据缓存
/// </summary>
public class FactionWarInfo
{
}

public struct FactionWarLogVexInfo
{
    public int VexID;
    public GameConst.CardFaction Faction;
    public FactionWarLogVexInfo(c2s.faction_war_fetch_log.response.war_log_info info)
    {
        VexID = (int)info.vertex_id;
        Faction = (GameConst.CardFaction)(int)info.faction;
    }
}

public struct FactionWarLogInfo
{
    public int TimeStamp;
    public List<FactionWarLogVexInfo> VexInfos;
    public FactionWarLogInfo(c2s.faction_war_fetch_log.response.war_log_item info)
    {
        TimeStamp = (int)info.time;
        // VexInfos is never null: an item with no log content gets an empty list.
        if (info.HasLog_content)
        {
            VexInfos = new List<FactionWarLogVexInfo>(info.log_content.Count);
            for (int i = 0, imax = info.log_content.Count; i < imax; ++i)
            {
                VexInfos.Add(new FactionWarLogVexInfo(info.log_content[i]));
            }
        }
        else
        {
            VexInfos = new List<FactionWarLogVexInfo>(0);
        }
    }
}
