/*
 * Keeps the client copy of the faction war map and exchanges faction war requests with the server.
 * Init starts an asynchronous load of the map config from an asset bundle, and FactionWarOperater
 * builds the map from its text; until that callback fires, Map returns null. Each public request
 * method sends an RPC. When the reply arrives, it first runs the matching private handler, which
 * updates local state, and then passes the raw reply to the caller's callback (for logs, a
 * converted list instead). Sync replies refresh nodes in the shared map and record the logic time,
 * which is read through the two timestamp properties.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新国战管理器
/// </summary>
public class FactionWarManager : Manager
{
    private static FactionWarManager _ins;
    private const string kMapConfigFileName = "FactionWarMapConfig.bytes";

    private FactionWarBaseMap _map;
    /// <summary>
    /// Kernel logic time of the last whole-map sync reply; the next field holds the same for the
    /// last special-node sync reply. Both are zero after Reset.
    /// </summary>
    private int _lastRefreshTimeStampMapPanel;
    private int _lastRefreshTimeStampDetailPanel;

    private FactionWarManager()
    {
    }

    public static FactionWarManager Ins
    {
        get
        {
            if (_ins == null)
            {
                _ins = new FactionWarManager();
            }

            return _ins;
        }
    }

    public FactionWarBaseMap Map
    {
        get { return _map; }
    }

    public int LastRefreshTimeStampMapPanel
    {
        get { return _lastRefreshTimeStampMapPanel; }
    }

    public int LastRefreshTimeStampDetailPanel
    {
        get { return _lastRefreshTimeStampDetailPanel; }
    }

    public override IManager Init()
    {
        // InitMap only starts the asynchronous load, so Init returns before the map exists.
        InitMap();
        return base.Init();
    }

    private void InitMap()
    {
        ResourceManager.Instance.LoadAssetBundleAsync("config/factionwarconfig",
            delegate (AssetBundleData bundleData) {
                var binData = bundleData.BundleData.LoadAsset(kMapConfigFileName) as TextAsset;
                string str = binData.text;
                // The whole config text goes to FactionWarOperater, and the map it returns
                // replaces any earlier one.
                _map = FactionWarOperater.Ins.GenerateMap(str);
            });
    }

    /// <summary>
    /// Asks the server to spend attackPoint faction points on node for faction. Local state changes
    /// only after the reply reports success, so a rejected attack leaves the node and the player's
    /// points untouched. The internal handler runs before onResponse, so the caller already sees
    /// the updated node.
    /// </summary>
    public void FactionWarAttackWithLp(FactionWarVertexNode node, GameConst.CardFaction faction, int attackPoint,
        RpcRspHandler onResponse)
    {
        SprotoType.c2s.faction_war_attack_with_lp.request req =
            new SprotoType.c2s.faction_war_attack_with_lp.request();
        req.node_id = node.Data.ID;
        // The faction travels as its enum's integer value.
        req.faction = (int) faction;
        req.point = attackPoint;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.faction_war_attack_with_lp>(req,
            delegate(Sproto.SprotoTypeBase rpcRsp) {
                OnResponseFactionWarAttackWithLp(node, faction, attackPoint, rpcRsp);

                if (onResponse != null) {
                    onResponse(rpcRsp);
                }
            });
    }

    public void FactionWarSyncNodeInfo(RpcRspHandler onResponse)
    {
        // This request has no body; the reply carries the vertex list for the whole map.
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.faction_war_sync_node_info>(null,
            delegate(Sproto.SprotoTypeBase rpcRsp) {
                OnResponseFactionWarSyncNodeInfo(rpcRsp);

                if (onResponse != null) {
                    onResponse(rpcRsp);
                }
            });
    }

    /// <summary>
    /// startTime is sent as the start of the log range. The callback always receives a list, which
    /// is empty when the server returned no log.
    /// </summary>
    public void FactionWarFetchLog(int startTime, Action<List<FactionWarLogInfo>> onResponse)
    {
        SprotoType.c2s.faction_war_fetch_log.request req = new SprotoType.c2s.faction_war_fetch_log.request();
        req.start_time = startTime;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.faction_war_fetch_log>(req,
            delegate(Sproto.SprotoTypeBase rpcRsp) {
                List<FactionWarLogInfo> logList = OnResponseFactionWarFetchLog(rpcRsp);

                if (onResponse != null)
                {
                    onResponse(logList);
                }
            });
    }

    public void FactionWarSyncSpecialNode(int nodeID, RpcRspHandler onResponse)
    {
        SprotoType.c2s.faction_war_sync_special_node.request req =
            new SprotoType.c2s.faction_war_sync_special_node.request();
        // The node ID goes out in the vertex_id field.
        req.vertex_id = nodeID;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.faction_war_sync_special_node>(req,
            delegate(Sproto.SprotoTypeBase rpcRsp) {
                OnResponseFactionWarSyncSpecialNode(rpcRsp);

                if (onResponse != null) {
                    onResponse(rpcRsp);
                }
            });
    }

    private void OnResponseFactionWarAttackWithLp(FactionWarVertexNode node,
        GameConst.CardFaction faction, int attackPoint, Sproto.SprotoTypeBase args)
    {
        SprotoType.c2s.faction_war_attack_with_lp.response response =
            args as SprotoType.c2s.faction_war_attack_with_lp.response;

        if (response.result)
        {
            // Applied in this order: the node data first, then its effects refreshed from the new
            // data, then the point cost taken from the current player.
            node.Data.Attack(faction, attackPoint);
            node.UpdateNodeEffects();
            InfoManager.Instance.CurPlayerInfo.CostFactionPoint(attackPoint);
        }
    }

    private void OnResponseFactionWarSyncNodeInfo(Sproto.SprotoTypeBase args)
    {
        SprotoType.c2s.faction_war_sync_node_info.response response =
            args as SprotoType.c2s.faction_war_sync_node_info.response;
        if (response.HasVertex_list)
        {
            FactionWarOperater.Ins.UpdateMapData(_map, response.vertex_list);
        }
        else
        {
            DYLogger.LogWarning("OnResponseFactionWarSyncNodeInfo fail, get vertex data null");
        }

        // The timestamp is written even when the reply carried no vertices, so a failed sync still
        // counts as a refresh.
        _lastRefreshTimeStampMapPanel = Kernel.Instance.LogicTime;
    }

    private List<FactionWarLogInfo> OnResponseFactionWarFetchLog(Sproto.SprotoTypeBase args)
    {
        SprotoType.c2s.faction_war_fetch_log.response response =
            args as SprotoType.c2s.faction_war_fetch_log.response;
        List<FactionWarLogInfo> logList;
        if (response.HasWar_log)
        {
            // The capacity is preset to the entry count, and entries are converted one by one in
            // server order.
            logList = new List<FactionWarLogInfo>(response.war_log.Count);
            for (int i = 0, length = response.war_log.Count; i < length; ++i)
            {
                var info = new FactionWarLogInfo(response.war_log[i]);
                logList.Add(info);
            }
        }
        else
        {
            // An empty list instead of null lets callers iterate without a check.
            logList = new List<FactionWarLogInfo>(0);
        }

        return logList;
    }

    private void OnResponseFactionWarSyncSpecialNode(Sproto.SprotoTypeBase args)
    {
        SprotoType.c2s.faction_war_sync_special_node.response response =
            args as SprotoType.c2s.faction_war_sync_special_node.response;
        if (response.HasSpecial_node)
        {
            // The single node is wrapped in a one-element list so that the whole-map updater can
            // be reused for it.
            FactionWarOperater.Ins.UpdateMapData(_map, new List<SprotoType.c2s.faction_map_node>() {response.special_node});
        }
        else
        {
            DYLogger.LogWarning("OnResponseFactionWarSyncSpecialNode fail, get vertex data null");
        }

        _lastRefreshTimeStampDetailPanel = Kernel.Instance.LogicTime;
    }

    public override void Reset()
    {
        base.Reset();
        // Only the timestamps are cleared; the loaded map is kept.
        _lastRefreshTimeStampMapPanel = _lastRefreshTimeStampDetailPanel = 0;
    }
}
