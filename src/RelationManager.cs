/*
 * Keeps the client's friend state: the friend list, pending friend requests, queued team
 * invitations, cached chat messages and system messages. The class is a lazily created singleton.
 * InitEvent registers server-push handlers that rebuild or patch these collections. The RPC
 * methods send requests to the server and mostly leave local state alone until a later push
 * arrives. Team invitations form a queue: only the head entry shows a dialog, and only in the main
 * scene. Removing an entry or loading the main scene shows the next one.
 */
using System;
using System.Collections.Generic;
using Sproto;
using SprotoType;
using UnityEngine;

/// <summary>
/// 关系管理器（好友管理把）
/// </summary>
public class RelationManager : Manager
{
    /// <summary>
    /// Numbered chat channels with kChannelNone as the zero default; the members are plain ints,
    /// like the channel argument of RPCRelationSendMessageReq.
    /// </summary>
    public enum ChannelType
    {
        kChannelNone = 0,
        kChannelFriend = 1,
        kChannelRoom = 2,
        kChannelGlobal = 3,
        kChannelSystem = 4,
    }
    
    /// <summary>
    /// 消息记录限制条数。
    /// </summary>
    public const byte ChatHistoryLimitCount = 99;

    /// <summary>
    /// 好友中心刷新详细信息时间间隔
    /// </summary>
    public const float kRefreshFriendDetailInfoGap = 30 * 60f;
  
    /// <summary>
    /// Culture from LCID 2052, used for name comparison in SortPlayerFunc; while it is null,
    /// sorting falls back to player IDs.
    /// </summary>
    private System.Globalization.CultureInfo _cachedChineseInfo = null;

    /// <summary>
    /// Single shared instance, created on first access to Instance.
    /// </summary>
    private static RelationManager _instance;

    /// <summary>
    /// The private constructor means Instance is the only way to obtain the manager.
    /// </summary>
    private RelationManager() {}
    
    /// <summary>
    /// Builds the culture on first read if Init has not already created it.
    /// </summary>
    public System.Globalization.CultureInfo ChineseCultureInfo {
        get {
            if (null == _cachedChineseInfo) {
                _cachedChineseInfo = new System.Globalization.CultureInfo(2052);        
            }   
            return _cachedChineseInfo;
        }
    }

    /// <summary>
    /// Lazily creates the manager on first access; later accesses return the same object.
    /// </summary>
    public static RelationManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new RelationManager();
            }
            return _instance;
        }

    }

    /// <summary>
    /// 初始化这个管理器
    /// </summary>
    /// <returns> The init. </returns>
    override public IManager Init()
    {
        // Creates the culture up front so that sorting can compare names as soon as friend data
        // arrives.
        try
        {
            _cachedChineseInfo = new System.Globalization.CultureInfo(2052);
        }
        catch (Exception er)
        {
            // The failure is only logged, so base.Init still runs and the culture stays null,
            // which makes SortPlayerFunc order by ID instead.
            DYLogger.LogException(er);
        }
        return base.Init();
    }

    /// <summary>
    /// 重置管理器数据
    /// </summary>
    override public void Reset()
    {
        // Reset empties every cached collection but keeps the lists themselves, so references
        // taken through FriendBaseInfoList and similar getters see the cleared contents.
        _friendBaseInfoList.Clear();
        _friendReqBaseInfoList.Clear();
        _isInInviteSta = false;
        _invitingPlayerID = 0;

        // Releases each queued invitation before dropping it, not just clearing the list.
        ClearFriendGameInvitation();
        _cacheChatMessageInfoDic.Clear();
        systemMsgList.Clear();
        // Clears only the stored reference; the same message is also removed from systemMsgList by
        // the Clear call above.
        ClearFactionWarResetMsg();

        base.Reset();
    }

    /// <summary>
    /// Both lists are exposed directly through properties, so callers share and see every in-place
    /// update and sort.
    /// </summary>
    private List<PlayerBaseInfo> _friendReqBaseInfoList = new List<PlayerBaseInfo>();                   //请求列表
    private List<PlayerBaseInfo> _friendBaseInfoList = new List<PlayerBaseInfo>();                      //玩家列表
    /// <summary>
    /// Created lazily by AddFriendGameInvite, so every reader checks it for null; index 0 is the
    /// invitation currently offered to the player.
    /// </summary>
    private List<FriendGameInvitationInfo> _friendGameInvitationInfoList;                               //邀请列表
    /// <summary>
    /// Set through SetInviteSta; the manager itself never sets it to true.
    /// </summary>
    private bool _isInInviteSta;                //自己是否处于邀请中（发出邀请）
    /// <summary>
    /// Kept after SetInviteSta(false, ...), so it holds the last invited player until the next
    /// invitation.
    /// </summary>
    private int _invitingPlayerID;              //被邀请的玩家ID
    public bool IsInInviteSta { get { return _isInInviteSta; } }
    public int InvitingPlayerID { get { return _invitingPlayerID; } }
    /// <summary>
    /// Returns the live list, so callers see RPC-driven clears and sorts as they happen.
    /// </summary>
    public List<PlayerBaseInfo> FriendReqBaseInfoList { get { return _friendReqBaseInfoList; } }
    public List<PlayerBaseInfo> FriendBaseInfoList { get { return _friendBaseInfoList; } }

    /// <summary>
    /// 聊天信息，缓存聊天记录，用来实现上次看过的聊天记录，玩家ID为key。
    /// </summary>
    private Dictionary<int, System.Collections.Generic.List<ChatMessageInfo>> _cacheChatMessageInfoDic
        = new Dictionary<int, System.Collections.Generic.List<ChatMessageInfo>>();
    /// <summary>
    /// Keyed by the chat partner's player ID; a key must already exist before incoming messages are
    /// stored for it.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<ChatMessageInfo>> CacheChatMessageInfoDic
    {
        get { return _cacheChatMessageInfoDic; }
    }

    /// <summary>
    /// 系统消息列表
    /// </summary>
    private List<SysMsgInfo> systemMsgList = new List<SysMsgInfo>();
    public List<SysMsgInfo> SystemMsgList
    {
        get { return systemMsgList; }
    }

    /// <summary>
    /// Latest system message whose tag is kFactionWarReset, or null after Reset or
    /// ClearFactionWarResetMsg.
    /// </summary>
    private SysMsgInfo _factionWarResetInfo;
    public SysMsgInfo FactionWarResetInfo
    {
        get
        {
            return _factionWarResetInfo;
        }
    }

    //================ Event Register =================

        override protected void InitEvent()
        {
            // Server pushes below are dispatched to private handlers that mutate the collections
            // declared above.
            base.InitEvent();

            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.relation_add_new_friend>(RPCRelationAddNewFriend);
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.relation_refresh_friend_req_list>(RPCRelationRefreshFriendReqList);
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.relation_init_friend_info>(RPCRelationInitFriendInfo);
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.relation_update_player_friend_status>(RPCRelationUpdatePlayerFriendStatus);
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.relation_del_friend>(RPCRelationDelFriendHandler);
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.relation_invite_join_req>(RPCRelationInvateJoinReqHandler);
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.relation_player_refuse_invite>(RPCRelationPlayerRefuseInvateHandler);
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.relation_friend_invite_join_game_del>(RPCRelationFriendInvateJoinGameDelHandler);
            
            // Chat and system messages come through a separate message-server protocol but land in
            // this manager's caches.
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.msgserver_sync_message>(RPCRelationFriendReceiveMessageHandler);
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.msgserver_sync_system_message>(RPCSystemMessage);
            // Closing the match deck-selection panel refuses the invitation at the head of the
            // queue.
            EventDispatcher.Instance.RegistEvent("event_close_matchsltdeckpanel", OnHideMatchSelectDeckPanel);
            // Lets the invitation dialog appear once the main scene wakes, since invitations that
            // arrive elsewhere only queue.
            SceneManager.Instance.AddLoadSceneAwakeDelegate(OnLoadSceneAwakeHandler);
        }

    /// <summary>
    /// 对玩家数据列表进行排序
    /// 按照在线状态和昵称进行排序
    /// </summary>
    /// <param name="playerA"></param>
    /// <param name="playerB"></param>
    /// <returns></returns>
    private int SortPlayerFunc(PlayerBaseInfo playerA, PlayerBaseInfo playerB)
    {
        // Statuses are ranked Online > Preparing > Playing > Afk. List.Sort is ascending, so a
        // higher rank is placed later in the list. If the two statuses differ but neither matches
        // any of these four, the comparison falls through to names.
        if (playerA.PlayerStatus != playerB.PlayerStatus)
        {
            // Example: A Online and B Afk returns 1 here, so A sorts after B.
            if (playerA.PlayerStatus == PlayerStatusEnum.Online)
            {
                return 1;
            }
            else if (playerB.PlayerStatus == PlayerStatusEnum.Online)
            {
                return -1;
            }
            else if (playerA.PlayerStatus == PlayerStatusEnum.Preparing)
            {
                return 1;
            }
            else if (playerB.PlayerStatus == PlayerStatusEnum.Preparing)
            {
                return -1;
            }
            else if (playerA.PlayerStatus == PlayerStatusEnum.Playing)
            {
                return 1;
            }
            else if (playerB.PlayerStatus == PlayerStatusEnum.Playing)
            {
                return -1;
            }
            else if (playerA.PlayerStatus == PlayerStatusEnum.Afk)
            {
                return 1;
            }
            else if (playerB.PlayerStatus == PlayerStatusEnum.Afk)
            {
                return -1;
            }
        }
        // Name comparison can throw, so the exception is swallowed and the ID fallback below is
        // used instead.
        try {
            if (null!=_cachedChineseInfo) {
                // Arguments are passed as B then A, so names end up in reverse collation order.
                return _cachedChineseInfo.CompareInfo.Compare(playerB.PlayerName, playerA.PlayerName);
            }
        } catch {
        }
        // Used when the culture is missing or the comparison threw; B's ID is compared to A's, so
        // for example 7 sorts before 3.
        return playerB.PlayerID.CompareTo(playerA.PlayerID);
        
    }

    /// <summary>
    /// 设置邀请状态（发出邀请）
    /// </summary>
    /// <param name="isIn">If set to <c>true</c> is in.</param>
    /// <param name="playerID">Player I.</param>
    public void SetInviteSta(bool isIn, int playerID)
    {
        // Sets the flag in both directions, but the player ID is only updated when entering the
        // inviting state.
        _isInInviteSta = isIn;
        if (isIn)
        {
            _invitingPlayerID = playerID;
        }
    }

    /// <summary>
    /// 更新或添加一个玩家信息
    /// </summary>
    /// <param name="baseInfoList"></param>
    /// <param name="baseInfo"></param>
    private void UpdatePlayerBaseInfo(List<PlayerBaseInfo> baseInfoList, PlayerBaseInfo baseInfo)
    {
        // Replacing by ID keeps one entry per player, but the new entry is appended at the end, so
        // the list order is stale until it is sorted again.
        RemovePlayerBaseInfo(baseInfoList, baseInfo);
        baseInfoList.Add(baseInfo);
    }

    /// <summary>
    /// 移除一个玩家信息
    /// </summary>
    /// <param name="baseInfoList"></param>
    /// <param name="baseInfo"></param>
    /// <returns></returns>
    private bool RemovePlayerBaseInfo(List<PlayerBaseInfo> baseInfoList, PlayerBaseInfo baseInfo)
    {
        return RemovePlayerBaseInfo(baseInfoList, baseInfo.PlayerID);
    }

    /// <summary>
    /// 根据玩家ID移除玩家信息
    /// </summary>
    /// <param name="baseInfoList"></param>
    /// <param name="playerID"></param>
    /// <returns></returns>
    private bool RemovePlayerBaseInfo(List<PlayerBaseInfo> baseInfoList, int playerID)
    {
        if (baseInfoList != null)
        {
            // Scans from the end and stops at the first hit, so only the last entry with that ID
            // is removed; a null list returns false.
            for (int i = baseInfoList.Count - 1; i >= 0; --i)
            {
                if (baseInfoList[i].PlayerID == playerID)
                {
                    baseInfoList.RemoveAt(i);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 添加好友
    /// </summary>
    /// <param name="playerId">Player identifier.</param>
    /// <param name="playerName">Player name.</param>
    public void AddFriend(int playerId, string playerName)
    {
        // Nothing is sent unless the player confirms the dialog; the player ID is sent as the text
        // target label.
        UIManager.Instance.ShowDialogConfirmable(GameMsgManager.GetMsg("friend", "add_friend_confirm", playerName), (DialogBase.DialogResult result, object[] args) => {
            if (result == DialogBase.DialogResult.Yes)
            {
                Instance.RPCRelationAddFriend(playerId.ToString(), OnAddFriendResponse);
            }
        });
    }

    /// <summary>
    /// 删除好友
    /// </summary>
    /// <param name="playerId">Player identifier.</param>
    /// <param name="playerName">Player name.</param>
    public void DelFriend(int playerId, string playerName)
    {
        // Deletion happens only after confirmation. The local list is changed later by
        // RPCRelationDelFriendHandler when the server pushes the removal.
        UIManager.Instance.ShowDialogConfirmable(GameMsgManager.GetMsg("friend", "del_friend_confirm", playerName, playerId), (DialogBase.DialogResult result, object[] args) => {
            if (result == DialogBase.DialogResult.Yes)
            {
                Instance.RPCRelationDelFriend(playerId, OnDelFriendResponse);
            }
        });
    }

    /// <summary>
    /// 邀请好友组队
    /// </summary>
    /// <param name="playerId">Player identifier.</param>
    /// <param name="handler">Handler.</param>
    public void InviteFriendJoinGame(int playerId, PlayerStatusEnum stat, Action<bool> handler)
    {
        // A friend who is already playing is skipped silently, and handler is not called.
        if (stat == PlayerStatusEnum.Playing)
        {
            return;
        }
        // The invitation carries the card set ID of the locally selected deck, so DeckManager must
        // already have a selected deck set.
        RPCRelationInvateFriendForGame(playerId, DeckManager.Instance.SelectedDeckSet.cardSetId, (rpcRsp) =>
        {
            SprotoType.c2s.relation_invate_friend_for_game.response rsp = rpcRsp as SprotoType.c2s.relation_invate_friend_for_game.response;
            // Result 1 means success, -4 reuses the search not-found tip, and every other value
            // shows the generic failure tip.
            switch (rsp.result)
            {
                case 1:
                    UIManager.Instance.ShowDialogTips("friend", "friend_invite_successful_tip");
                    break;
                case -4:
                    UIManager.Instance.ShowDialogTips("friend", "search_error_tip_none");
                    break;
                default:
                    UIManager.Instance.ShowDialogTips("friend", "friend_invite_fail_tip");
                    break;
            }
            // The callback gets true only for result 1, after the tip is already shown.
            if (handler != null)
            {
                handler(rsp.result == 1);
            }
        });
    }

    /// <summary>
    /// 跟据收信人ID获取缓存的消息
    /// </summary>
    /// <param name="id"></param>
    /// <returns>The cached chat info by reive I.</returns>
    public List<ChatMessageInfo> GetCachedChatInfoByReiveID(int id)
    {
         
        // Returns the cached list itself, so adding to it updates the cache.
        if (_cacheChatMessageInfoDic.ContainsKey(id))
        {
            return _cacheChatMessageInfoDic[id];
        }
        // For an unknown ID the returned empty list is not stored, so adding to it does not create
        // a cache entry.
        return new List<ChatMessageInfo>(0);
    }


    /// <summary>
    /// 获取好友详细信息
    /// </summary>
    /// <param name="playerID">Player I.</param>
    public PlayerBaseInfo GetFriendBaseInfo(int playerID)
    {
        if (_friendBaseInfoList.Count > 0)
        {
            // Reverse scan like RemovePlayerBaseInfo, so with duplicate IDs the last entry wins;
            // null means the player is not a friend.
            for (int i = _friendBaseInfoList.Count - 1; i >= 0; --i)
            {
                if (_friendBaseInfoList[i].PlayerID == playerID)
                {
                    return _friendBaseInfoList[i];
                }
            }
        }
        return null;
    }

    //根据玩家ID查询玩家是否在这个列表
    public bool IsFriendInList(int id)
    {
        // Looks only in the friend list, not in the pending request list.
        return (null != GetFriendBaseInfo(id));
    }

    //从系统消息列表中移除一条消息
    public bool RemoveGlobalMsg(SysMsgInfo info)
    {
        // List.Remove drops the first element equal to info and returns false if none matches.
        return systemMsgList.Remove(info);
    }

    public void ClearFactionWarResetMsg()
    {
        // Only forgets the highlighted reset message; the same message stays in systemMsgList.
        _factionWarResetInfo = null;
    }
    #region game invite

    /// <summary>
    /// 根据玩家ID查找好友组队邀请信息
    /// </summary>
    /// <returns>The and set friend game invitation.</returns>
    /// <param name="playerID">Player I.</param>
    /// <param name="invitationInfo">Invitation info.</param>
    private bool TryGetFriendGameInvitation(int playerID, out FriendGameInvitationInfo invitationInfo)
    {
        // Matches on PlayerID and returns the last match; a missing list counts as no match, with
        // the out value set to null.
        if (_friendGameInvitationInfoList != null)
        {
            for (int i = _friendGameInvitationInfoList.Count - 1; i >= 0; --i)
            {
                if (_friendGameInvitationInfoList[i].PlayerID == playerID)
                {
                    invitationInfo = _friendGameInvitationInfoList[i];
                    return true;
                }
            }
        }
        invitationInfo = null;
        return false;
    }

    /// <summary>
    /// 添加新的组队邀请
    /// </summary>
    private void AddFriendGameInvite(SprotoType.s2c.relation_invite_join_req.request info)
    {
        // The list is first created here, the only place that adds invitations.
        if (_friendGameInvitationInfoList == null)
        {
            _friendGameInvitationInfoList = new List<FriendGameInvitationInfo>();
        }

        // The invite_id field is used as the key and compared against PlayerID throughout the
        // queue.
        int inviteID = (int)info.invite_id;
        FriendGameInvitationInfo invitationInfo;
        // A second invitation with the same ID is ignored, so the first one keeps its place and
        // dialog.
        if (TryGetFriendGameInvitation(inviteID, out invitationInfo))
        {
            return;
        }

        // New invitations join the end and wait until every earlier one is removed.
        invitationInfo = new FriendGameInvitationInfo(info);
        _friendGameInvitationInfoList.Add(invitationInfo);
        // Shows the dialog only if this invitation is now at the head and the main scene is
        // loaded.
        CheckShowFriendGameInviteDialog();
    }

    /// <summary>
    /// 移除某个信息
    /// </summary>
    /// <param name="playerID"></param>
    public void RemoveFriendGameInvite(int playerID)
    {
        FriendGameInvitationInfo invitationInfo;
        if (TryGetFriendGameInvitation(playerID, out invitationInfo))
        {
            // The entry is released after removal so it no longer counts as queued.
            _friendGameInvitationInfoList.Remove(invitationInfo);
            invitationInfo.Release();
        }
        // Runs even when nothing was removed, so the next head, if any, gets its dialog.
        CheckShowFriendGameInviteDialog();
    }

    private void ClearFriendGameInvitation()
    {
        if (_friendGameInvitationInfoList == null) { return; }
        // The count is read once before the loop, which is fine because Release runs on every
        // entry before the single Clear.
        for (int i = 0, length = _friendGameInvitationInfoList.Count; i < length; i++)
        {
            _friendGameInvitationInfoList[i].Release();
        }
        // No dialog check follows, so after clearing nothing new is shown until another invitation
        // arrives.
        _friendGameInvitationInfoList.Clear();
    }

    private void CheckShowFriendGameInviteDialog()
    {
        // Nothing to show for an empty queue or one never created.
        if (_friendGameInvitationInfoList == null || _friendGameInvitationInfoList.Count == 0) { return; }
        // Outside the main scene the queue just waits; OnLoadSceneAwakeHandler calls this again
        // when the main scene loads.
        if (SceneManager.Instance.CurrentScene != Scene.MainScene) { return; }
        // Only the head is shown, so invitations are offered one at a time in arrival order.
        FriendGameInvitationInfo invitationInfo = _friendGameInvitationInfoList[0];
        // Guards against opening a second dialog for the head when this runs again, for example
        // after removing an entry that was not the head.
        if (!invitationInfo.IsShowingDialog)
        {
            invitationInfo.ShowDialog();
        }
    }
    private FriendGameInvitationInfo GetHeadFriendGameInvitation()
    {
        // Returns the invitation currently offered, or null when none is queued.
        if (_friendGameInvitationInfoList == null || _friendGameInvitationInfoList.Count == 0) { return null; }
        return _friendGameInvitationInfoList[0];

    }
    #endregion

    #region Rpc 协议对应函数
    /// <summary>
    ///  好友搜索
    /// </summary>
    public void RPCRelationSearchPlayer(string searchTarget, RpcRspHandler onResponse)
    {
        // The search text goes to the server as-is; results come only through onResponse.
        SprotoType.c2s.relation_search_player.request args = new SprotoType.c2s.relation_search_player.request();
        args.target_label = searchTarget;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_search_player>(args, onResponse);
    }

    /// <summary>
    /// 加为好友
    /// </summary>
    /// <param name="target"></param>
    /// <param name="onResponse"></param>
    public void RPCRelationAddFriend(string target, RpcRspHandler onResponse)
    {
        SprotoType.c2s.relation_add_friend.request args = new SprotoType.c2s.relation_add_friend.request();
        // AddFriend passes a player ID here as a string; the field takes any target label.
        args.target_label = target;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_add_friend>(args, onResponse);
    }
    
    /// <summary>
    /// 通过好友请求列表中玩家的ID添加好友
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="onResponse"></param>
    public void RPCRelationAddFriendConfirm(int playerId, RpcRspHandler onResponse = null)
    {
        SprotoType.c2s.relation_add_friend_confirm.request args = new SprotoType.c2s.relation_add_friend_confirm.request();
        // The ID of the player who sent the request is sent as req_id.
        args.req_id = playerId;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_add_friend_confirm>(args, onResponse);
    }

    /// <summary>
    /// 通过好友请求列表中玩家的ID拒绝加为好友
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="onResponse"></param>
    public void RPCRelationAddFriendRefuse(int playerId, RpcRspHandler onResponse = null)
    {
        SprotoType.c2s.relation_add_friend_refuse.request args = new SprotoType.c2s.relation_add_friend_refuse.request();
        args.req_id = playerId;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_add_friend_refuse>(args, onResponse);
    }

    /// <summary>
    /// 删除列表中的某一个好友
    /// </summary>
    /// <param name="playerId">Player identifier.</param>
    /// <param name="onResponse">On response.</param>
    public void RPCRelationDelFriend(int playerId, RpcRspHandler onResponse)
    {
        SprotoType.c2s.relation_del_friend.request args = new SprotoType.c2s.relation_del_friend.request();
        // The local list is not touched here; removal waits for the relation_del_friend push.
        args.target_id = playerId;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_del_friend>(args, onResponse);
    }

    public void RPCRelationInvateFriendForGame(int playerId, int cardSetId, RpcRspHandler onResponse)
    {
        SprotoType.c2s.relation_invate_friend_for_game.request args = new SprotoType.c2s.relation_invate_friend_for_game.request();
        args.target_id = playerId;
        // The inviter's deck card set goes with the invitation.
        args.card_set_id = cardSetId;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_invate_friend_for_game>(args, onResponse);
    }

    public void RPCRelationInvateJoinReqConfirm(int invateId, int cardSetId, RpcRspHandler onResponse = null)
    {
        SprotoType.c2s.relation_invite_join_req_confirm.request args = new SprotoType.c2s.relation_invite_join_req_confirm.request();
        args.invite_id = invateId;
        args.card_set_id = cardSetId;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_invite_join_req_confirm>(args, (rpcRsp) =>
        {
            SprotoType.c2s.relation_invite_join_req_confirm.response rsp = rpcRsp as SprotoType.c2s.relation_invite_join_req_confirm.response;
            // Accepting successfully clears the whole invitation queue, not just the accepted
            // entry.
            if (rsp.result == 1)
            {
                // Releases every queued invitation, since joining one makes the rest moot.
                ClearFriendGameInvitation();
            }
            else
            {
                UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("friend", "friend_invite_cancel_tip"));
            }
            // The caller's callback runs after the local handling, whatever the result.
            if (onResponse != null)
            {
                onResponse(rsp);
            }

        });
    }
    public void RPCRelationInvateJoinReqRefuse(int invateId, RpcRspHandler onResponse = null)
    {
        SprotoType.c2s.relation_invite_join_req_refuse.request args = new SprotoType.c2s.relation_invite_join_req_refuse.request();
        args.invite_id = invateId;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_invite_join_req_refuse>(args, onResponse);
    }

    public void RPCRelationInvateJoinReqCancel(RpcRspHandler onResponse = null)
    {
        // This request carries no arguments, so null is passed as the body.
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_invite_join_req_cancel>(null, onResponse);
    }


    public void RPCRelationExtendInvateGame(int tagetID, int cardSetID, RpcRspHandler onResponse)
    {
        SprotoType.c2s.relation_extend_invate_game.request args = new SprotoType.c2s.relation_extend_invate_game.request();
		// Builds the extended invitation from a target player and deck card set, like
		// RPCRelationInvateFriendForGame.
		args.target_id = tagetID;
		args.card_set_id = cardSetID;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_extend_invate_game>(args, onResponse);
    }



	public void RelationExtendInviteJoinConfirm(int inviteID, int cardSetID, RpcRspHandler onResponse)
	{
		SprotoType.c2s.relation_extend_invite_join_confirm.request msg = new SprotoType.c2s.relation_extend_invite_join_confirm.request ();
		// Answers an extended invitation with the chosen deck card set.
		msg.invite_id = inviteID;
		msg.card_set_id = cardSetID;
		NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_extend_invite_join_confirm>(msg, onResponse);
	}



    /// <param name="onResponse">On response.</param>
    public void RelationExtendCleanInvition(RpcRspHandler onResponse) {
        // Sent without a body; the server alone decides what is cleared.
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.relation_extend_clean_invition>(null, onResponse);
    }

    /// <summary>
    /// 发送消息
    /// </summary>
    public void RPCRelationSendMessageReq(int receiveID, string content, int channel, RpcRspHandler onResponse)
    {
        SprotoType.c2s.msgserver_send_message_req.request args = new SprotoType.c2s.msgserver_send_message_req.request();
        // The nested message_info must be created before its fields are set.
        args.message = new SprotoType.c2s.msgserver_send_message_req.request.message_info();
        args.message.recv_id = receiveID;
        args.message.content = content;
        // Channel is a plain int here.
        args.message.channel = channel;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.msgserver_send_message_req>(args, onResponse);
    }
    #endregion

    #region Rpc 接受服务器协议
    /// <summary>
    /// 新增一个新的好友
    /// </summary>
    private void RPCRelationAddNewFriend(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.relation_add_new_friend.request req = args as SprotoType.s2c.relation_add_new_friend.request;
        // Built from the pushed friend data and stored in place of any entry with the same ID.
        PlayerBaseInfo baseInfo = new PlayerBaseInfo(req.friend_info);
        // Unlike the status handler, no sort follows, so the new friend stays at the end of the
        // list.
        UpdatePlayerBaseInfo(_friendBaseInfoList, baseInfo);
    }

    /// <summary>
    /// 刷新好友请求列表
    /// </summary>
    /// <param name="args"></param>
    private void RPCRelationRefreshFriendReqList(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.relation_refresh_friend_req_list.request req = args as SprotoType.s2c.relation_refresh_friend_req_list.request;
        // Each push replaces the whole request list rather than merging into it.
        _friendReqBaseInfoList.Clear();
        req.req_list.ForEach(info =>
        {
            _friendReqBaseInfoList.Add(new PlayerBaseInfo(info));
        });
        // Sorted with the same status and name rules as the friend list.
        _friendReqBaseInfoList.Sort(SortPlayerFunc);
    }

    /// <summary>
    /// 初始化好友信息
    /// </summary>
    /// <param name="args"></param>
    private void RPCRelationInitFriendInfo(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.relation_init_friend_info.request req = args as SprotoType.s2c.relation_init_friend_info.request;
        // The player's own status is applied before the friend data is rebuilt.
        InfoManager.Instance.UpdatePlayerStat(req.player_info.status, (int)req.player_info.status_start_time);
        // Both lists are cleared even when the push omits them, so a missing field leaves an empty
        // list.
        _friendBaseInfoList.Clear();
        if (req.HasFriend_info)
        {
            req.friend_info.ForEach((info) =>
            {
                _friendBaseInfoList.Add(new PlayerBaseInfo(info));
            });
            _friendBaseInfoList.Sort(SortPlayerFunc);
        }
        // Requests are rebuilt independently of friends, using the same clear, fill and sort
        // steps.
        _friendReqBaseInfoList.Clear();
        if (req.HasReq_info)
        {
            req.req_info.ForEach((info) =>
            {
                _friendReqBaseInfoList.Add(new PlayerBaseInfo(info));
            });
            _friendReqBaseInfoList.Sort(SortPlayerFunc);
        }
    }

    /// <summary>
    /// 刷新玩家的状态
    /// </summary>
    /// <param name="args"></param>
    private void RPCRelationUpdatePlayerFriendStatus(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.relation_update_player_friend_status.request req = args as SprotoType.s2c.relation_update_player_friend_status.request;
        // A sync about the player themself updates their own status instead of the friend list.
        if (req.friend_sync_info.player_id == InfoManager.Instance.PlayerID)
        {
            InfoManager.Instance.UpdatePlayerStat(req.friend_sync_info.status, (int)req.friend_sync_info.status_start_time);
        }
        else
        {
            // Replaces the friend's entry, and also adds the player if they were not in the list.
            UpdatePlayerBaseInfo(_friendBaseInfoList, new PlayerBaseInfo(req.friend_sync_info));
        }
        // Re-sorting runs in both branches, so the appended entry moves to its place by status and
        // name.
        _friendBaseInfoList.Sort(SortPlayerFunc);
    }

    /// <summary>
    /// 从列表中删除在线好友
    /// </summary>
    private void RPCRelationDelFriendHandler(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.relation_del_friend.request req = args as SprotoType.s2c.relation_del_friend.request;
        // The ID is cast to int to match PlayerBaseInfo.PlayerID; removal is silent if the friend
        // is absent.
        RemovePlayerBaseInfo(_friendBaseInfoList, (int)req.del_info.player_id);
    }

    /// <summary>
    /// 邀请好友游戏
    /// </summary>
    private void RPCRelationInvateJoinReqHandler(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.relation_invite_join_req.request req = args as SprotoType.s2c.relation_invite_join_req.request;
        // Duplicate invitations are dropped inside AddFriendGameInvite.
        AddFriendGameInvite(req);
    }

    /// <summary>
    /// 对方拒绝了己方的组队邀请
    /// </summary>
    /// <param name="args"></param>
    private void RPCRelationPlayerRefuseInvateHandler(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.relation_player_refuse_invite.request req = args as SprotoType.s2c.relation_player_refuse_invite.request;
        // Only a tip with the refusing player's name is shown; the inviting state set by
        // SetInviteSta is left unchanged.
        UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("friend", "friend_invite_refuse_tip", req.player_name));
    }

    /// <summary>
    /// 组队邀请失效
    /// </summary>
    /// <param name="args"></param>
    private void RPCRelationFriendInvateJoinGameDelHandler(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.relation_friend_invite_join_game_del.request req = args as SprotoType.s2c.relation_friend_invite_join_game_del.request;
		// The expired invitation is removed and released, and the next queued one may be shown.
		RemoveFriendGameInvite ((int)req.player_id);
    }

    /// <summary>
    /// 收到好友发出的消息。
    /// </summary>
    /// <param name="args"></param>
    private void RPCRelationFriendReceiveMessageHandler(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.msgserver_sync_message.request req = args as SprotoType.s2c.msgserver_sync_message.request;
        ChatMessageInfo tempMessageInfo = new ChatMessageInfo(req);

        System.Collections.Generic.List<ChatMessageInfo> tempList;
        // The cache key is read from the stored current chat partner, not from the message;
        // PlayerPrefs.GetInt returns 0 when no value is stored.
        int tempReceiveID = UnityEngine.PlayerPrefs.GetInt("curChatPlayer");
        // The message is appended only when a list already exists for that key; otherwise it is
        // not kept.
        if (_cacheChatMessageInfoDic.TryGetValue(tempReceiveID, out tempList))
        {
            tempList.Add(tempMessageInfo);
        }
    }

    /// <summary>
    /// 收到系统相关的消息
    /// </summary>
    /// <param name="args"></param>
    private void RPCSystemMessage(Sproto.SprotoTypeBase args)
    {
        SprotoType.s2c.msgserver_sync_system_message.request req = args as SprotoType.s2c.msgserver_sync_system_message.request;
        SysMsgInfo tempInfo = new SysMsgInfo(req);
        // Every system message is kept in arrival order until removed or Reset.
        systemMsgList.Add(tempInfo);
      
        // A faction-war reset message is also remembered separately, and a later one overwrites
        // the earlier.
        if (tempInfo.msg_tag == GameConst.SystemNotifyMsgType.kFactionWarReset)
        {
            _factionWarResetInfo = tempInfo;

        }
    }
    #endregion

    private object OnHideMatchSelectDeckPanel(string eventName, params object[] args)
    {
        // Only the head invitation is affected, because it is the one whose dialog led to the deck
        // panel.
        FriendGameInvitationInfo invitationInfo = GetHeadFriendGameInvitation();
        if (invitationInfo != null)
        {
            // The head's PlayerID is sent as the invite ID, the same value AddFriendGameInvite
            // stored from invite_id.
            RPCRelationInvateJoinReqRefuse(invitationInfo.PlayerID, null);
            // Removing it locally right away lets the next queued invitation show without waiting
            // for the server.
            RemoveFriendGameInvite(invitationInfo.PlayerID);
        }
        return null;
    }

    private void OnAddFriendResponse(SprotoTypeBase rpcRsp)
    {
        SprotoType.c2s.relation_add_friend.response response = rpcRsp as SprotoType.c2s.relation_add_friend.response;
        string code = null;
        // Only results 1 and -1 produce a tip; every other result is shown nothing.
        switch (response.result)
        {
            case 1:
                code = "add_friend_req_tip";
                break;
            case -1:
                code = "search_error_already_friend";
                break;
        }
        // The message key is looked up in the friend section of the game messages.
        if (!string.IsNullOrEmpty(code))
        {
            UIManager.Instance.ShowDialogTips("friend", code);
        }
    }

    /// <summary>
    /// Passed to RPCRelationDelFriend as the callback; the friend list changes only through the
    /// server's relation_del_friend push.
    /// </summary>
    private void OnDelFriendResponse(SprotoTypeBase rpcRsp)
    {

    }

    private void OnLoadSceneAwakeHandler(Scene loadScene, GameObject sceneRootGO)
    {
        // Invitations that arrived in other scenes get their dialog once the main scene loads.
        if (loadScene == Scene.MainScene)
        {
            CheckShowFriendGameInviteDialog();
        }
    }
}
