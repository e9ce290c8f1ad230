/*
 * A "waiting for response" item for a game invite. UpdateItem marks RelationManager as being in
 * the invite state for the target player, refreshes the friend list and disables the main scene
 * toggles. Cancelling sends the cancel RPC and destroys the item. DesItem refreshes the list and
 * re-enables the toggles, and OnDestroy clears the invite state.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendCanceInviteItem : BaseUI {

    #region public properties
    public Text TextWaitResponse;
    public Button BtnCancel;
    #endregion

    #region private parameters
    FriendPanel _friendPanel;

    #endregion

    #region public methods

    public void Init(FriendPanel panel)
    {
        _friendPanel = panel;
    }

    #endregion

    #region override methods
    protected override void InitEvent()
    {
        BtnCancel.onClick.AddListener(OnBtnCancel);
        base.InitEvent();
    }
    #endregion
    /// <summary>
    /// The list is refreshed after the invite state is set, so rows redraw their invite buttons
    /// with IsInInviteSta now true.
    /// </summary>
    public void UpdateItem(PlayerBaseInfo info)
    {
        if (RelationManager.Instance.IsFriendInList(info.PlayerID))
        {
            TextWaitResponse.text = GameMsgManager.GetMsg("friend", "friend_invite_waiting_desc1", new object[] { info.PlayerName });
        }
        else {
            TextWaitResponse.text = GameMsgManager.GetMsg("friend", "friend_invite_waiting_desc2");
        }
        RelationManager.Instance.SetInviteSta(true, info.PlayerID);
        
        _friendPanel.UpdateFriendListContent();
        _friendPanel.MainSceneController.SetTogClickSta(false, false);
    }

    public void DesItem()
    {
        _friendPanel.UpdateFriendListContent();
        _friendPanel.MainSceneController.SetTogClickSta(true, true);
        DestroyUI();
    }
    /// <summary>
    /// Clears the invite state however the item is destroyed, not only through DesItem.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        RelationManager.Instance.SetInviteSta(false, 0);
    }

    #region event handlers
    void OnBtnCancel()
    {
        RelationManager.Instance.RPCRelationInvateJoinReqCancel();
        DesItem();
    }
    #endregion

}
