/*
 * Turns server protocol messages (ranking rows, reward packages, mission level rewards, faction
 * experience) into client classes with int fields. MissionManager is a lazily created singleton
 * that sends the mission RPCs and handles the server's earned-experience notification. Starting a
 * solo game first records the game mode, then sends the start request with the selected deck; only
 * a successful response opens the waiting panel and stores the config. InitEvent must run before
 * any notification arrives, because it registers the handler that raises the panel flag and caches
 * the reward.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using SprotoType;
using Sproto;

public class RankingTableItem
{
    public int ranked;
    public int mark;
    public string name;

    public RankingTableItem()
    {
    }

    public RankingTableItem(c2s.matchmaking_auto_increase_energy.response.ranking_table_item item)
    {
        this.ranked = (int)item.ranked;
        this.mark = (int)item.mark;
        this.name = item.name;
    }

}

public class RankCompletedRewardInfo
{
    public int cardTag;
    public int packageType;
    public int packageNum;
    public int prefRankMark;

    public RankCompletedRewardInfo(int tag, int pagType, int pagNum, int prefMark)
    {
        this.cardTag = tag;
        this.packageType = pagType;
        this.packageNum = pagNum;
        this.prefRankMark = prefMark;
    }
}

public class MissionLevelInfo
{
    public int reward_copper;       // 铜币
    public int reward_gold;         // 金币
    public int reward_dust;         // 粉尘
    public int reward_stone;        // 集魔石
    public List<CardPackageInfo> card_package;      // 卡牌礼包

    public MissionLevelInfo(c2s.mission_earn_mission_reward.response.mission_level_info info)
    {
        reward_copper = (int)info.reward_copper;
        reward_gold = (int)info.reward_gold;
        reward_dust = (int)info.reward_dust;
        reward_stone = (int)info.reward_stone;
        // The list is created even when the server sends no packages, so callers get an empty list
        // rather than null. FactionExpRewardItem handles its cards differently.
        card_package = new List<CardPackageInfo>();
        CardPackageInfo package;
        for (int i = 0; i < info.card_package.Count; ++i)
        {
            package = new CardPackageInfo(info.card_package[i]);
            card_package.Add(package);
        }
    }
}

public class MissionEXPInfo
{
    public int faction;
    public int exp;

    public MissionEXPInfo(s2c.system_notify_player_base_info.request.mission_exp_info info)
    {
        faction = (int)info.faction;
        exp = (int)info.exp;
    }
}

public class FactionExpRewardItem
{
    public int dust;
    public List<CardInfo> card_list;

    public FactionExpRewardItem(s2c.mission_notify_earn_exp_and_reward.request.faction_exp_reward_item item)
    {
        dust = (int)item.dust;
        // When the server sends no cards, card_list stays null rather than empty, so readers must
        // null-check it.
        if (item.card_list.Count > 0)
        {
            card_list = new List<CardInfo>();
            CardInfo cutCardInfo;
            for (int i = 0; i < item.card_list.Count; ++i)
            {
                cutCardInfo = new CardInfo(item.card_list[i]);
                card_list.Add(cutCardInfo);
            }
        }
    }
}

public class MissionManager : Manager {

    /// <summary>
    /// Created by Instance on first access and reused on every later call.
    /// </summary>
    private static MissionManager _instance;

    private bool _autoShowEXPPanel = true;
    /// <summary>
    /// Set to true by the notification handler, and otherwise only through SetHasShowEXPPanel.
    /// </summary>
    private bool _hasShowEXPPanel = false;            //  Mark whether the experience panel has been displayed.

    /// <summary>
    /// Replaced only by notifications that carry a reward, so one without a reward leaves the
    /// earlier item in place.
    /// </summary>
    public FactionExpRewardItem CachedFactionExpRewardItem;

    public static MissionManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MissionManager();
            }
            return _instance;
        }
    }

    public bool AutoShowEXPPanel
    {
        get
        {
            return _autoShowEXPPanel;
        }
    }

    public bool HasShowEXPPanel
    {
        get
        {
            return _hasShowEXPPanel;
        }
    }

    protected override void InitEvent()
    {
        UnityEngine.Debug.Log("init mission event!");
        // Without this registration the notification never reaches
        // RPCMissionNotifyEarnEXPAndReward, and no reward is cached.
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.mission_notify_earn_exp_and_reward>(RPCMissionNotifyEarnEXPAndReward);
        base.InitEvent();
    }

    public void SetHasShowEXPPanel(bool isShow)
    {
        _hasShowEXPPanel = isShow;
    }

    public void BeginMissionSoloGame(BaseDataConfig.SingleModeConfigData.keyValueData gameConfigData)
    {
        //  记录进入游戏模式（匹配模式进行中）
        InfoManager.Instance.SetBeginGameMode(GameConst.GameMode.kMatchmakingSolo);

        // The config's kServerID is sent as the level, together with the currently selected deck's
        // cardSetId.
        RPCMissionStartSoloGame(gameConfigData.kServerID, DeckManager.Instance.SelectedDeckSet.cardSetId, delegate(Sproto.SprotoTypeBase rpcRsp)
        {
            c2s.mission_start_solo_game.response response = rpcRsp as c2s.mission_start_solo_game.response;
            // On a false result nothing is shown and the previous single-mode data is left
            // unchanged.
            if (response.result == true)
            {
                UIManager.Instance.ShowUI<MatchmakingWaitingPanel>(true, GameConst.GameMode.kMatchmakingSolo);
                InfoManager.Instance.SetPrevSingleModeData(gameConfigData);
            }
        });
    }

    #region C2S

    public void RPCMissionEarnMissionReward(int level, RpcRspHandler onResponse)
    {
        c2s.mission_earn_mission_reward.request request = new c2s.mission_earn_mission_reward.request();
        // The response is passed straight to the caller's onResponse; this method does not read
        // it.
        request.level = level;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.mission_earn_mission_reward>(request, onResponse);
    }

    public void RPCMissionStartSoloGame(int level, int cardSetID, RpcRspHandler onResponse)
    {
        c2s.mission_start_solo_game.request request = new c2s.mission_start_solo_game.request();
        request.level = level;
        request.card_set_id = cardSetID;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.mission_start_solo_game>(request, onResponse);
    }

    #endregion

    #region S2C

    private void RPCMissionNotifyEarnEXPAndReward(Sproto.SprotoTypeBase args)
    {
        // The flag is raised for every notification, before the payload is checked and whether or
        // not it carries a reward.
        _hasShowEXPPanel = true;
        s2c.mission_notify_earn_exp_and_reward.request request = args as s2c.mission_notify_earn_exp_and_reward.request;

        if(request.HasReward)
            CachedFactionExpRewardItem = new FactionExpRewardItem(request.reward);
    }

    #endregion
}
