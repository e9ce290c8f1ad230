using Sproto;
using UnityEngine.UI;

/// <summary>
/// Deck settings, opened from a deck of the list: renames the deck. The new name goes to the server
/// with the deck's cards unchanged; a name the server finds sensitive is refused with its tip. The
/// list shows the new name from the base info that follows.
/// </summary>
public class DeckSettingPanel : BaseUI
{
    public InputField InputDeckName;
    public Button BtnConfirm;
    public Button BtnClose;

    private int _cardSetID;

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnConfirm.onClick.AddListener(OnBtnConfirmClick);
        BtnClose.onClick.AddListener(() => Show(false));
    }

    public void Show(bool isOn, int cardSetID)
    {
        _cardSetID = cardSetID;
        if (isOn)
        {
            InputDeckName.text = DeckManager.Instance.GetDeckListObjectInfoByID(cardSetID).cardGroupName;
        }
        Show(isOn);
    }

    private void OnBtnConfirmClick()
    {
        DeckListObjectInfo info = DeckManager.Instance.GetDeckListObjectInfoByID(_cardSetID);
        DeckListObjectInfo renamedInfo = new DeckListObjectInfo
        {
            cardSetId = info.cardSetId,
            cardGroupName = InputDeckName.text,
            leader = info.leader,
            other = info.other,
            defaultLeader = info.defaultLeader
        };
        DeckManager.Instance.UpdateDeckObj(_cardSetID, renamedInfo, OnUpdateDeckResponse);
    }

    private void OnUpdateDeckResponse(SprotoTypeBase rpcRsp)
    {
        var response = rpcRsp as SprotoType.c2s.system_update_personal_card_set.response;
        if (response.result)
        {
            Show(false);
        }
        else if (response.error_code == -5)
        {
            UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("deck", "deck_rename_sensitive_tip1"));
        }
    }
}
