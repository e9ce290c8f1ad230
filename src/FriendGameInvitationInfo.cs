/*
 * Wraps a friend's game invitation and shows it as a confirm dialog with a countdown. Yes checks
 * that the inviter is still a friend, then opens deck selection and accepts with the chosen deck.
 * No or the countdown running out sends a refusal. The shown panel is cached so IsShowingDialog
 * and Release can reach it.
 */
using UnityEngine;
using s2c = SprotoType.s2c;

public class FriendGameInvitationInfo : IReleasable
{
    public int PlayerID { get; private set; }
    public string PlayerName { get; private set; }
    public int Timeout { get; private set; }

    private DialogConfirmable _cachedDialogPanel;

    public bool IsShowingDialog
    {
        get { return null != _cachedDialogPanel; }
    }

    public FriendGameInvitationInfo(s2c.relation_invite_join_req.request info)
    {
        PlayerID = (int) info.invite_id;
        PlayerName = info.player_name;
        Timeout = (int) info.timeout;
    }

    public DialogConfirmable ShowDialog()
    {
        DialogConfirmable panel =
            UIManager.Instance.ShowDialogConfirmable(
                GameMsgManager.GetMsg("friend", "friend_invite_request_tip", PlayerName),
                (result, dialogArgs) =>
                {
                    if (result == DialogBase.DialogResult.Yes)
                    {
						// If the inviter is no longer a friend, a tip is shown and the invite is
						// dropped without any reply being sent.
						if (!RelationManager.Instance.IsFriendInList(PlayerID))
						{
							UIManager.Instance.ShowDialogTips("friend", "friend_invite_fail_not_friend");
                            RelationManager.Instance.RemoveFriendGameInvite(PlayerID);
					        
					        return;
						}
						
 						// The accept call runs only when the deck panel confirms, and it reads the
 						// selected deck at that moment.
 						System.Action confirmAction = () => 
						{
							RelationManager.Instance.RPCRelationInvateJoinReqConfirm(PlayerID, DeckManager.Instance.SelectedDeckSet.cardSetId);
						};
						
						UIManager.Instance.ShowUI<MatchSelectDeckPanel>(true, confirmAction);
                    }
                    else
                    {
                        RelationManager.Instance.RPCRelationInvateJoinReqRefuse(PlayerID);
                    }
                });

        panel.SetTimeCounter(true, Timeout, null,
            () =>
            {
                RelationManager.Instance.RPCRelationInvateJoinReqRefuse(PlayerID);
            });

        _cachedDialogPanel = panel;

        return panel;
    }

    public void Release()
    {
        if (null != _cachedDialogPanel)
        {
            _cachedDialogPanel.DestroySelf();
        }
    }
}
