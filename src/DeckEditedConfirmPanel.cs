/*
 * Confirm dialog for an edited deck. Closing it, or a successful add or update response, returns
 * the deck list panel to its card set layout and hides this dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using Sproto;
using static SprotoType.c2s;

public class DeckEditedConfirmPanel : BaseUI
{
	public Button BtnSave;

	public Button BtnClose;

	private DeckListObjPanel _deckListPanel;

	public void Init(DeckListObjPanel panel) {
		this._deckListPanel = panel;
	}

	protected override void InitEvent() {
		base.InitEvent ();

		this.BtnSave.onClick.AddListener (OnBtnSave);
		this.BtnClose.onClick.AddListener (OnBtnClose);
	}

	void ShowDeckCardSetLayout() {
		this._deckListPanel.ShowDeckCardSetLayout ();
		Show (false);
	}

	void OnBtnSave() {

	}

	void OnBtnClose() {
		ShowDeckCardSetLayout ();
	}

	void OnUpdateDeckResponse(SprotoTypeBase rpcRsp) {
		
		system_update_personal_card_set.response updateRsp = rpcRsp as system_update_personal_card_set.response;
		// Accepts either response type: a failed update or add returns early, and any other
		// response falls through to the layout switch.
		if (null != updateRsp && false == updateRsp.result)
			return;

		system_add_personal_card_set.response addRsp = rpcRsp as system_add_personal_card_set.response;

		if (null != addRsp && false == addRsp.result)
			return;
		
		ShowDeckCardSetLayout ();
	}
}
