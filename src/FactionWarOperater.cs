/*
 * Lazily created singleton holding the faction war rules for the map kept by
 * FactionWarManager.Ins. Node lookups and edge tests delegate to that map, while the rule methods
 * read node factions, effect lists and neighbour chains. GetEffectingEffect and GetRatio are the
 * per-node effect and point-ratio rules that FactionWarBaseNode caches in UpdateNodeEffects.
 * TryGetRoadEffectingEffect reads those caches, so it reflects the last refresh. The round timing
 * helpers combine the logic clock with the round offsets from the faction war config.
 */
using System;
using System.Collections.Generic;
using LitJson;
using SprotoType;
using UnityEngine;

public class FactionWarOperater
{
    #region Singleton

    private static FactionWarOperater _ins = null;
    private FactionWarOperater()
    {

    }
    /// <summary>
    /// The instance is created on the first read of Ins and reused afterwards.
    /// </summary>
    public static FactionWarOperater Ins { get { if (_ins == null) { _ins = new FactionWarOperater(); } return _ins; } }

    #endregion

    #region Public Method

    public FactionWarBaseMap GenerateMap(string configStr)
    {
        // Parses the config JSON and builds a new map; the map is not stored here.
        JsonData jd = JsonMapper.ToObject(configStr);
        FactionWarBaseMap map = new FactionWarBaseMap(jd);

        return map;

    }

    /// <summary>
    /// 获得节点
    /// </summary>
    public FactionWarVertexNode GetNodeByID(int id)
    {
        return FactionWarManager.Ins.Map.GetNodeByID(id);
    }

    /// <summary>
    /// 获得节点
    /// </summary>
    public FactionWarVertexNode GetNodeByIndex(int index)
    {
        return FactionWarManager.Ins.Map.GetNodeByIndex(index);
    }

    /// <summary>
    /// 检查节点之间是否存在边
    /// </summary>
    public bool HasEdge(int id1, int id2)
    {
        // An unknown ID yields a null node, and HasEdge then returns false.
        FactionWarVertexNode node1 = GetNodeByID(id1);
        FactionWarVertexNode node2 = GetNodeByID(id2);

        return HasEdge(node1, node2);
    }

    /// <summary>
    /// 检查节点之间是否存在边
    /// </summary>
    public bool HasEdge(FactionWarVertexNode node1, FactionWarVertexNode node2)
    {
        return FactionWarManager.Ins.Map.HasEdge(node1, node2);
    }

    /// <summary>
    /// 检查节点是否可以突破
    /// </summary>
    public bool IsAttackable(FactionWarVertexNode targetNode, GameConst.CardFaction playerFaction)
    {
        // The test on the target's faction does not change inside the loop. A target owned by the
        // player is attackable when some neighbour belongs to another faction; any other target is
        // attackable when some neighbour belongs to the player. A target with no edges is never
        // attackable.
        for (FactionWarEdgeNode edgeNode = targetNode.FirstEdge; edgeNode != null; edgeNode = edgeNode.Next)
        {
            if (targetNode.Data.Faction == playerFaction)
            {
                if (edgeNode.VexNode.Data.Faction != playerFaction)
                    return true;
            }
            else
            {
                if (edgeNode.VexNode.Data.Faction == playerFaction)
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A node is in battle while any faction holds positive points on it.
    /// </summary>
    public bool IsInBattle(FactionWarVertexNode targetNode)
    {
        return targetNode.Data.HasFactionPoint();
    }

    /// <summary>
    /// 检查两个相邻节点之间是否有区域特效干扰
    /// </summary>
    /// <param name="id1">点ID</param>
    /// <param name="id2">点ID</param>
    public bool IsRoadEffecting(int id1, int id2)
    {
        List<GameConst.FactionWarEffect> node1to2effectingEffects;
        List<GameConst.FactionWarEffect> node2to1effectingEffects;
        return TryGetRoadEffectingEffect(id1, id2, out node1to2effectingEffects, out node2to1effectingEffects);
    }

    /// <summary>
    /// 检查两个相邻节点之间是否有区域特效干扰
    /// </summary>
    public bool TryGetRoadEffectingEffect(int id1, int id2, out List<GameConst.FactionWarEffect> node1to2effectingEffects, out List<GameConst.FactionWarEffect> node2to1effectingEffects)
    {
        FactionWarVertexNode node1 = GetNodeByID(id1);
        FactionWarVertexNode node2 = GetNodeByID(id2);
        return TryGetRoadEffectingEffect(node1, node2, out node1to2effectingEffects, out node2to1effectingEffects);
    }

    //node1前往node2或从node2返回node1途中的区域效果
    /// <summary>
    /// 检查两个相邻节点之间是否有区域特效干扰
    /// </summary>
    /// <param name="node1">起始点</param>
    /// <param name="node2">目的点</param>
    public bool TryGetRoadEffectingEffect(FactionWarVertexNode node1, FactionWarVertexNode node2, out List<GameConst.FactionWarEffect> node1to2effectingEffects, out List<GameConst.FactionWarEffect> node2to1effectingEffects)
    {
        // Both outputs stay null unless filled, and false comes back for nodes that are not
        // adjacent; adjacency is read from node1's chain.
        node1to2effectingEffects = null;
        node2to1effectingEffects = null;
        if (false == HasEdge(node1, node2))
            return false;

        var configData = BaseDataConfig.Ins.FactionWarConfig;
        // From node1 to node2: effects currently acting on node2 that node1 also lists as its own
        // and that the config marks as area effects, each recorded once. The second loop does the
        // same with the roles swapped.
        List<FactionWarEffectingEffect> l = node2.Data.GetEffectingEffect();
        GameConst.FactionWarEffect effect;
        for (int i = l.Count - 1; i >= 0; --i)
        {
            effect = l[i].EffectingEffect;
            if (node1.Data.EffectList.Contains(effect) && configData.IsAreaEffect(effect))
            {
                if (null == node1to2effectingEffects)
                    node1to2effectingEffects = new List<GameConst.FactionWarEffect>();

                if (false == node1to2effectingEffects.Contains(effect))
                    node1to2effectingEffects.Add(effect);
            }
        }

        l = node1.Data.GetEffectingEffect();
        for (int i = l.Count - 1; i >= 0; --i)
        {
            effect = l[i].EffectingEffect;
            if (node2.Data.EffectList.Contains(effect) && configData.IsAreaEffect(effect))
            {
                if (null == node2to1effectingEffects)
                    node2to1effectingEffects = new List<GameConst.FactionWarEffect>();

                if (false == node2to1effectingEffects.Contains(effect))
                    node2to1effectingEffects.Add(effect);
            }
        }

        // True when either direction found at least one effect.
        return null != node1to2effectingEffects || null != node2to1effectingEffects;
    }

    /// <summary>
    /// 检查当前该节点可以对周边造成的影响
    /// </summary>
    public List<FactionWarEffectingEffect> GetEffectingEffect(FactionWarVertexNode node)
    {
        List<FactionWarEffectingEffect> l = new List<FactionWarEffectingEffect>();

        #region 检查影响自身的特效,如果节点已经被攻占，则永久生效的资本和防守效果都生效

        GameConst.FactionWarEffect effect;
        // Only an owned node applies its own effects, and of those only kCapital and kDefence;
        // isCapital is set for every other effect, which skips it.
        if (node.Data.Faction != GameConst.CardFaction.kUnknow)
        {
            bool isCapital = false;
            for (int i = node.Data.EffectList.Count - 1; i >= 0; --i)
            {
                effect = node.Data.EffectList[i];
                isCapital = false;
                if (effect == GameConst.FactionWarEffect.kCapital)
                {
                }
                else if (effect == GameConst.FactionWarEffect.kDefence)
                {
                }
                else
                {
                    isCapital = true;
                }

                if (isCapital)
                    continue;

                l.Add(new FactionWarEffectingEffect(node, effect));
            }
        }

        #endregion

        #region 检查邻边节点

        bool hasNoneFaction = true;
        // For each neighbour, a kDefenceMassive neighbour of the same owned faction, or a
        // kPillageMassive neighbour owned by another faction, adds an entry whose source is that
        // neighbour. Any neighbour sharing the node's faction clears hasNoneFaction.
        for (FactionWarEdgeNode edgeNode = node.FirstEdge; edgeNode != null; edgeNode = edgeNode.Next)
        {
            effect = GameConst.FactionWarEffect.kDefenceMassive;
            if (edgeNode.VexNode.Data.Faction == node.Data.Faction
                && edgeNode.VexNode.Data.Faction != GameConst.CardFaction.kUnknow
                && edgeNode.VexNode.Data.EffectList.Contains(effect))
            {
                l.Add(new FactionWarEffectingEffect(edgeNode.VexNode, effect));
            }

            effect = GameConst.FactionWarEffect.kPillageMassive;
            if (edgeNode.VexNode.Data.Faction != node.Data.Faction
                && edgeNode.VexNode.Data.Faction != GameConst.CardFaction.kUnknow
                && edgeNode.VexNode.Data.EffectList.Contains(effect))
            {
                l.Add(new FactionWarEffectingEffect(edgeNode.VexNode, effect));
            }

            if (hasNoneFaction && edgeNode.VexNode.Data.Faction == node.Data.Faction)
            {
                hasNoneFaction = false;
            }
        }

        #endregion

        #region 检查自身检验性质

        // kEnclave acts on an owned node that has it only when no neighbour shares its faction.
        if (hasNoneFaction 
            && node.Data.Faction != GameConst.CardFaction.kUnknow
            && node.Data.EffectList.Contains(GameConst.FactionWarEffect.kEnclave))
        {
            l.Add(new FactionWarEffectingEffect(node, GameConst.FactionWarEffect.kEnclave));
        }

        #endregion

        return l;
    }

    /// <summary>
    /// 刷新节点逻辑图数据
    /// </summary>
    public void UpdateMapData(FactionWarBaseMap map, List<c2s.faction_map_node> rawDatas)
    {
        if (null == map)
        {
            DYLogger.LogError("UpdateMapData fail, get map null!");
            return;
        }

        map.UpdateMap(rawDatas);
    }

    /// <summary>
    /// 该节点制定派系声望倍率
    /// </summary>
    public float GetRatio(FactionWarVertexNode node, GameConst.CardFaction faction)
    {
        // Starts at 1 and keeps the largest applying ratio, so bonuses do not add up and a config
        // ratio below 1 changes nothing; only kEnclave is subtracted afterwards. For example, with
        // config ratios kCapital 1.2, kDefence 1.3 and kEnclave 0.3, the owner of a node holding
        // all three with no same-faction neighbour gets 1.3 - 0.3 = 1.0.
        float ratio = 1.0f;

        #region 检查影响自身的特效,自己的防御区域，如果本节点没有被攻占派系，则检查中立节点中的中立区域,作用于该节点的所属派系自身

        GameConst.FactionWarEffect effect;
        bool notDefineOp = false;
        for (int i = 0, imax = node.Data.EffectList.Count; i < imax; ++i)
        {
            effect = node.Data.EffectList[i];
            notDefineOp = false;
            // Own kCapital and kDefence count only for the node's owning faction.
            if (effect == GameConst.FactionWarEffect.kCapital && faction == node.Data.Faction)
            {
                // 资本效果
            }
            else if (effect == GameConst.FactionWarEffect.kDefence && faction == node.Data.Faction)
            {
                // 防守效果
            }
            else
            {
                notDefineOp = true;
            }

            if (notDefineOp)
                continue;

            ratio = Mathf.Max(ratio, BaseDataConfig.Ins.FactionWarConfig.GetEffectRatio(effect));
        }

        #endregion

        #region 检查邻边节点，己方防守区域,或者敌方防守区域，影响双方，当前节点的所属派系拥有dm时两个派系都被影响，当当前节点的所属派系没有dm时影响当前节点派系，

        FactionWarEdgeNode edgeNode = node.FirstEdge;
        FactionWarVertexNode vexNode;
        bool hasNoneFaction = true;
        for (; edgeNode != null; edgeNode = edgeNode.Next)
        {
            // kDefenceMassive on a same-faction neighbour counts for that faction; kPillageMassive
            // on a neighbour of another faction counts for the neighbour's faction.
            vexNode = edgeNode.VexNode;
            // 我方增益节点
            if (vexNode.Data.Faction == node.Data.Faction
                && vexNode.Data.EffectList.Contains(GameConst.FactionWarEffect.kDefenceMassive)
                && vexNode.Data.Faction == faction)
            {
                ratio = Mathf.Max(ratio, BaseDataConfig.Ins.FactionWarConfig.GetEffectRatio(GameConst.FactionWarEffect.kDefenceMassive));
            }
            if (vexNode.Data.Faction != node.Data.Faction
                && vexNode.Data.EffectList.Contains(GameConst.FactionWarEffect.kPillageMassive)
                && vexNode.Data.Faction == faction)
            {
                ratio = Mathf.Max(ratio, BaseDataConfig.Ins.FactionWarConfig.GetEffectRatio(GameConst.FactionWarEffect.kPillageMassive));
            }

            if (hasNoneFaction && vexNode.Data.Faction == node.Data.Faction)
            {
                hasNoneFaction = false;
            }
        }

        #endregion

        #region 检查自身检验性质  所属势力的减益效果
        // kEnclave lowers only the owner's ratio, and only when no neighbour shares the node's
        // faction; the result can drop below 1.
        if (hasNoneFaction
            && faction == node.Data.Faction
            && node.Data.EffectList.Contains(GameConst.FactionWarEffect.kEnclave))
        {
            ratio -= BaseDataConfig.Ins.FactionWarConfig.GetEffectRatio(GameConst.FactionWarEffect.kEnclave);
        }

        #endregion

        return ratio;
    }

    /// <summary>
    /// 获得上一轮的TimeStamp
    /// </summary>
    public int GetLastRoundTimeStamp()
    {
        // Round schedules are second offsets from today's start and are read as ascending, so the
        // latest offset not after now wins. With offsets 36000 and 72000 and now 50000 seconds
        // into the day, today's start plus 36000 is returned.
        int todayTimeStamp = GetTodayBeginTimeStamp();
        int currTimeStamp = Kernel.Instance.LogicTime;
        int[] roundTimeStamp = BaseDataConfig.Ins.FactionWarConfig.FactionWarRoundSchedules;
        for (int i = roundTimeStamp.Length - 1; i >= 0; --i)
        {
            if (currTimeStamp >= roundTimeStamp[i] + todayTimeStamp)
            {
                return roundTimeStamp[i] + todayTimeStamp;
            }
        }

        // Before today's first round the previous day's last round is returned.
        if (roundTimeStamp.Length > 0)
            return roundTimeStamp[roundTimeStamp.Length - 1] + todayTimeStamp - 86400;

        DYLogger.LogError("GetLastRoundTimeStamp fail, unknow err");
        // Reached only when no round is scheduled, and 0 is returned.
        return 0;
    }

    /// <summary>
    /// 获得下一次结算倒数
    /// </summary>
    public int GetNextRoundLeftTime()
    {
        int todayTimeStamp = GetTodayBeginTimeStamp();
        int currTimeStamp = Kernel.Instance.LogicTime;
        int[] roundTimeStamp = BaseDataConfig.Ins.FactionWarConfig.FactionWarRoundSchedules;
        // With offsets 36000 and 72000, now 50000 seconds into the day gives 22000; at 80000 it
        // wraps to tomorrow's first round, 36000 + 86400 - 80000 = 42400.
        for (int i = roundTimeStamp.Length - 1; i >= 0; --i)
        {
            if (currTimeStamp >= roundTimeStamp[i] + todayTimeStamp)
            {
                if (i + 1 >= roundTimeStamp.Length)
                {
                    return roundTimeStamp[0] + todayTimeStamp + 86400 - currTimeStamp;
                }

                return roundTimeStamp[i + 1] + todayTimeStamp - currTimeStamp;
            }
        }

        // Before today's first round the time left until it is returned.
        if (roundTimeStamp.Length > 0)
            return roundTimeStamp[0] + todayTimeStamp - currTimeStamp;

        // Reached only when no round is scheduled.
        DYLogger.LogError("GetNextRoundLeftTime fail, unknow err");
        return 0;
    }

    /// <summary>
    /// 获得今日开始的时间戳
    /// </summary>
    private int GetTodayBeginTimeStamp()
    {
        // Takes the date part of the logic time as converted by Util.GetUnixDateTime and returns
        // its midnight as seconds since Util.GetUnixBaseDateTime, truncated to int.
        DateTime d = Util.GetUnixDateTime(Kernel.Instance.LogicTime);
        DateTime todayBegin = new DateTime(d.Year, d.Month, d.Day);
        return (int)(todayBegin - Util.GetUnixBaseDateTime()).TotalSeconds;
    }

    /// <summary>
    /// Returns the last mark with the given effect, searching from the end; with no match or a null
    /// array a newly constructed item is returned, never null.
    /// </summary>
    public FactionWarEffectMarkItem GetEffectMarkItem(FactionWarEffectMarkItem[] marks, GameConst.FactionWarEffect effect)
    {
        if (null != marks)
            for (int i = marks.Length - 1; i >= 0; --i)
                if (marks[i].Effect == effect)
                    return marks[i];

        return new FactionWarEffectMarkItem();
    }

    /// <summary>
    /// The same lookup keyed on both faction and effect, falling back to a newly constructed item.
    /// </summary>
    public FactionWarNodeSpriteItem GetNodeSpriteItem(FactionWarNodeSpriteItem[] items, GameConst.CardFaction faction, GameConst.FactionWarEffect effect)
    {
        if (null != items)
        {
            FactionWarNodeSpriteItem item;
            for (int i = items.Length - 1; i >= 0; --i)
            {
                item = items[i];
                if (item.Faction == faction && item.Effect == effect)
                {
                    return item;
                }
            }
        }

        return new FactionWarNodeSpriteItem();
    }

    /// <summary>
    /// Returns the last entry carrying the effect, or null when there is none or the list is null.
    /// </summary>
    public FactionWarEffectingEffect GetEffectingEffect(List<FactionWarEffectingEffect> effects, GameConst.FactionWarEffect effect)
    {
        if (null != effects)
            for (int i = effects.Count - 1; i >= 0; --i)
                if (effects[i].EffectingEffect == effect)
                    return effects[i];

        return null;
    }

    #endregion

}
