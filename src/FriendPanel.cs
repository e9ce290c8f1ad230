/*
 * Drives the friend screen: it keeps two pools of row items, one for pending friend requests and
 * one for friends, in step with RelationManager's lists, switches between the two tabs, and
 * searches for players to add. InitUI wires the embedded chat panel and the invite popup, and Init
 * must supply the scene controller before Show, because showing, chatting and inviting all call
 * into it. Server relation events registered in InitEvent refresh the lists. One invite-cancel row
 * is created after a successful game invite and destroyed when the invite is refused, or when the
 * invited friend leaves the friend list, goes AFK or starts playing.
 */
using System.Collections.Generic;
using static Protocol.s2c;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class FriendPanel : BaseUI
{
    [Header("Prefabs")]
    public GameObject FriendInvitationItemPrefab;
    public GameObject FriendItemPrefab;
    /// <summary>
    /// Prefab for the single row placed at the top of the friend list while a game invite is
    /// pending.
    /// </summary>
    public GameObject FreindCancenInvitePrefab;

    [Header("Panels")]
    public GameObject PanelAddListContent;                  // 添加好友列表
    public GameObject PanelFriendListContent;                 // 好友列表
    public GameObject FriendInvitationLayoutGO;             // 好友邀请
    public GameObject FriendListLayoutGO;                   // 好友列表

    public Button BtnSearch;
    public Button BtnWEICHAT;       // 微信邀请好友
    public Button BtnCopyID;        // 复制ID
    public InputField InputSearch;
    public Text TextPlayerID;
    public Toggle ToggleFriendInvitation;
    public Toggle ToggleFriendList;
    public GameObject FriednListRedIcon;
    public GameObject FriendInviteRedIcon;
    public GameObject EmptyFriendHintGO;
    public GameObject ChatPanelGO;
    public GameObject FriendPOPInviWChatGO;

    private ChatPanel _chatPanel;
    private FriendPOPInviWChatPanel _popInviWChatPanel;
    /// <summary>
    /// True only while the chat panel exists and reports that it is showing.
    /// </summary>
    public bool IsShowingChatPanel
    {
        get { return null != _chatPanel && _chatPanel.IsShowing; }
    }
    private MainSceneController _mainSceneController;
    public MainSceneController MainSceneController
    {
        get { return _mainSceneController; }
    }
    /// <summary>
    /// Row pools reused by UpdateSubItemToCache; they are created on the first refresh and never
    /// shrink, so surplus rows are only hidden.
    /// </summary>
    private List<FriendBaseItem> _friendInviteItemList;
    private List<FriendBaseItem> _friendItemList;
    public List<FriendBaseItem> FriendItemList
    {
        get { return _friendItemList; }
    }
    /// <summary>
    /// Set by rows through SetSelectedBaseItem; ShowChatPanel opens the chat for this row's player.
    /// </summary>
    private FriendBaseItem _selectedBaseItem;
    public FriendBaseItem SelectedPlayerItem
    {
        get { return _selectedBaseItem; }
    }
    /// <summary>
    /// Most recently created invite-cancel row; DestroyInviteCancelItem acts on this reference.
    /// </summary>
    private FriendCanceInviteItem _cacheFriendCancelIviItem;

    protected override void InitUI()
    {
        base.InitUI();

        // ChatPanelGO must carry a ChatPanel component, which receives this panel as its owner.
        _chatPanel = ChatPanelGO.GetComponent<ChatPanel>();
        _chatPanel.Init(this);

        _popInviWChatPanel = FriendPOPInviWChatGO.GetComponent<FriendPOPInviWChatPanel>();
    }

    public void Init(MainSceneController controller)
    {
        _mainSceneController = controller;
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnSearch.onClick.AddListener(OnBtnSearch);
        BtnWEICHAT.onClick.AddListener(OnBtnWEIChat);
        BtnCopyID.onClick.AddListener(OnBtnCopyIDClick);
        ToggleFriendInvitation.onValueChanged.AddListener(OnToggleFriendInvitationClick);
        ToggleFriendList.onValueChanged.AddListener(OnToggleFriendListClick);

        // Each event registered here has a matching RemoveEvent call below; keep the two lists in
        // step so handlers do not run on a removed panel.
        EventDispatcher.Instance.RegistEvent<relation_add_new_friend>(OnAddNewFriend);
        EventDispatcher.Instance.RegistEvent<relation_del_friend>(OnRelFriend);
        EventDispatcher.Instance.RegistEvent<relation_update_player_friend_status>(OnUpdatePlayerFriendStatus);
        EventDispatcher.Instance.RegistEvent<relation_refresh_friend_req_list>(OnRefreshFriendReqList);
        EventDispatcher.Instance.RegistEvent<relation_player_refuse_invite>(OnRefuseInvite);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();

        EventDispatcher.Instance.RemoveEvent<relation_add_new_friend>(OnAddNewFriend);
        EventDispatcher.Instance.RemoveEvent<relation_del_friend>(OnRelFriend);
        EventDispatcher.Instance.RemoveEvent<relation_update_player_friend_status>(OnUpdatePlayerFriendStatus);
        EventDispatcher.Instance.RemoveEvent<relation_refresh_friend_req_list>(OnRefreshFriendReqList);
        EventDispatcher.Instance.RemoveEvent<relation_player_refuse_invite>(OnRefuseInvite);
    }

    /// <summary>
    /// Setting ToggleFriendList.isOn fires OnToggleFriendListClick when the value changes, so the
    /// panel opens on the friend tab; then both lists and the ID text are refreshed.
    /// </summary>
    public override void Show(bool show)
    {
        base.Show(show);

        if (show)
        {
            _mainSceneController.ShowBottomButtonPanel();
            ToggleFriendList.isOn = true;
            UpdatePanel();
        }
    }

    private object OnAddNewFriend(string eventName, params object[] args)
    {
        UpdateFriendListContent();

        return null;
    }

    /// <summary>
    /// The removed friend may be the player currently being invited, so the invite row's state is
    /// checked again.
    /// </summary>
    private object OnRelFriend(string eventName, params object[] args)
    {
        UpdateFriendListContent();
        UpdateInivteCancelItemStat();

        return null;
    }

    private object OnUpdatePlayerFriendStatus(string eventName, params object[] args)
    {
        UpdateFriendListContent();

        UpdateInivteCancelItemStat();

        return null;
    }

    private object OnRefreshFriendReqList(string eventName, params object[] args)
    {
        UpdateInviteContent();

        return null;
    }

    /// <summary>
    /// A refused invite removes the pending invite row without any further check.
    /// </summary>
    private object OnRefuseInvite(string eventName, params object[] args)
    {
        DestroyInviteCancelItem();
        return null;
    }

    public void SetSelectedBaseItem(FriendBaseItem baseItem)
    {
        _selectedBaseItem = baseItem;
    }

    /// <summary>
    /// Does nothing until a row has been selected; otherwise it passes the controller to the chat
    /// panel and opens it with the selected player's info.
    /// </summary>
    public void ShowChatPanel()
    {
        if (null == SelectedPlayerItem)
        {
            return;
        }
        // 打开聊天面板
        _chatPanel.InitController(_mainSceneController);
        _chatPanel.Show(SelectedPlayerItem.CurPlayerBaseInfo);
    }

    #region update logic
    private void UpdatePanel()
    {
        UpdateInviteContent();
        UpdateFriendListContent();

        TextPlayerID.text = InfoManager.Instance.CurPlayerInfo.PlayerID.ToString();
    }

    /// <summary>
    /// The invitation section and its red dot are shown only while at least one request is pending.
    /// </summary>
    private void UpdateInviteContent()
    {
        var infoList = RelationManager.Instance.FriendReqBaseInfoList;
        var  active = !(infoList.Count == 0);

        FriendInvitationLayoutGO.SetActive(active);
        FriendInviteRedIcon.SetActive(active);

        UpdateSubItemToCache(ref _friendInviteItemList, infoList, FriendInvitationItemPrefab, FriendInvitationLayoutGO);
        UpdateEmptyGO();
    }

    public void UpdateFriendListContent()
    {
        // Unity's overloaded equality makes a destroyed component compare equal to null, so this
        // stops refreshes that arrive after the panel is destroyed.
        if (null == this)
        {
            return;
        }
        var infoList = RelationManager.Instance.FriendBaseInfoList;
        ToggleFriendList.interactable = true;

        UpdateSubItemToCache(ref _friendItemList, infoList, FriendItemPrefab, PanelFriendListContent);
        UpdateEmptyGO();
    }

    /// <summary>
    /// Reconciles a row pool with a data list without destroying rows: rows are reused by index,
    /// new rows are created when the data outnumbers the pool, and surplus rows are deactivated.
    /// The list is passed by ref so that a newly created pool is stored in the caller's field.
    /// </summary>
    private void UpdateSubItemToCache(ref List<FriendBaseItem> itemList,
        List<PlayerBaseInfo> baseInfoList, GameObject prefab, GameObject parent)
    {
        if (null == itemList)
        {
            itemList = new List<FriendBaseItem>();
        }

        int cacheItemCount = itemList.Count;
        int datalistCount = baseInfoList.Count;

        int maxCount = Mathf.Max(cacheItemCount, datalistCount);
        // Walks from the highest index down. With a pool of 2 and data of 4, i=3 and i=2 create
        // rows while i=1 and i=0 reuse them. With a pool of 3 and data of 1, i=2 and i=1 hide
        // their rows and i=0 is rebound. Active rows are moved to last sibling in descending
        // order, so data index 0 ends up as the last child.
        for (int i = maxCount - 1; i >= 0; --i)
        {
            FriendBaseItem tempItem;
            if (i < cacheItemCount)
            {
                tempItem = itemList[i];
            }
            else
            {
                // New rows are appended to the pool rather than inserted at i; this pass still
                // binds data[i] to the new row, and later passes rebind rows by their pool index.
                tempItem = UIManager.Instance.CreateUI<FriendBaseItem>(prefab, parent.transform);
                tempItem.Init(this);
                itemList.Add(tempItem);
            }

            if (i < datalistCount)
            {
                tempItem.UpdateData(baseInfoList[i]);
                tempItem.transform.SetAsLastSibling();
                tempItem.gameObject.SetActive(true);
            }
            else
            {
                tempItem.gameObject.SetActive(false);
            }
        }
    }

    public void InviteFriendToGame(PlayerBaseInfo playerInfo)
    {
        // Deck selection opens first. The invite is sent only when the controller runs this
        // callback, and the cancel row appears only if the invite reports success.
        _mainSceneController.ShowMatchSltDeckPanel(() =>
        {
            RelationManager.Instance.InviteFriendJoinGame(playerInfo.PlayerID, playerInfo.PlayerStatus, 
                inviteRet =>
                {
                    if (inviteRet)
                    {
                        CreateInviteCancelItem(playerInfo);
                    }
                });
        });
    }

    private void CreateInviteCancelItem(PlayerBaseInfo info)
    {
        // Created as the first child of the friend list; friend-list refreshes move the friend
        // rows to the end, so this row stays ahead of them.
        _cacheFriendCancelIviItem = UIManager.Instance.CreateUI<FriendCanceInviteItem>(FreindCancenInvitePrefab,
            PanelFriendListContent.transform);
        _cacheFriendCancelIviItem.transform.SetAsFirstSibling();
        _cacheFriendCancelIviItem.Show(true);

        _cacheFriendCancelIviItem.Init(this);
        _cacheFriendCancelIviItem.UpdateItem(info);
    }

    private void DestroyInviteCancelItem()
    {
        // Does nothing when no invite row has been created.
        if (_cacheFriendCancelIviItem != null)
        {
            _cacheFriendCancelIviItem.DesItem();
        }
    }

    

    #endregion


    #region btn call back


    private void OnBtnSearch()
    {
        int inviteID = 0;
        string content = InputSearch.text;
        // Empty input only shows a tip, and no request is sent.
        if (string.IsNullOrEmpty(content))
        {
            UIManager.Instance.ShowDialogTips("friend", "search_error_null");
            return;
        }

        // && binds tighter than ||, so this rejects input that parses to the player's own ID or
        // input equal to the player's own name.
        if (System.Int32.TryParse(content, out inviteID) && inviteID == InfoManager.Instance.PlayerID ||
            content == InfoManager.Instance.CurPlayerInfo.PlayerName)
        {
            UIManager.Instance.ShowDialogTips("friend", "search_error_tip_self");
            return;
        }

        RelationManager.Instance.RPCRelationSearchPlayer(content,
            rpcRsp =>
            {
                var response = rpcRsp as SprotoType.c2s.relation_search_player.response;

                int result = (int)response.result;

                // Known error codes map to localized tip keys in the "friend" table; any other
                // non-success code only logs.
                if (result != (int)enumErrorCode.ERROR_CODE_SUCCESS)             // 错误ID
                {
                    string errorMsg = string.Empty;
                    switch (result)
                    {
                        case (int)enumErrorCode.ERROR_CODE_SEARCH_TARGET_NOT_ONLINE:    
                        case (int)enumErrorCode.ERROR_CODE_NOT_FIND_ONLINE_PLAYER:
                            errorMsg = "search_error_tip_none";
                            break;
                        case (int)enumErrorCode.ERROR_CODE_ALREADY_BE_FRIEND:           // 已添加过好友
                            errorMsg = "search_error_already_friend";
                            DYLogger.LogError("already friend");
                            break;
                    }
                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        UIManager.Instance.ShowDialogTips("friend", errorMsg);
                    }
                    else     // 未匹配
                    {
                        DYLogger.LogError("can not match RpcSearchOnlinePlayer result = " + result);
                    }
                }
                else        // 搜索成功
                {
                    // On success, the found player's ID and name are passed to AddFriend, with the
                    // ID narrowed to int.
                    string register_name = response.target_name;
                    int register_iK_acc_id = (int)response.target_id;

                    RelationManager.Instance.AddFriend(register_iK_acc_id, register_name);
                }
            });
        // Logged right after the request is sent, before any response arrives.
        DYLogger.Log("OnBtnSearchClick : search content = " + content);
    }

    private void OnBtnWEIChat()
    {
        if (_popInviWChatPanel != null)
        {
            _popInviWChatPanel.Show(true);
        }
    }

    private void OnBtnCopyIDClick()
    {
        // Copies the ID text that UpdatePanel fills from the current player info; does nothing
        // before that text is set.
        if(string.IsNullOrEmpty(TextPlayerID.text))
            return;
        Util.SetSystemCopyBuffer(TextPlayerID.text);
    }

    /// <summary>
    /// Each toggle shows its own content and hides the other, then rechecks the empty hint, which
    /// depends on the invitation toggle.
    /// </summary>
    private void OnToggleFriendInvitationClick(bool isOn)
    {
        PanelAddListContent.SetActive(isOn);
        PanelFriendListContent.SetActive(!isOn);
        UpdateEmptyGO();
    }

    private void OnToggleFriendListClick(bool isOn)
    {
        PanelAddListContent.SetActive(!isOn);
        PanelFriendListContent.SetActive(isOn);
        UpdateEmptyGO();
    }

    private void UpdateInivteCancelItemStat()
    {
        // Looks up the friend currently being invited. The pending row is removed when that player
        // is no longer a friend (null lookup), is AFK, or is playing.
        var playerInfo = RelationManager.Instance.GetFriendBaseInfo(RelationManager.Instance.InvitingPlayerID);

        if (playerInfo == null || playerInfo.PlayerStatus == PlayerStatusEnum.Afk || playerInfo.PlayerStatus == PlayerStatusEnum.Playing)
        {
            DestroyInviteCancelItem();
        }
    }

    private void UpdateEmptyGO()
    {
        // The hint shows only when there are no friends and the invitation tab is off; pending
        // requests do not affect it.
        bool isShow = RelationManager.Instance.FriendBaseInfoList.Count == 0 && !ToggleFriendInvitation.isOn;

        EmptyFriendHintGO.SetActive(isShow);
    }

    #endregion
}
