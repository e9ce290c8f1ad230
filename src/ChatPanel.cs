/*
 * Shows a chat conversation with one player. The rows come from RelationManager's per-player
 * message cache and are drawn with a pool of ChatItem rows. Show resets the pool, makes sure a
 * cache list exists for the player, fills the rows, hides the bottom button panel and slides the
 * panel in. Sending a message only issues an RPC. The rows are rebuilt when a
 * msgserver_sync_message event arrives, and that handler is registered and removed through the
 * InitEvent/RemoveEvent pair.
 */
using System;
using System.Collections.Generic;
using static Protocol.s2c;
using UnityEngine;
using UnityEngine.UI;

public class ChatPanel : BaseUI
{

    #region public properties
    [Header("pref")]
    public GameObject chatItemPref;
    public Button BtnReturn;
    public Text TextTitle;
    public InputField InputContent;
    public Button BtnSend;
    public Transform ChatItemContainer;
    public ScrollRect ScrollChat;

    #endregion

    #region private parameters
    MainSceneController _mainSceneController;
    DOTweenPosition chatPanelTween;
    /// <summary>
    /// Pooled rows in the same order as the message list: row i always shows message i. This pool
    /// is emptied only by ResetCurPanel.
    /// </summary>
    List<ChatItem> _cacheChatItem = new List<ChatItem>();
    /// <summary>
    /// The player whose conversation was last drawn. The receive handler uses it to know which
    /// cache to redraw, and it stays null until the first Show.
    /// </summary>
    PlayerBaseInfo cacheBaseInfo;
    #endregion
    #region public methods
    FriendPanel _friendPanel { get; set; }

    PlayerBaseInfo _chatPlayerInfo { get; set; }


    #endregion

    #region protected methods

    protected override void InitUI()
    {
        chatPanelTween = gameObject.GetComponent<DOTweenPosition>();
        base.InitUI();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnReturn.onClick.AddListener(OnBtnReturn);
        BtnSend.onClick.AddListener(OnBtnSend);
        // Any synced message refreshes this panel. RemoveEvent unregisters the same delegate so
        // the dispatcher does not keep calling a destroyed panel.
        EventDispatcher.Instance.RegistEvent<msgserver_sync_message>(OnReveiveMessage);
    }

    protected override void RemoveEvent()
    {
        EventDispatcher.Instance.RemoveEvent<msgserver_sync_message>(OnReveiveMessage);
        base.RemoveEvent();
    }

    #endregion

    #region public methods

    public void Init(FriendPanel friendPanel)
    {
        _friendPanel = friendPanel;
        Init();
    }

    public void InitController(MainSceneController controller)
    {
        _mainSceneController = controller;
    }

    /// <summary>
    /// Earlier rows are destroyed first so that rows drawn for a previous player are not reused.
    /// The empty cache list is added before drawing because the draw reads the cache by this
    /// player's ID.
    /// </summary>
    public void Show(PlayerBaseInfo baseInfo)
    {
        ResetCurPanel();
        _chatPlayerInfo = baseInfo;
        if (!RelationManager.Instance.CacheChatMessageInfoDic.ContainsKey(baseInfo.PlayerID))
        {
            RelationManager.Instance.CacheChatMessageInfoDic.Add(baseInfo.PlayerID, new List<ChatMessageInfo>());
        }
        PlayerPrefs.SetInt("curChatPlayer", baseInfo.PlayerID);
        UpdatePanel(baseInfo);
        // InitController must have been called before this, or _mainSceneController is null here.
        _mainSceneController.DismissBottomButtonPanel();
        Show(true);
        chatPanelTween.PlayForward();
    }

    void UpdatePanel(PlayerBaseInfo baseInfo)
    {
        cacheBaseInfo = baseInfo;
        TextTitle.text = GameMsgManager.GetMsg("friend", "title_chat", new object[] { baseInfo.PlayerName });
        UpdateCardListContent(baseInfo);
    }

    public void UpdateCardListContent(PlayerBaseInfo baseInfo)
    {
        List<ChatMessageInfo> useList = RelationManager.Instance.GetCachedChatInfoByReiveID(baseInfo.PlayerID);
        AddToParent(useList, chatItemPref, ChatItemContainer);
    }

    /// <summary>
    /// Reuses pooled rows, then creates new ones, then hides any rows left over. For example, with
    /// 5 pooled rows and 3 messages, rows 0 to 2 are refilled and shown, and rows 3 and 4 are
    /// hidden. With 3 rows and 5 messages, two new rows are created and added to the pool.
    /// </summary>
    void AddToParent(List<ChatMessageInfo> carfInfoList, GameObject pref, Transform parent)
    {
        if (carfInfoList.Count <= 0)
        {
            return;
        }
        int i = 0;
        int totalCount = carfInfoList.Count;
        for (; i < totalCount; ++i)
        {
            ChatItem curItem = null;
            if (i < _cacheChatItem.Count)
            {
                curItem = _cacheChatItem[i];
            }
            else
            {
                curItem = UIManager.Instance.CreateUI<ChatItem>(pref, parent.transform);
                _cacheChatItem.Add(curItem);
            }
            curItem.UpdateChatCont(carfInfoList[i]);
            curItem.Show(true);
        }

        // Here i already equals the message count, so this loop only hides the rows past the last
        // message.
        totalCount = _cacheChatItem.Count;
        for (; i < totalCount; ++i)
        {
            _cacheChatItem[i].Show(false);
        }
        ScrollToBottom();
    }

    public ChatItem CreatChatItem(ChatMessageInfo info)
    {
        ChatItem curItem = UIManager.Instance.CreateUI<ChatItem>(chatItemPref, ChatItemContainer);
        curItem.UpdateChatCont(info);
        return curItem;
    }

    /// <summary>
    /// Clearing the list alone would leave the old row objects under the container. Destroying the
    /// children alone would leave references to destroyed rows in the pool. Both steps are needed.
    /// </summary>
    public void ResetCurPanel()
    {
        _cacheChatItem.Clear();
        Util.ClearChild(ChatItemContainer);
    }

    /// <summary>
    /// In a ScrollRect, a normalizedPosition of zero is the bottom-left corner. The 0.1 second
    /// delay gives layout time to resize the content after new rows appear, before the view jumps.
    /// </summary>
    void ScrollToBottom()
    {
        Loom.QueueOnMainThreadWithDely(() => { ScrollChat.normalizedPosition = Vector2.zero; }, 0.1f);
    }

    void OnBtnReturn()
    {
        _mainSceneController.ShowBottomButtonPanel();
        chatPanelTween.PlayBackward();
        Show(false);
    }
    void OnBtnSend()
    {
        if (string.IsNullOrEmpty(InputContent.text))
        {
            UIManager.Instance.ShowDialogTips("请输入聊天信息");
            return;
        }
        // Nothing is added to the list locally. The sent text appears only after a sync event
        // triggers OnReveiveMessage.
        RelationManager.Instance.RPCRelationSendMessageReq(_chatPlayerInfo.PlayerID, InputContent.text, 1, null);
        InputContent.text = string.Empty;
    }

    #endregion

    #region private event handlers
    /// <summary>
    /// Redraws the whole conversation of the player currently open, whatever conversation the
    /// incoming message belongs to.
    /// </summary>
    object OnReveiveMessage(string eventName, params object[] args)
    {
        if (null != cacheBaseInfo)
        {
            UpdateCardListContent(cacheBaseInfo);
        }
        return null;
    }

    #endregion
}
