/*
 * Base row for a player in the friend UI. UpdateData stores the player and fills the name,
 * localized status and ID labels, then the unread-message badge. Update calls the virtual
 * UpdateStatuTime about once per UpdateStatuTimeGap seconds so that subclasses can refresh
 * time-based text. The unread badge reads FriendPanel state, so Init must set the panel before
 * UpdateData.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendBaseItem : BaseUI
{
    #region public properties
    public Text LabelName;
    public Text LabelStatus;
    public GameObject UnReadMsgTipGO;
    public Text TextUnReadMsg;
    public Text TextPlayerID;
    #endregion

    #region private parameters
    PlayerBaseInfo _playerBaseInfo;
    /// <summary>
    /// Seconds since the last status tick. Update compares this against UpdateStatuTimeGap.
    /// </summary>
    float _cacheStatuTimeCount = 0;
    RectTransform _trans;
    protected FriendPanel _friendPanel;
    #endregion

    #region public methods
    public PlayerBaseInfo CurPlayerBaseInfo
    {
        get { return _playerBaseInfo; }
    }

    public float UpdateStatuTimeGap = 1;

    public RectTransform Trans
    {
        get
        {
            if (null == _trans)
            {
                _trans = GetComponent<RectTransform>();
            }
            return _trans;
        }
    }

    public virtual void Init(FriendPanel friendPanel)
    {
        _friendPanel = friendPanel;
    }

    public virtual void UpdateData(PlayerBaseInfo baseInfo)
    {
        _playerBaseInfo = baseInfo;
        // Setting the counter to the gap makes the next tick come within about two frames. For
        // example, with a gap of 1 the first Update sees 1 > 1 as false and adds deltaTime, and
        // the frame after that fires.
        _cacheStatuTimeCount = UpdateStatuTimeGap;
        LabelName.text = baseInfo.PlayerName;
        if (null != LabelStatus)
        {
            string statusKey = string.Empty;
            // Statuses with no case here leave the label's earlier text unchanged.
            switch (baseInfo.PlayerStatus)
            {
                case PlayerStatusEnum.Afk:
                    statusKey = "status_outline";
                    break;
                case PlayerStatusEnum.Online:
                    statusKey = "status_online";
                    break;
                case PlayerStatusEnum.Playing:
                    statusKey = "status_playing";
                    break;
            }

            if (!string.IsNullOrEmpty(statusKey))
            {
                LabelStatus.text = GameMsgManager.GetMsg("friend", statusKey);
            }
        }

        if (null != TextPlayerID)
        {
            TextPlayerID.text = baseInfo.PlayerID.ToString();
        }

        UpdateUnreadMsgTip();
    }

    protected virtual void UpdateStatuTime()
    {
        if (_playerBaseInfo == null)
        {
            return;
        }
    }

    void UpdateUnreadMsgTip()
    {
        if (null == UnReadMsgTipGO || CurPlayerBaseInfo == null)
        {
            return;
        }

        // While the chat panel is open on this same player, the unread count is cleared before the
        // badge is drawn, so the badge reads 0 and is hidden.
        if (_friendPanel.IsShowingChatPanel)
        {
            PlayerBaseInfo checkingPlayerInfo = null != _friendPanel.SelectedPlayerItem ? _friendPanel.SelectedPlayerItem.CurPlayerBaseInfo : null;
            if (null != checkingPlayerInfo && checkingPlayerInfo.PlayerID == CurPlayerBaseInfo.PlayerID)
            {
                CurPlayerBaseInfo.UnreadMsgCount = 0;
            }
        }

        int unreadMsgCount = CurPlayerBaseInfo.UnreadMsgCount;
        TextUnReadMsg.text = unreadMsgCount.ToString();
        UnReadMsgTipGO.SetActive(unreadMsgCount != 0);
    }

    /// <summary>
    /// Has the (string, params object[]) shape that returns object, the same shape used for the
    /// dispatcher callbacks in ChatPanel. It only redraws the badge.
    /// </summary>
    public object OnUpdateUnreadStatus(string msg, params object[] args)
    {
        UpdateUnreadMsgTip();
        return null;
    }

    #endregion

    #region protected methods
    protected virtual string GetTimeMsg()
    {
        string timeMsg = string.Empty;
        return timeMsg;
    }

    #endregion

    #region monobehaviour methods

    /// <summary>
    /// The tick runs before deltaTime is added, so a tick fires on the first frame where the
    /// counter already exceeds the gap.
    /// </summary>
    protected virtual void Update()
    {
        if (_cacheStatuTimeCount > UpdateStatuTimeGap)
        {
            UpdateStatuTime();
            _cacheStatuTimeCount = 0;
        }

        _cacheStatuTimeCount += Time.deltaTime;
    }

    #endregion
}
