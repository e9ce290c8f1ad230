/*
 * Singleton hub for matchmaking. It sends normal, tournament and ranked matchmaking requests to
 * the server through NetworkManager, and it keeps the client's queue state up to date from server
 * pushes. InitEvent registers the push handlers. The enter-queue handlers set the in-queue flag
 * and stamp the current Kernel.Instance.LogicTime, and the leave-queue handlers clear the flag.
 * BeginNormalMatch and BeginRankMatch check the selected deck, record the game mode in
 * InfoManager, then send the begin request. The ranked reward push stores a
 * RankCompletedRewardInfo and raises the shown flag, and UpdateRankTopItems refills a cached
 * ranking table.
 */
using UnityEngine;
using System.Collections.Generic;
using static Protocol.s2c;
using static Protocol.c2s;

public class MatchmakingManager : Manager
{
    //单例模式
    private static MatchmakingManager _instance;

    /// <summary>
    /// Assigned only in RPCMatchNotifyRankedGameReward, and replaced by a new object on every
    /// reward push, so it always describes the most recent ranked reward.
    /// </summary>
    private RankCompletedRewardInfo _curRankCompletedInfo;

    //是否在匹配队列中
    bool _isInMatchQueue = false;

    //进入匹配队列的时间戳
    int _enterMatchQueueTimeStamp = 0;

    //是否显示天梯赛奖励
    bool _hasShowRankCompleted = false;

    public RankCompletedRewardInfo CurRankCompletedInfo
    {
        get { return _curRankCompletedInfo; }
    }

    //是否自动显示段位奖励
    bool _autoShowRankCompleted = true;

    //是否在匹配队列中
    public bool IsInMatchQueue
    {
        get { return _isInMatchQueue; }
    }

    /// <summary>
    /// Holds the LogicTime of the latest enter-queue push from either mode. Leave pushes do not
    /// reset it, so the value is stale whenever IsInMatchQueue is false.
    /// </summary>
    public int EnterMatchQueueTimeStamp
    {
        get { return _enterMatchQueueTimeStamp; }
    }

    /// <summary>
    /// Nothing in this class assigns the backing field, so this keeps its initial value of true.
    /// </summary>
    public bool AutoShowRankCompleted
    {
        get { return _autoShowRankCompleted; }
    }

    /// <summary>
    /// The ranked reward push sets this to true. Only SetHaseShowRancompleted clears it.
    /// </summary>
    public bool HasShowRankCompleted
    {
        get { return _hasShowRankCompleted; }
    }

    /// <summary>
    /// The property hands out this same list instance. UpdateRankTopItems clears and refills it in
    /// place, so any caller holding the reference sees the new rows.
    /// </summary>
    List<RankingTableItem> _cacheRankTableItem = new List<RankingTableItem>();

    public List<RankingTableItem> CacheRankTableItem
    {
        get { return _cacheRankTableItem; }
    }

    //! 单例模式
    public static MatchmakingManager Instance
    {
        // The instance is created lazily on first access. Because the constructor is private, this
        // getter is the only way an instance comes into being.
        get
        {
            if (_instance == null)
            {
                _instance = new MatchmakingManager();
            }
            return _instance;  
        }
    }

    //! 构造函数
    private MatchmakingManager()
    {}

    //! 初始化事件
    protected override void InitEvent()
    {
        // Base registration runs before the matchmaking handlers are added.
        base.InitEvent();

        // 普通匹配相关的事件
        NetworkManager.Instance.AddRpcHandler<matchmaking_normal_enter_match_queue>(
            RPCMatchmakingEnterMatchQueue);

        NetworkManager.Instance.AddRpcHandler<matchmaking_normal_require_confirm_match>(
            RPCMatchmakingRequireConfirmMatch);

        NetworkManager.Instance.AddRpcHandler<matchmaking_normal_notify_match_status>(
            RPCMatchmakingNotifyMatchStatus);

        NetworkManager.Instance.AddRpcHandler<matchmaking_normal_cancel_confirm_match>(
            RPCMatchmakingCancelConfirmMatch);

        NetworkManager.Instance.AddRpcHandler<matchmaking_normal_leave_match_queue>(
            RPCMatchmakingLeaveMatchQueue);

        // The ranked reward push is registered here among the normal-mode handlers. It fills
        // CurRankCompletedInfo.
        NetworkManager.Instance.AddRpcHandler<matchmaking_notify_ranked_game_reward>(RPCMatchNotifyRankedGameReward);

        // 天梯匹配相关的事件
        NetworkManager.Instance.AddRpcHandler<matchmaking_ranked_enter_match_queue>(
            OnMatchRankEnterMatchQueue);

        // The ranked handlers mirror the normal ones. Enter and leave both drive the same
        // _isInMatchQueue flag and timestamp.
        NetworkManager.Instance.AddRpcHandler<matchmaking_ranked_require_confirm_match>(
            OnMatchRankRequrConfrimMatch);

        NetworkManager.Instance.AddRpcHandler<matchmaking_ranked_notify_match_status>(
            OnMatchRankNotifyState);

        NetworkManager.Instance.AddRpcHandler<matchmaking_ranked_cancel_confirm_match>(
            OnMatchRankCancelConfirmMatch);

        NetworkManager.Instance.AddRpcHandler<matchmaking_ranked_leave_match_queue>(
            OnMatchRankLeaveMatchQueue);

        // No handler of its own: the push is only raised as its event (RankPanel).
        NetworkManager.Instance.AddRpcHandler<matchmaking_notify_ranked_game_reset_energy>(null);
    }

    /// <summary>
    /// Lets callers reset the reward flag, for example once the reward has been shown. The next
    /// reward push sets it back to true.
    /// </summary>
    public void SetHaseShowRancompleted(bool isOn)
    {
        _hasShowRankCompleted = isOn;
    }

    public void BeginNormalMatch()
    {
        // An unusable deck stops the method here with a tip dialog, before the game mode is
        // recorded, so InfoManager keeps its previous mode and nothing is sent.
        if (!DeckManager.Instance.SelectedDeckSet.IsCardSetAvailable)
        {
            UIManager.Instance.ShowDialogTips("当前选择的牌组不合法!!");
            return;
        }

        // The mode is recorded before the request goes out. It is set even if the server later
        // rejects the match.
        InfoManager.Instance.SetBeginGameMode(GameConst.GameMode.kMatchmakingNormal);
        Instance.RPCMatchmakingBeginMatch(DeckManager.Instance.SelectedDeckSet.cardSetId);
    }

    /// <summary>
    /// Same steps as BeginNormalMatch, but it records the ranking mode and sends the ranked begin
    /// request.
    /// </summary>
    public void BeginRankMatch()
    {
        if (!DeckManager.Instance.SelectedDeckSet.IsCardSetAvailable)
        {
            UIManager.Instance.ShowDialogTips("当前选择的牌组不合法!!");
            return;
        }

        InfoManager.Instance.SetBeginGameMode(GameConst.GameMode.kMatchmakingRanking);
        Instance.RPCMatchmakingRankedBeginMatch(DeckManager.Instance.SelectedDeckSet.cardSetId);
    }

    /// <summary>
    /// Replaces the cache with one RankingTableItem per server row, in the same order. An empty
    /// list leaves the cache empty.
    /// </summary>
    public void UpdateRankTopItems(List<SprotoType.c2s.matchmaking_auto_increase_energy.response.ranking_table_item> list)
    {
        _cacheRankTableItem.Clear();

        for (int i = 0; i < list.Count; i++)
        {
            RankingTableItem item = new RankingTableItem(list[i]);
            // This adds through the singleton's list. When called on Instance, that is the same
            // list this method just cleared.
            MatchmakingManager.Instance.CacheRankTableItem.Add(item);
        }
    }

    //! 通知服务器开始匹配
    public void RPCMatchmakingBeginMatch(int cardSetId, RpcRspHandler onResponse = null)
    {
        // The selected deck's id is the only payload of the begin request.
        SprotoType.c2s.matchmaking_normal_begin_match.request args = new SprotoType.c2s.matchmaking_normal_begin_match.request();
        args.card_set_id = cardSetId;
        NetworkManager.Instance.SendRpcMsg<matchmaking_normal_begin_match>(args, onResponse);
    }

    //! 取消规则匹配
    public void RPCMatchmakingLeaveMatch(RpcRspHandler onResponse = null)
    {
        // This request has no payload, so null is sent as the arguments. The other argument-less
        // requests below follow the same pattern.
        NetworkManager.Instance.SendRpcMsg<matchmaking_normal_leave_match>(null, onResponse);
    }

    //! 接受匹配
    public void RPCMatchmakingConfirmAgree(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_normal_confim_agree>(null, onResponse);
    }

    //! 拒绝匹配
    public void RPCMatchmakingConfirmReject(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_normal_confim_reject>(null, onResponse);
    }

    // ------------------------
    // matchmaking_tournament.c2s.sproto
    // ------------------------

    //! 开始匹配
    public void RPCMatchmakingTournamentBeginMatch(RpcRspHandler onResponse = null)
    {
        // Unlike the normal and ranked begin calls, the tournament begin request carries no deck
        // id.
        NetworkManager.Instance.SendRpcMsg<matchmaking_tournament_begin_match>(null, onResponse);
    }

    //! 离开匹配队列
    public void RPCMatchmakingTournamentLeaveMatch(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_tournament_leave_match>(null, onResponse);
    }

    //! 接受匹配
    public void RPCMatchmakingTournamentConfirmAgree(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_tournament_confim_agree>(null, onResponse);
    }

    //! 拒绝匹配
    public void RPCMatchmakingTournamentConfirmReject(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_tournament_confim_reject>(null, onResponse);
    }

    //! 通知服务器开始游戏
    public void RPCMatchmakingTournamentStartGame(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_tournament_start_game>(null, onResponse);
    }

    //! 提十选一——随机下一张牌
    public void RPCMatchmakingTournamentRandomNextCard(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_tournament_random_next_card>(null, onResponse);
    }

    //! 提十选一——确认选中本轮牌
    public void RPCMatchmakingTournamentAcceptSelection(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_tournament_accept_selection>(null, onResponse);
    }

    //! 提十选一——放弃本次提牌
    public void RPCMatchmakingTournamentGiveupGame(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_tournament_giveup_game>(null, onResponse);
    }

    //! 提十选一——领取奖励
    public void RPCMatchmakingTournamentEarnReward(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_tournament_earn_reward>(null, onResponse);
    }

    // ------------------------
    // matchmaking_ranked.c2s.sproto
    // ------------------------

    //! 开始天梯匹配
    public void RPCMatchmakingRankedBeginMatch(int cardSetId, RpcRspHandler onResponse = null)
    {
        // Built the same way as the normal begin request, with the deck id as its only field.
        SprotoType.c2s.matchmaking_ranked_begin_match.request args = new SprotoType.c2s.matchmaking_ranked_begin_match.request();
        args.card_set_id = cardSetId;
        NetworkManager.Instance.SendRpcMsg<matchmaking_ranked_begin_match>(args, onResponse);
    }

    //! 离开天梯匹配队列
    public void RPCMatchmakingRankedLeaveMatch(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_ranked_leave_match>(null, onResponse);
    }

    //! 接受天梯匹配
    public void RPCMatchmakingRankedConfirmAgree(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_ranked_confim_agree>(null, onResponse);
    }

    //! 拒绝天梯匹配
    public void RPCMatchmakingRankedConfirmReject(RpcRspHandler onResponse = null)
    {
        NetworkManager.Instance.SendRpcMsg<matchmaking_ranked_confim_reject>(null, onResponse);
    }

    // 测试用，增加天梯积分
    public void RPCMatchmakingAutoIncreaseEnergy(RpcRspHandler onResponse = null)
    {
        // Asks the server to raise ranked energy. It is marked as a test-only call.
        NetworkManager.Instance.SendRpcMsg<matchmaking_auto_increase_energy>(null, onResponse);
    }

    // -----------------------------
    // Rpc函数实现

    // 匹配相关
    void RPCMatchmakingEnterMatchQueue(Sproto.SprotoTypeBase args)
    {
        // The server's push, not the client's begin request, is what marks the client as queued.
        _isInMatchQueue = true;

        // Subtracting this from a later Kernel.Instance.LogicTime gives the time spent in the
        // queue, measured in LogicTime units.
        _enterMatchQueueTimeStamp = Kernel.Instance.LogicTime;
    }

    void RPCMatchmakingRequireConfirmMatch(Sproto.SprotoTypeBase args)
    {
    }

    void RPCMatchmakingNotifyMatchStatus(Sproto.SprotoTypeBase args)
    {
    }

    void RPCMatchmakingCancelConfirmMatch(Sproto.SprotoTypeBase args)
    {}

    void RPCMatchmakingLeaveMatchQueue(Sproto.SprotoTypeBase args)
    {
        // Clears only the flag. The entry timestamp is kept.
        _isInMatchQueue = false;
    }

    void RPCMatchNotifyRankedGameReward(Sproto.SprotoTypeBase args)
    {
        // The flag is raised before the reward data is read from the push.
        _hasShowRankCompleted = true;

        SprotoType.s2c.matchmaking_notify_ranked_game_reward.request req = args as SprotoType.s2c.matchmaking_notify_ranked_game_reward.request;
        // Each reward field is cast to int before it goes into the new RankCompletedRewardInfo.
        _curRankCompletedInfo = new RankCompletedRewardInfo((int)req.reward_card_tag, (int)req.reward_card_package_type, (int)req.reward_card_package_num, (int)req.highest_ranked_mark);
    }

    void OnMatchRankEnterMatchQueue(Sproto.SprotoTypeBase args)
    {
        // This writes the same fields as the normal enter handler, so the queue state does not
        // record which mode the player queued for.
        _isInMatchQueue = true;
        _enterMatchQueueTimeStamp= Kernel.Instance.LogicTime;
    }

    void OnMatchRankRequrConfrimMatch(Sproto.SprotoTypeBase args)
    {
    }

    void OnMatchRankNotifyState(Sproto.SprotoTypeBase args)
    {
      
    }

    void OnMatchRankCancelConfirmMatch(Sproto.SprotoTypeBase args)
    {

    }

    void OnMatchRankLeaveMatchQueue(Sproto.SprotoTypeBase args)
    {
        // This clears the flag shared with normal matchmaking, so a ranked leave push also ends
        // any normal-queue state.
        _isInMatchQueue = false;
    }
}
