/*
 * Keeps the state of one two-player card battle and carries battle messages between the client and
 * the server. A gameplay_startup message from the server resets the state, registers the
 * per-battle message handlers, builds BattleInfo and enters the game scene. Every later server
 * message is wrapped in a BattleInfoQueueble and passed to BattleAnimEnQueue, which plays it at
 * once when no scene controller is registered and otherwise queues it for the controller's
 * animations in arrival order. Each outgoing request first offers the action to GuideManager and
 * is sent only if the guide does not take it. Some handlers also update shared flags (standby
 * players, the initial-card confirmation, judging, show time) that other code reads through the
 * properties.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// 对局管理器
/// </summary>
public class BattleManager : Manager
{
    /// <summary>
    /// Number of players in a battle. It sets the capacity of the standby list and is the count
    /// IsAllStandby compares against.
    /// </summary>
    public const byte kBattlePlayerNum = 2;
    /// <summary>
    /// 静态实例对象
    /// </summary>
    private static BattleManager _instance;

    /// <summary>
    /// 当前对局信息
    /// </summary>
    private BattleInfo _curBattleInfo;
    /// <summary>
    /// 是否要求确认初始卡牌，请求信息
    /// </summary>
    private SprotoType.s2c.gameplay_require_confirm_init_card.request _requireConfirmCardInfo;
    /// <summary>
    /// 黄金时刻开始时要选领导
    /// </summary>
    private SprotoType.s2c.gameplay_require_select_leader.request _requireSelectLeaderInfo;
    /// <summary>
    /// 对局上次结束计分信息
    /// </summary>
    private BattleGameCompleteInfo _prevGameCompleteInfo;

    /// <summary>
    /// 能否进行胜负判定
    /// </summary>
    private bool _canJudge;
    /// <summary>
    /// 准备就绪的玩家ID列表
    /// </summary>
    private List<int> _standbyPlayer = new List<int>(kBattlePlayerNum);
    /// <summary>
    /// 本方玩家ID
    /// </summary>
    private int _battlePlayerIDSelf;
    /// <summary>
    /// 能否提示结束演出
    /// </summary>
    private bool _canTipsEndShowTime;
    /// <summary>
    /// Created only in Init. Reset, BattlePlayerIDSelf and several handlers use it without a null
    /// check, so Init must run before any of them.
    /// </summary>
    private BattleShowTimeMgr _showTimeMgr;
    /// <summary>
    /// Set to true at the end of RPCGameplayStartup and set to false in UpdateGameCompleteInfo.
    /// Reset leaves it unchanged.
    /// </summary>
    private bool _isInBattle;

    #region 单例
    public BattleManager() { }
    /// <summary>
    /// Lazily creates the shared instance on first access, with no locking, so it is meant to be
    /// reached from a single thread.
    /// </summary>
    public static BattleManager Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = new BattleManager();
            }
            return _instance;
        }
    }
    #endregion

    #region 属性接口
    /// <summary>
    /// 当前对局信息
    /// </summary>
    public BattleInfo CurBattleInfo
    {
        get
        {
            return _curBattleInfo;
        }
    }
    /// <summary>
    /// 双方是否都已经调动
    /// </summary>
    public bool IsAllStandby
    {
        get
        {
            // True only when the last standby_complete list held exactly two entries. A list
            // repeating one ID twice would also count as two.
            return _standbyPlayer.Count == kBattlePlayerNum;
        }
    }

    /// <summary>
    /// 是否要求确认初始卡牌
    /// </summary>
    public SprotoType.s2c.gameplay_require_confirm_init_card.request RequireConfirmCardInfo
    {
        get
        {
            return _requireConfirmCardInfo;
        }
    }
    /// <summary>
    /// 跟服务端交互专用，表示是否要求确认初始卡牌
    /// </summary>
    public bool RequireConfirmInitCard
    { get; private set; }
    /// <summary>
    /// 跟服务端交互专用
    /// 是否需要等新手开局匹配中面板关闭时再执行协议
    /// </summary>
    public bool NeedWaitForFinishMatchmakingWaitingPanel
    { get; private set; }
    /// <summary>
    /// 黄金时刻开始时要选领导
    /// </summary>
    public SprotoType.s2c.gameplay_require_select_leader.request RequireSelectLeaderInfo
    {
        get
        {
            return _requireSelectLeaderInfo;
        }
    }
    /// <summary>
    /// 对局上次结束计分信息
    /// </summary>
    public BattleGameCompleteInfo PrevGameCompleteInfo
    {
        get
        {
            return _prevGameCompleteInfo;
        }
    }
    /// <summary>
    /// 能否进行胜负判定
    /// </summary>
    public bool CanJudge
    {
        get
        {
            return _canJudge;
        }
    }
    /// <summary>
    /// 对局场景展示层
    /// </summary>
    public BattleSceneController3D Controller
    { get; private set; }
    /// <summary>
    /// 对局场景的玩家ID，设置为SelfPlayer
    /// </summary>
    public int BattlePlayerIDSelf
    {
        get
        {
            // Resolves the viewing player in priority order: the show-time player while show time
            // is playing, then the player of a record being replayed, then this battle's own ID.
            // For example, during a replay with no show time the record's player ID is returned,
            // even though a battle ID is also stored.
            if (_showTimeMgr.IsBeginPlayShowTime)
            {
                return _showTimeMgr.ShowTimePlayerID;
            }
            else if (BattleRecordMgr.Instance.IsBeginPlay)
            {
                return BattleRecordMgr.Instance.PlayingRecordPlayerID;
            }

            // The value 0 means no startup has been handled since the last Reset, so the account's
            // origin player ID is used instead.
            if (0 == _battlePlayerIDSelf)
            {
                return InfoManager.Instance.OriginPlayerID;
            }
            else
            {
                return _battlePlayerIDSelf;
            }
        }
    }
    /// <summary>
    /// 能否提示结束演出
    /// </summary>
    public bool CanTipsShowEnd
    {
        get
        {
            return _canTipsEndShowTime;
        }
        set
        {
            // Set to true by RPCGameplayLogStartTurn. Nothing else in this class sets it back to
            // false, so any reset depends on outside callers using this setter.
            _canTipsEndShowTime = value;
        }
    }
    /// <summary>
    /// 演出管理器
    /// </summary>
    public BattleShowTimeMgr ShowTimeMgr
    {
        get
        {
            return _showTimeMgr;
        }
    }
    /// <summary>
    /// 【牌谱回放用】判断是否在对局中
    /// 牌谱回放时，判断是否收到GameComplete，标记不在对局中
    /// 牌谱播放完毕后，收到GameComplete，标记不在对局中
    /// </summary>
    public bool IsInBattle
    {
        get
        {
            return _isInBattle;
        }
    }
    #endregion

    #region 初始化
    /// <summary>
    /// Creates and initialises the show-time manager before the base initialisation, so it exists
    /// for every later Reset and property read.
    /// </summary>
    public override IManager Init()
    {
        _showTimeMgr = new BattleShowTimeMgr();
        _showTimeMgr.Init();
        return base.Init();
    }
    /// <summary>
    /// Clears the per-battle state and the show-time manager. _canJudge, _prevGameCompleteInfo,
    /// _isInBattle and _canTipsEndShowTime are not touched here and carry over into the next
    /// battle.
    /// </summary>
    public override void Reset()
    {
        _curBattleInfo = null;
        _standbyPlayer.Clear();
        _requireConfirmCardInfo = null;
        _requireSelectLeaderInfo = null;
        // With Controller cleared, BattleAnimEnQueue plays messages immediately until
        // RegistController is called again.
        Controller = null;
        SetRequireConfirmInitCardStat(false);
        SetNeedWaitForMatchmakingWaitingPanel(false);
        _showTimeMgr.Reset();
        // Sets the own-ID back to 0, which is the value that makes BattlePlayerIDSelf fall back to
        // the origin player ID.
        _battlePlayerIDSelf = 0;
        base.Reset();
    }
    /// <summary>
    /// Only the startup message and the scene-awake hook are registered for the whole lifetime. All
    /// other battle messages are registered per battle by InitBattleEvent.
    /// </summary>
    protected override void InitEvent()
    {
        base.InitEvent();
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_startup>(RPCGameplayStartup);
        SceneManager.Instance.AddLoadSceneAwakeDelegate(OnLoadSceneAwake);
    }
    /// <summary>
    /// 初始化对局服务器通信事件
    /// </summary>
    private void InitBattleEvent()
    {
        // Removes the battle handlers first, so a repeated startup does not start with handlers
        // left from an earlier battle registered alongside the new ones.
        RemoveBattleEvent();
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_require_confirm_init_card>(RPCGameplayRequireConfirmInitCard, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_require_select_leader>(RPCGameplayRequireSelectLeader, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_finish_operation>(RPCGameplayFinishOperation, false);
        // standby_complete is the only battle handler here that is registered without the extra
        // false argument.
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_standby_complete>(RPCGameplayStandbyComplete);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_update_profile>(RPCGameplayUpdateProfile, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_enter_idle>(RPCGameplayEnterIdle, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_notify_autopassed>(RPCGameplayNotifyAutopassed, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gamplay_update_process_area>(RPCGameplayUpdateProcessArea, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_response_to_event>(RPCGameplayResponseToEvent, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_game_complete>(RPCGameplayGameComplete, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_player_surrender>(RPCGameplayPlayerSurrender, false);

        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_gamestart>(RPCGameplayLogGameStart, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_draw_card>(RPCGameplayLogDrawCard, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_startturn>(RPCGameplayLogStartTurn, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_endturn>(RPCGameplayLogEndTurn, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_use_card>(RPCGameplayLogUseCard, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_move_card>(RPCGameplayLogMoveCard, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_power_change>(RPCGameplayLogPowerChangeCard, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_change_fieldeffect>(RPCGameplayLogChangeFieldEffect, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_notify_show_time_start>(RPCGameplayNotifyShowTimeStart, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_notify_show_time_end>(RPCGameplayNotifyShowTimeEnd, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_card_preform>(RPCGameplayLogCardPreform, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_endround>(RPCGameplayLogEndRound, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_startround>(RPCGameplayLogStartRound, false);
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.gameplay_log_open_card>(RPCGameplayLogOpenCard, false);
    }
    /// <summary>
    /// 移除对局服务器通信事件
    /// </summary>
    private void RemoveBattleEvent()
    {
        // Every type removed here matches one registered in InitBattleEvent. When a battle message
        // is added, both lists must be changed together.
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_require_confirm_init_card>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_require_select_leader>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_finish_operation>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_standby_complete>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_update_profile>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_enter_idle>();           
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_notify_autopassed>();    
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gamplay_update_process_area>();   
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_response_to_event>();    
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_game_complete>();        
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_player_surrender>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_gamestart>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_draw_card>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_startturn>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_endturn>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_use_card>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_move_card>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_power_change>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_change_fieldeffect>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_notify_show_time_start>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_notify_show_time_end>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_card_preform>();    
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_endround>();   
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_startround>();
        NetworkManager.Instance.RemoveRpcHandler<Protocol.s2c.gameplay_log_open_card>(); 
    }
    /// <summary>
    /// Does nothing before a battle exists. Otherwise it opens the matchmaking waiting panel for
    /// the current game mode, but only if that panel exists and is not already showing.
    /// </summary>
    private void CheckShowMatchmakingWaitingPanel()
    {        
        GameConst.GameMode gameMode;
        if (null != _curBattleInfo)
        {
            gameMode = _curBattleInfo.CurGameMode;
        }
        else
        {
            return;
        }

        var matchmakingWaitingPanel = UIManager.Instance.GlobalCanvas.MatchmakingWaitingPanel;
        if (null != matchmakingWaitingPanel && !matchmakingWaitingPanel.IsShowing)
        {
            UIManager.Instance.ShowUI<MatchmakingWaitingPanel>(true, gameMode);
        }
    }
    #endregion

    #region 请求服务器
    /// <summary>
    /// 调动
    /// </summary>
    /// <param name="onResponse">回包</param>
    public void RPCGameplayStandbyReq(RpcRspHandler onResponse)
    {
        // The same pattern is used by every request below. If the guide accepts the action it owns
        // onResponse, and nothing is sent to the server.
        if (GuideManager.Instance.PlayActionInGuide<Protocol.c2s.gameplay_standby>(onResponse))
        {
            return;
        }
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.gameplay_standby>(null, onResponse);
    }
    /// <summary>
    /// 改变初始卡牌请求
    /// </summary>
    /// <param name="cardID">将被改变的卡牌ID</param>
    /// <param name="onResponse">回包</param>
    public void RPCGameplayChangeInitCardReq(int cardID, RpcRspHandler onResponse)
    {
        if (GuideManager.Instance.PlayActionInGuide<Protocol.c2s.gameplay_change_init_card>(onResponse))
        {
            return;
        }
        SprotoType.c2s.gameplay_change_init_card.request arg = new SprotoType.c2s.gameplay_change_init_card.request();
        arg.card_id = cardID;

        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.gameplay_change_init_card>(arg, onResponse);
    }
    /// <summary>
    /// 选择队长信息
    /// </summary>
    /// <param name="cardID">队长卡牌id</param>
    /// <param name="onResponse">回包</param>
    public void RPCGameplaySelectLeaderReq(int cardID, RpcRspHandler onResponse)
    {
        if (GuideManager.Instance.PlayActionInGuide<Protocol.c2s.gameplay_select_leader>(onResponse))
        {
            return;
        }
        SprotoType.c2s.gameplay_select_leader.request arg = new SprotoType.c2s.gameplay_select_leader.request();
        arg.card_id = cardID;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.gameplay_select_leader>(arg, onResponse);
    }
    /// <summary>
    /// 请求使用卡牌
    /// </summary>
    /// <param name="cardID">使用的卡牌ID</param>
    /// <param name="targetList">目标卡牌的Id列表</param>
    /// <param name="rowTargetList">目标战场信息列表(包含了方位和玩家信息)</param>
    /// <param name="row">选择的行</param>
    /// <param name="position">选择的位置</param>
    /// <param name="sideID">选择的玩家ID</param>
    /// <param name="onResponse">回包</param>
    public void RPCGameplayUseCardReq(int cardID, List<int> targetList, List<BattleFieldTargetInfo> rowTargetList, int row, int position, int sideID, RpcRspHandler onResponse)
    {
        // Unlike the other requests, this one passes the card and target arguments to the guide as
        // well, so the guide can check the specific play.
        if (GuideManager.Instance.PlayActionInGuide<Protocol.c2s.gameplay_use_card>(onResponse, cardID, targetList, rowTargetList, row, sideID))
        {
            return;
        }

        SprotoType.c2s.gameplay_use_card.request protocol = new SprotoType.c2s.gameplay_use_card.request();
        protocol.card_id = cardID;
        protocol.card_target_list = Util.ConvertList(targetList, true);

        // When rowTargetList is null, row_target_list is left unset. Otherwise each entry is
        // converted with ToReqArg, keeping the caller's order.
        if (null != rowTargetList)
        {
            protocol.row_target_list = new List<SprotoType.c2s.gameplay_use_card.request.row_target>(rowTargetList.Count);
            rowTargetList.ForEach((BattleFieldTargetInfo rowInfo) =>
            {
                protocol.row_target_list.Add(rowInfo.ToReqArg());
            });
        }

        protocol.row = row;
        protocol.position = position;
        protocol.side_id = sideID;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.gameplay_use_card>(protocol, onResponse);
    }
    /// <summary>
    /// 请求继续游戏(执行牌效)
    /// </summary>
    /// <param name="onResponse"></param>
    public void RPCGameplayContinueReq(RpcRspHandler onResponse)
    {
        if (GuideManager.Instance.PlayActionInGuide<Protocol.c2s.gameplay_continue>(onResponse))
        {
            return;
        }
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.gameplay_continue>(null, onResponse);
    }
    /// <summary>
    /// 请求确认初始卡牌
    /// </summary>
    /// <param name="onResponse">回包</param>
    public void RPCGameplayConfirmInitCard(RpcRspHandler onResponse)
    {
        if (GuideManager.Instance.PlayActionInGuide<Protocol.c2s.gameplay_confirm_init_card>(onResponse))
        {
            return;
        }
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.gameplay_confirm_init_card>(null, onResponse);
    }
    /// <summary>
    /// 请求放置卡牌位置
    /// </summary>
    /// <param name="position"></param>
    /// <param name="row"></param>
    /// <param name="sidePlayerID"></param>
    /// <param name="onResponse"></param>
    public void RPCGameplayAssignCardPosition(int position, int row, int sidePlayerID, RpcRspHandler onResponse)
    {
        if (GuideManager.Instance.PlayActionInGuide<Protocol.c2s.gameplay_assgin_card_position>(onResponse))
        {
            return;
        }  
        SprotoType.c2s.gameplay_assgin_card_position.request arg = new SprotoType.c2s.gameplay_assgin_card_position.request();
        arg.position = position;
        arg.row = row;
        arg.side_player = sidePlayerID;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.gameplay_assgin_card_position>(arg, onResponse);
    }
    /// <summary>
    /// 请求选择卡牌
    /// </summary>
    /// <param name="cardIDList"></param>
    /// <param name="onResponse"></param>
    public void RPCGameplaySelectCard(List<int> cardIDList, RpcRspHandler onResponse)
    {
        if (GuideManager.Instance.PlayActionInGuide<Protocol.c2s.gameplay_select_card>(onResponse))
        {
            return;
        }
        SprotoType.c2s.gameplay_select_card.request arg = new SprotoType.c2s.gameplay_select_card.request();
        arg.card_id_list = Util.ConvertList(cardIDList, true);
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.gameplay_select_card>(arg, onResponse);
    }
   
    /// <summary>
    /// 请求认输
    /// </summary>
    /// <param name="onResponse"></param>
    public void RPCGameplaySurrenderReq(RpcRspHandler onResponse)
    {
        if (GuideManager.Instance.PlayActionInGuide<Protocol.c2s.gameplay_surrender>(onResponse))
        {
            return;
        }
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.gameplay_surrender>(null, onResponse);
    }
    /// <summary>
    /// 请求选择战场位置
    /// </summary>
    /// <param name="fieldInfo"></param>
    /// <param name="onResponse"></param>
    public void RPCGameplaySelectRowReq(List<BattleFieldTargetInfo> fieldInfo, RpcRspHandler onResponse)
    {
        if (GuideManager.Instance.PlayActionInGuide<Protocol.c2s.gameplay_select_row>(onResponse))
        {
            return;
        }
        SprotoType.c2s.gameplay_select_row.request arg = new SprotoType.c2s.gameplay_select_row.request();
        if (null != fieldInfo)
        {
            arg.select_row = new List<SprotoType.c2s.gameplay_select_row.request.row_target>();
            SprotoType.c2s.gameplay_select_row.request.row_target row_target;
            // Walks the list backwards, so the request carries the rows in reverse order. For
            // example, input rows [A, B, C] are sent as [C, B, A].
            for (int i = fieldInfo.Count - 1; i >= 0; i--)
            {
                row_target = new SprotoType.c2s.gameplay_select_row.request.row_target();
                // The Field enum value is sent as the integer row number, together with the side's
                // player ID.
                row_target.row = (int)fieldInfo[i].Field;
                row_target.side_id = fieldInfo[i].SidePlayerID;
                arg.select_row.Add(row_target);
            }
        }
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.gameplay_select_row>(arg, onResponse);
    }

    /// <summary>
    /// 请求本局直接获胜，作弊功能
    /// </summary>
    /// <param name="onResponse">回包</param>
    public void RPCGameplayDirectWinReq(RpcRspHandler onResponse)
    {
        // Never contacts the server. If a callback is given, it is invoked at once with a null
        // argument.
        if (null != onResponse)
        {
            onResponse(null);
        }
    }
    #endregion

    #region 接收服务器
    /// <summary>
    /// 响应RPC协议-服务器开始游戏通知
    /// </summary>
    private void RPCGameplayStartup(Sproto.SprotoTypeBase args)
    {
        // Reset runs before the handlers are registered and before BattleInfo is built, so no
        // state from the previous battle leaks into this one. Reset also clears Controller, so
        // messages play immediately until a scene controller registers.
        Reset();
        InitBattleEvent();
        SprotoType.s2c.gameplay_startup.request gameStart = args as SprotoType.s2c.gameplay_startup.request;
        _curBattleInfo = new BattleInfo(gameStart);
        // Storing the own ID here stops BattlePlayerIDSelf from falling back to the origin player
        // ID for the rest of this battle.
        _battlePlayerIDSelf = _curBattleInfo.PlayerInfoSelf.PlayerID;
        // Must come after _curBattleInfo is assigned, because the check returns early when there
        // is no battle info.
        CheckShowMatchmakingWaitingPanel();

        Kernel.Instance.EnterGameScene(true);
        // Only the normal and ranked matchmaking modes trigger the double vibration when a battle
        // starts.
        if (CurBattleInfo.CurGameMode == GameConst.GameMode.kMatchmakingNormal ||
            CurBattleInfo.CurGameMode == GameConst.GameMode.kMatchmakingRanking)
        {
            Util.Vibrate();
            Util.Vibrate();
        }

        _isInBattle = true;
    }

    /// <summary>
    /// 响应RPC协议-要求确认初始卡牌
    /// </summary>
    private void RPCGameplayRequireConfirmInitCard(Sproto.SprotoTypeBase args)
    {
        // While show time has begun, this message is dropped entirely: no state is stored and
        // nothing is queued.
        if (_showTimeMgr.IsBegin)
        {
            return;
        }

        SprotoType.s2c.gameplay_require_confirm_init_card.request requireConfirmInitCard = args as SprotoType.s2c.gameplay_require_confirm_init_card.request;

        // The request is kept and the confirmation flag is raised only when it is addressed to
        // this account's PlayerID. The message is queued for animation either way.
        if (requireConfirmInitCard.player_id == InfoManager.Instance.PlayerID)
        {
            _requireConfirmCardInfo = requireConfirmInitCard;
            SetRequireConfirmInitCardStat(true);
        }

        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_require_confirm_init_card>(args);
        BattleAnimEnQueue(queueData);
    }

    /// <summary>
    /// 响应RPC协议-黄金时刻开始时，要求选领导
    /// </summary>
    private void RPCGameplayRequireSelectLeader(Sproto.SprotoTypeBase args)
    {
        if (_showTimeMgr.IsBegin)
        {
            return;
        }

        var requireSelectLeader = args as SprotoType.s2c.gameplay_require_select_leader.request;
        // Kept only when the request is for this account's player, but unlike the initial-card
        // request no flag is raised. The message is still queued either way.
        if (requireSelectLeader.player_id == InfoManager.Instance.PlayerID)
        {
            _requireSelectLeaderInfo = requireSelectLeader;
        }

        var queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_require_select_leader>(args);
        BattleAnimEnQueue(queueData);
    }

    /// <summary>
    /// 响应RPC协议-本方玩家行动结束，不理魔法时刻，马上行动下一方，飞上方的卡牌
    /// </summary>
    private void RPCGameplayFinishOperation(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble(args as SprotoType.s2c.gameplay_finish_operation.request);
        BattleAnimEnQueue(queueData);
    }
    /// <summary>
    /// 响应RPC协议-双方准备工作完成通知
    /// </summary>
    /// <param name="args"></param>
    private void RPCGameplayStandbyComplete(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.gameplay_standby_complete.request standby = args as SprotoType.s2c.gameplay_standby_complete.request;
        // The standby set is replaced, not merged, on each notification. Each long ID is cast to
        // int to match IsPlayerStandby lookups.
        _standbyPlayer.Clear();
        standby.player_list.ForEach((long playerId) =>
        {
            _standbyPlayer.Add((int)playerId);
        });
    }

    /// <summary>
    /// 响应RPC协议-我方角色资料改变（国王技能改变的时候等）
    /// </summary>
    private void RPCGameplayUpdateProfile(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble(args as SprotoType.s2c.gameplay_update_profile.request);
        BattleAnimEnQueue(queueData);
    }

    /// <summary>
    /// 响应RPC协议-服务器进入空闲状态协议
    /// </summary>
    private void RPCGameplayEnterIdle(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble(args as SprotoType.s2c.gameplay_enter_idle.request);
        BattleAnimEnQueue(queueData);

        // The added empty animation dereferences Controller without a null check, so this path
        // expects a registered controller whenever show time has begun.
        if (_showTimeMgr.IsBegin)
        {
            //等待播放完毕 给提示留点时间
            Controller.AnimateController.BattleEmptyAnimEnQueue(1.2f, null, null, true);
        }
    }

    /// <summary>
    /// 响应RPC协议-玩家Pass通知
    /// </summary>
    private void RPCGameplayNotifyAutopassed(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_notify_autopassed>(args);
        BattleAnimEnQueue(queueData);
    }

    /// <summary>
    /// 响应RPC协议-更新牌局区
    /// </summary>
    private void RPCGameplayUpdateProcessArea(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.gamplay_update_process_area.request progressInfo = args as SprotoType.s2c.gamplay_update_process_area.request;

        BattleInfoQueueble queueData = new BattleInfoQueueble(progressInfo);
        BattleAnimEnQueue(queueData);
    }

    /// <summary>
    /// 响应RPC协议-对服务器的请求，作出的详细的响应
    /// </summary>
    private void RPCGameplayResponseToEvent(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.gameplay_response_to_event.request progressInfo = args as SprotoType.s2c.gameplay_response_to_event.request;

        BattleInfoQueueble queueData = new BattleInfoQueueble(progressInfo);
        BattleAnimEnQueue(queueData);

        // Same follow-up as for enter_idle: during show time a 1.2 second empty animation goes
        // onto the queue behind this response.
        if (_showTimeMgr.IsBegin)
        {
            //等待播放完毕 给提示留点时间
            Controller.AnimateController.BattleEmptyAnimEnQueue(1.2f, null, null, true);
        }
    }
    private void RPCGameplayGameComplete(Sproto.SprotoTypeBase args)
    {
        // Judging is enabled here, before the completion animation is queued, so it is allowed
        // even while earlier animations are still playing. The completion info itself is built
        // later through UpdateGameCompleteInfo.
        UIManager.Instance.ShowUI<CardDescPanel>(false);
        Kernel.Instance.ResetReconnectBattle();
        _canJudge = true;
        BattleInfoQueueble queueData = new BattleInfoQueueble(args as SprotoType.s2c.gameplay_game_complete.request);
        BattleAnimEnQueue(queueData);
    }
    private void RPCGameplayPlayerSurrender(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_player_surrender>(args);
        BattleAnimEnQueue(queueData);
    }
    private void RPCGameplayLogGameStart(Sproto.SprotoTypeBase args)
    {
        // Marks on the current battle info that the game-start log has arrived, before the log is
        // queued for animation.
        Instance.CurBattleInfo.SetLogGameStart(true);
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_log_gamestart>(args);
        BattleAnimEnQueue(queueData);
    }
    private void RPCGameplayLogDrawCard(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_log_draw_card>(args);
        BattleAnimEnQueue(queueData);
    }
    private void RPCGameplayLogStartTurn(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_log_startturn>(args);
        BattleAnimEnQueue(queueData);
        // Raised after the turn-start log is queued, which allows the end-of-show-time tip from
        // here on.
        _canTipsEndShowTime = true;
    }

    private void RPCGameplayLogEndTurn(Sproto.SprotoTypeBase args)
    {
        // Hides the card description panel before the turn-end log is queued.
        UIManager.Instance.ShowUI<CardDescPanel>(false);
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_log_endturn>(args);
        BattleAnimEnQueue(queueData);

        //阻塞从raid下压进墓地动画展示（需要真实的raid布局作为压进墓地动画参考）,状态在OnRoundEndOperation()中复位
        if (null != Controller)
        {
            Controller.AnimateController.SetBlockAllAnim(true, BlockAllAnimKey.kRoundResult);
        }
    }

    private void RPCGameplayLogUseCard(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_log_use_card>(args);
        BattleAnimEnQueue(queueData);
    }

    private void RPCGameplayLogMoveCard(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_log_move_card>(args);
        BattleAnimEnQueue(queueData);
    }

    private void RPCGameplayLogPowerChangeCard(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_log_power_change>(args);
        BattleAnimEnQueue(queueData);
    }

    private void RPCGameplayLogChangeFieldEffect(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_log_change_fieldeffect>(args);
        BattleAnimEnQueue(queueData);
    }

    private void RPCGameplayNotifyShowTimeStart(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_notify_show_time_start>(args);
        BattleAnimEnQueue(queueData);

        // The show-time manager starts collecting data for the player named in the message only
        // after the start notice has been queued.
        _showTimeMgr.BeginRecvShowTimeData((int)(args as SprotoType.s2c.gameplay_notify_show_time_start.request).show_time_player);
    }

    private void RPCGameplayNotifyShowTimeEnd(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_notify_show_time_end>(args);
        BattleAnimEnQueue(queueData);
        // Collection for that player stops after the end notice is queued, in the same order as
        // the start.
        _showTimeMgr.EndRecvShowTimeData((int)(args as SprotoType.s2c.gameplay_notify_show_time_end.request).show_time_player);
    }

    private void RPCGameplayLogCardPreform(Sproto.SprotoTypeBase args)
    {       
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_log_card_preform>(args);
        BattleAnimEnQueue(queueData);
    }

    private void RPCGameplayLogEndRound(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_log_endround>(args);
        BattleAnimEnQueue(queueData);
    }
    private void RPCGameplayLogStartRound(Sproto.SprotoTypeBase args)
    {
        // Start round uses the typed constructor, as finish_operation, update_profile, enter_idle,
        // update_process_area, response_to_event and game_complete do, rather than Init with the
        // protocol type.
        BattleInfoQueueble queueData = new BattleInfoQueueble(args as SprotoType.s2c.gameplay_log_startround.request);
        BattleAnimEnQueue(queueData);
    }
    private void RPCGameplayLogOpenCard(Sproto.SprotoTypeBase args)
    {
        BattleInfoQueueble queueData = new BattleInfoQueueble();
        queueData.Init<Protocol.s2c.gameplay_log_open_card>(args);
        BattleAnimEnQueue(queueData);
    }
    #endregion

    #region 属性
    public void SetRequireConfirmInitCardStat(bool value)
    {
        // Raised by RPCGameplayRequireConfirmInitCard for this player's requests and cleared by
        // Reset.
        RequireConfirmInitCard = value;
    }

    public void SetNeedWaitForMatchmakingWaitingPanel(bool value)
    {
        // Cleared by Reset. This class only sets it to false.
        NeedWaitForFinishMatchmakingWaitingPanel = value;
    }

    /// <summary>
    /// Builds the last completion info from the server message, passes it to the daily-reward
    /// update and to analytics, and then marks the battle as over for IsInBattle.
    /// </summary>
    public void UpdateGameCompleteInfo(SprotoType.s2c.gameplay_game_complete.request args)
    {
        _prevGameCompleteInfo = new BattleGameCompleteInfo(args);
        InfoManager.Instance.UpdateDailyRewardInfo(_prevGameCompleteInfo);
        TalkingDataSDKHelper.Instance.SingleModeCompleted(_prevGameCompleteInfo);
        _isInBattle = false;
    }

    /// <summary>
    /// After this call BattleAnimEnQueue queues messages on this controller instead of playing
    /// them. The show-time manager is given the same controller.
    /// </summary>
    public void RegistController(BattleSceneController3D controller)
    {
        Controller = controller;
        _showTimeMgr.InitController(controller);
    }
    /// <summary>
    /// 是否已调动
    /// </summary>
    /// <param name="playerID"></param>
    /// <returns></returns>
    public bool IsPlayerStandby(int playerID)
    {
        // A linear search of the IDs from the most recent standby notification. It returns false
        // before any notification, and after Reset.
        return _standbyPlayer.Contains(playerID);
    }
    /// <summary>
    /// 获得当前战力
    /// </summary>
    /// <param name="cardInfoList"></param>
    /// <returns></returns>
    public int GetCardPower(List<BattleCardInfo> cardInfoList)
    {
        // Adds up the power of visible cards only. For example, powers 3 (visible), 5 (not AllSee)
        // and 2 (visible) give 5. A null or empty list gives 0.
        int result = 0;
        if (null != cardInfoList)
        {
            for (int i = cardInfoList.Count - 1; i >= 0; i--)
            {
                if (cardInfoList[i].AllSee)
                {
                    result += cardInfoList[i].CardPower;
                }
            }
        }
        return result;
    }
    /// <summary> 获得BattleCardInfo </summary>
    public bool TryGetBattleCardInfo(int cardID, List<BattleCardInfo> cardInfoList, out BattleCardInfo cardInfo)
    {
        if (null != cardInfoList)
        {
            // Searches from the end, so when an ID appears twice the later entry is returned. For
            // example, with entries at index 1 and 4, index 4 wins.
            for (int i = cardInfoList.Count - 1; i >= 0; i--)
            {
                if (cardInfoList[i].CardID == cardID)
                {
                    cardInfo = cardInfoList[i];
                    return true;
                }
            }
        }

        // On a miss, the out value is a freshly constructed BattleCardInfo rather than null, so
        // callers must rely on the return value.
        cardInfo = new BattleCardInfo();

        return false;
    }

    #endregion

    private void BattleAnimEnQueue(BattleInfoQueueble queueData)
    {
        // With no controller, the message plays synchronously inside the network handler.
        // Otherwise the controller's queue decides when it plays, keeping the server's order.
        if (null == Controller)
        {
            queueData.Play();
        }
        else
        {
            Controller.AnimateController.BattleAnimEnQueue(queueData);
        }
    }

    private void OnLoadSceneAwake(Scene loadScene, GameObject sceneRootGO)
    {
        // Entering the login scene replaces the last completion info with an empty one, so a new
        // session does not see the previous result.
        if (loadScene == Scene.LoginScene)
        {
            _prevGameCompleteInfo = new BattleGameCompleteInfo();
        }
    }

    /// <summary>
    /// Lets outside code clear or set the judging flag. RPCGameplayGameComplete is the only place
    /// in this class that sets it to true.
    /// </summary>
    public void SetJudgeSta(bool canJudge)
    {
        _canJudge = canJudge;
    }
}
