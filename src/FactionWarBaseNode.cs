/*
 * Holds one faction war vertex's data: ID, owning faction, hp, faction points, its own effect list
 * and per-effect during values. These are read from a JSON config entry and later replaced from
 * server node data by UpdateData. UpdateNodeEffects, given a vertex node, fills the per-faction
 * point ratios and the list of effects acting on the node, both taken from FactionWarOperater.
 * Attack accumulates raw points per faction, and GetRealPoint scales them by the cached ratios.
 * The faction point list is re-sorted after every change.
 */
using System;
using System.Collections.Generic;
using LitJson;
using SprotoType;
using UnityEngine;

public class FactionWarBaseNode
{
    #region Members

    public const string kHp = "hp";
    public const string kVertexId = "vertex_id";
    public const string kEffectList = "effect_list";
    public const string kFactionPoint = "faction_point";
    public const string kFaction = "faction";
    public const string kMaxHp = "max_hp";
    public const string kEffectDuring = "effect_during";
    public const string kEffectTag = "effect_tag";
    public const string kPoint = "point";
    public const string kDuring = "during";

    private List<FactionWarPointInfo> _factionPoints; // 派系数据缓存
    private List<GameConst.FactionWarEffect> _effectList; // 节点特效缓存，为服务器推荐的节点实际效果
    private Dictionary<GameConst.FactionWarEffect, int> _effectDuringDic; // 节点特效剩余次数
    private List<FactionWarEffectingEffect> _effectingEffectList; // 邻近特效列表
    private Dictionary<GameConst.CardFaction, float> _factionPointRatioDic = new Dictionary<GameConst.CardFaction, float>(3); // 声望值倍率
                                                                                                                             #endregion

    #region Ctors

    public FactionWarBaseNode(LitJson.JsonData configData, int index)
    {
        Index = index;

        ID = Util.GetJsonData(configData, kVertexId, 0);
        Faction = (GameConst.CardFaction)Util.GetJsonData(configData, kFaction, 0);
        Hp = Util.GetJsonData(configData, kHp, 0);
        MaxHp = Util.GetJsonData(configData, kMaxHp, 0);
        // Missing or non-array keys leave empty collections, so the lists and the dictionary are
        // never null after construction.
        if (configData.Keys.Contains(kFactionPoint) && configData[kFactionPoint].IsArray)
        {
            LitJson.JsonData ps = configData[kFactionPoint];
            _factionPoints = new List<FactionWarPointInfo>(ps.Count);

            for (int i = 0, imax = ps.Count; i < imax; ++i)
            {
                LitJson.JsonData factionPoint = ps[i];
                _factionPoints.Add(new FactionWarPointInfo(factionPoint));
            }

            // Sorted so the faction with the most points comes first; see
            // FactionWarPointInfo.CompareTo.
            _factionPoints.Sort();
        }
        else
        {
            _factionPoints = new List<FactionWarPointInfo>(0);
        }
        GameConst.FactionWarEffect effect;
        if (configData.Keys.Contains(kEffectList) && configData[kEffectList].IsArray)
        {
            LitJson.JsonData es = configData[kEffectList];
            _effectList = new List<GameConst.FactionWarEffect>(es.Count);

            for (int i = 0, imax = es.Count; i < imax; ++i)
            {
                // Each entry is cast straight from its int value.
                effect = (GameConst.FactionWarEffect)(int)es[i];
                _effectList.Add(effect);
            }
        }
        else
        {
            _effectList = new List<GameConst.FactionWarEffect>(0);
        }
        if (configData.Keys.Contains(kEffectDuring) && configData[kEffectDuring].IsArray)
        {
            LitJson.JsonData eds = configData[kEffectDuring];
            _effectDuringDic = new Dictionary<GameConst.FactionWarEffect, int>(eds.Count);
            LitJson.JsonData ed;
            for (int i = 0, imax = eds.Count; i < imax; ++i)
            {
                ed = eds[i];
                effect = (GameConst.FactionWarEffect)Util.GetJsonData(ed, kEffectTag, 0);
                // Entries tagged kUnknow are logged and dropped; a tag repeated in the array makes
                // Dictionary.Add throw.
                if (effect == GameConst.FactionWarEffect.kUnknow)
                {
                    DYLogger.LogError("init FactionWarBaseNode fail, get effect unknow " + ID);
                    continue;
                }
                _effectDuringDic.Add(effect, Util.GetJsonData(ed, kDuring, 0));
            }
        }
        else
        {
            _effectDuringDic = new Dictionary<GameConst.FactionWarEffect, int>(0);
        }
    }

    #endregion

    #region Public Method



    /// <summary>
    /// 存储该节点ID
    /// </summary>
    public int ID { get; private set; }

    /// <summary>
    /// 缓存该节点所属派系
    /// </summary>
    public GameConst.CardFaction Faction { get; private set; }

    /// <summary>
    /// 缓存该节点血量
    /// </summary>
    public int Hp { get; private set; }

    /// <summary>
    /// 缓存该节点最大血量
    /// </summary>
    public int MaxHp { get; private set; }

    /// <summary>
    /// 缓存该节点逻辑下标，主要用于获得邻接矩阵对应下标
    /// </summary>
    public int Index { get; private set; }

    /// <summary>
    /// 派系点数
    /// </summary>
    public List<FactionWarPointInfo> FactionPoints { get { return _factionPoints; } }

    /// <summary>
    /// 固有特效
    /// </summary>
    public List<GameConst.FactionWarEffect> EffectList { get { return _effectList; } }

    /// <summary>
    /// 特效持续时间
    /// </summary>
    public Dictionary<GameConst.FactionWarEffect, int> EffectDuringDic { get { return _effectDuringDic; } }

    /// <summary>
    /// Replaces every field from the server node. The three collections are cleared and refilled,
    /// so lists handed out earlier through the properties change too. Cached ratios and effecting
    /// effects stay as they are until UpdateNodeEffects runs again.
    /// </summary>
    public void UpdateData(c2s.faction_map_node info)
    {
        Faction = (GameConst.CardFaction)(int)info.faction;
        Hp = (int)info.hp;
        MaxHp = (int)info.max_hp;
        _factionPoints.Clear();
        if (info.HasFaction_point)
            for (int i = 0, imax = info.faction_point.Count; i < imax; ++i)
                _factionPoints.Add(new FactionWarPointInfo(info.faction_point[i]));

        _factionPoints.Sort();

        _effectList.Clear();
        GameConst.FactionWarEffect fileName;
        if (info.HasEffect_list)
            for (int i = 0, imax = info.effect_list.Count; i < imax; ++i)
            {
                fileName = (GameConst.FactionWarEffect)(int)info.effect_list[i];
                _effectList.Add(fileName);
            }
        _effectDuringDic.Clear();
        if (info.HasEffect_during)
        {
            GameConst.FactionWarEffect tag;
            int during;
            for (int i = 0, imax = info.effect_during.Count; i < imax; ++i)
            {
                tag = (GameConst.FactionWarEffect)(int)info.effect_during[i].effect_tag;
                during = (int)info.effect_during[i].during;
                // Unlike in the constructor, no tag is filtered here; a repeated tag makes
                // Dictionary.Add throw.
                _effectDuringDic.Add(tag, during);
            }
        }
    }

    /// <summary>
    /// 检查并应用所有当前有效的邻近特效
    /// </summary>
    public void UpdateNodeEffects(FactionWarVertexNode node)
    {
        UpdatePointRatio(node);
        UpdateEffectingEffect(node);
    }

    #endregion

    #region Private Method

    /// <summary>
    /// Stores one ratio per faction that has a point entry, asked of FactionWarOperater for this
    /// vertex; a faction listed twice would make Add throw.
    /// </summary>
    private void UpdatePointRatio(FactionWarVertexNode node)
    {
        _factionPointRatioDic.Clear();

        float ratio;
        GameConst.CardFaction faction;
        for (int i = _factionPoints.Count - 1; i >= 0; --i)
        {
            faction = _factionPoints[i].Faction;
            ratio = FactionWarOperater.Ins.GetRatio(node, faction);
            _factionPointRatioDic.Add(faction, ratio);
        }
    }

    private void UpdateEffectingEffect(FactionWarVertexNode node)
    {
        // Replaces the cached list with a fresh one built from the vertex and its neighbours.
        _effectingEffectList = FactionWarOperater.Ins.GetEffectingEffect(node);
    }

    /// <summary>
    /// Adds to the existing entry in place, since the list holds references, or appends a new one,
    /// then re-sorts. The ratio dictionary is not touched, so a newly added faction scales at 1
    /// until UpdateNodeEffects runs.
    /// </summary>
    public void Attack(GameConst.CardFaction faction, int point)
    {
        FactionWarPointInfo factionInfo;
        if (!TryGetFactionPoint(faction, out factionInfo))
        {
            _factionPoints.Add(new FactionWarPointInfo(faction, point));
        }
        else
        {
            factionInfo.AddPoint(point);
        }
        _factionPoints.Sort();
    }

    public int GetRealPoint(GameConst.CardFaction faction)
    {
        int originPoint = 0;
        FactionWarPointInfo factionInfo;
        if (TryGetFactionPoint(faction, out factionInfo))
        {
            originPoint = factionInfo.Point;
        }

        return GetRealPoint(faction, originPoint);
    }

    /// <summary>
    /// Multiplies the point by the cached ratio and floors it; a faction with no cached ratio uses
    /// 1. For example, 7 points at ratio 1.5 give 10, and -3 at 1.5 give -5.
    /// </summary>
    public int GetRealPoint(GameConst.CardFaction faction, int originPoint)
    {
        float ratio;
        if (!_factionPointRatioDic.TryGetValue(faction, out ratio))
            ratio = 1.0f;

        return Mathf.FloorToInt(originPoint * ratio);
    }

    /// <summary>
    /// Builds new info objects, so the stored points are left unchanged, and re-sorts because
    /// scaling can change the order: A with 10 at ratio 1 and B with 9 at ratio 1.5 come back as B
    /// 13, then A 10.
    /// </summary>
    public List<FactionWarPointInfo> GetRealPoint()
    {
        List<FactionWarPointInfo> list = new List<FactionWarPointInfo>(_factionPoints.Count);

        {
            FactionWarPointInfo info;
            for (int i = 0, imax = _factionPoints.Count; i < imax; ++i)
            {
                info = _factionPoints[i];
                list.Add(new FactionWarPointInfo(info.Faction, GetRealPoint(info.Faction, info.Point)));
            }
        }

        list.Sort();

        return list;
    }

    public List<FactionWarEffectingEffect> GetEffectingEffect()
    {
        // Before the first UpdateNodeEffects an empty list is returned; afterwards the cached list
        // itself.
        return null != _effectingEffectList ? _effectingEffectList : new List<FactionWarEffectingEffect>(0);
    }

    #endregion

    #region Util

    /// <summary>
    /// True when any faction has a positive point; entries at zero or below do not count.
    /// </summary>
    public bool HasFactionPoint()
    {
        for (int i = _factionPoints.Count - 1; i >= 0; --i)
        {
            if (_factionPoints[i].Point > 0)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Linear search from the end; pointInfo is null and false is returned when the faction has no
    /// entry.
    /// </summary>
    private bool TryGetFactionPoint(GameConst.CardFaction faction, out FactionWarPointInfo pointInfo)
    {
        pointInfo = null;
        for (int i = _factionPoints.Count - 1; i >= 0; --i)
        {
            if (_factionPoints[i].Faction == faction)
            {
                pointInfo = _factionPoints[i];
                break;
            }
        }

        return null != pointInfo;
    }

    #endregion

}
