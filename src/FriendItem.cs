/*
 * A row for one friend, with a selection toggle and operation buttons. Turning the toggle on shows
 * the operation group and makes this row the panel's selection. Game invites are rate-limited per
 * row by InviteFriendGap seconds of real time. Button availability depends on the friend's status
 * and on whether an invite is already pending.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendItem : FriendBaseItem
{
    #region public properties
    public Button BtnPersonalInfo;
    public Button BtnInviteFriend2Game;
    public Button BtnDelFriend;
    public Button BtnChat;
    public Toggle TglSelectItem;
    public GameObject FriendOperationGO;
    /// <summary>
    /// Minimum number of seconds between invites sent from this row, measured with
    /// realtimeSinceStartup.
    /// </summary>
    public float InviteFriendGap = 10f;
    #endregion

    #region private parameters
    float _inviteTime = 0;

    #endregion

    #region overrided methods
    public override void Init(FriendPanel friendPanel)
    {
        base.Init(friendPanel);

        // Joining the parent ToggleGroup keeps at most one friend row selected. This also runs in
        // OnEnable, because the row may sit under a different parent after being moved.
        ToggleGroup group = GetComponentInParent<ToggleGroup>();
        if (null != group)
        {
            TglSelectItem.group = group;
        }
    }
    public override void UpdateData(PlayerBaseInfo baseInfo)
    {
        base.UpdateData(baseInfo);
        // The last invite time is backdated by one gap so the first invite can pass at once. For
        // example, at time 100 with a gap of 10 this stores 90. A click at 100.5 gives 10.5 > 10
        // and passes, but a click in the same instant gives 10 and fails.
        _inviteTime = Time.realtimeSinceStartup - InviteFriendGap;

        UpdateOperationBtnStat();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        ToggleGroup group = GetComponentInParent<ToggleGroup>();
        if (null != group)
        {
            TglSelectItem.group = group;
        }
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Turning the toggle off fires OnTglSelectItemChange, which hides the operations and
        // clears the panel's selection for a hidden row.
        TglSelectItem.isOn = false;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnPersonalInfo.onClick.AddListener(OnBtnPersonalInfoClick);
        BtnInviteFriend2Game.onClick.AddListener(OnBtnInviteFriendClick);
        BtnDelFriend.onClick.AddListener(OnBtnDelFriendClick);
        BtnChat.onClick.AddListener(OnBtnChatClick);
        TglSelectItem.onValueChanged.AddListener(OnTglSelectItemChange);
    }


    #endregion
    /// <summary>
    /// A successful check also stamps the current time, so calling it counts as using up the
    /// invite.
    /// </summary>
    public bool CheckCanInviteFriend()
    {
        if (Time.realtimeSinceStartup - _inviteTime > InviteFriendGap)
        {
            _inviteTime = Time.realtimeSinceStartup;
            return true;
        }
        UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("friend", "friend_invite_distance_tip"));
        return false;
    }

    void UpdateOperationBtnStat()
    {
        // Invites need the friend to be neither AFK nor playing, and no other invite may be
        // pending. Chat only needs the friend not to be AFK.
        BtnInviteFriend2Game.interactable = CurPlayerBaseInfo.PlayerStatus != PlayerStatusEnum.Afk && CurPlayerBaseInfo.PlayerStatus != PlayerStatusEnum.Playing && !RelationManager.Instance.IsInInviteSta;
        BtnChat.interactable = CurPlayerBaseInfo.PlayerStatus != PlayerStatusEnum.Afk;
    }

    #region private event handlers
    void OnBtnPersonalInfoClick()
    {
        DYLogger.Log("OnBtnPersonalInfoClick");
    }

    void OnBtnInviteFriendClick()
    {
        // The row is made the selection before the rate check, even when the invite is then
        // refused.
        _friendPanel.SetSelectedBaseItem(this);
        if (CheckCanInviteFriend())
        {
            _friendPanel.InviteFriendToGame(CurPlayerBaseInfo);
        }
    }

    void OnBtnDelFriendClick()
    {
        RelationManager.Instance.DelFriend(CurPlayerBaseInfo.PlayerID, CurPlayerBaseInfo.PlayerName);
    }

    void OnBtnChatClick()
    {
        _friendPanel.ShowChatPanel();
    }

    void OnTglSelectItemChange(bool value)
    {
        UpdateOperationBtnStat();
        FriendOperationGO.SetActive(value);
        _friendPanel.SetSelectedBaseItem(value ? this : null);
    }

    #endregion
}
