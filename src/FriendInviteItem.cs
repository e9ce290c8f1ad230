/*
 * A friend-request row. Yes and No send the accept or refuse RPC for the requesting player's ID.
 * On each status tick the status label is replaced with GetTimeMsg's text.
 */
using UnityEngine.UI;
using UnityEngine;

public class FriendInviteItem : FriendBaseItem
{
    #region public properties
    public Button BtnYes;
    public Button BtnNo;
    #endregion

    #region boverided methods

    #endregion

    public override void UpdateData(PlayerBaseInfo baseInfo)
    {
        base.UpdateData(baseInfo);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnYes.onClick.AddListener(OnBtnYesClick);
        BtnNo.onClick.AddListener(OnBtnNoClick);
    }


    /// <summary>
    /// GetTimeMsg is not overridden here, so the base version runs and the label is set to an empty
    /// string on each tick.
    /// </summary>
    protected override void UpdateStatuTime()
    {
        if (null != LabelStatus)
        {
            LabelStatus.text = GetTimeMsg();
        }
    }

    #region private event handlers
    /// <summary>
    /// CurPlayerBaseInfo is set by UpdateData, so a click before any UpdateData has no player to
    /// send.
    /// </summary>
    void OnBtnYesClick()
    {
        RelationManager.Instance.RPCRelationAddFriendConfirm(CurPlayerBaseInfo.PlayerID);
    }

    void OnBtnNoClick()
    {
        RelationManager.Instance.RPCRelationAddFriendRefuse(CurPlayerBaseInfo.PlayerID);
    }
    #endregion
}
