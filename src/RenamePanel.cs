/*
 * A popup where the player enters or randomizes a name, which is checked locally and sent to the
 * server by RPC. The confirm button stays disabled until the end-edit check passes, and the
 * random-name button runs the same check. Showing the panel clears the require-name flag and
 * brings it to the front. Hiding it destroys the UI, so each instance is used once. The RPC result
 * is mapped to a success, sensitive, duplicate or failure tip, and only success closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using static SprotoType.c2s;

public class RenamePanel : BasePopupPanel {
    public InputField NameInputField;
    public Button BtnConfirm;
    public Button BtnRandomName;

    /// <summary>
    /// Longest allowed name. With 7, an eight-character name is rejected on end edit.
    /// </summary>
    public int NameMaxStrLength = 7;

    protected override void InitUI() {
        base.InitUI();

        // Starts disabled so a name must pass OnNameInputFieldEndEdit first.
        BtnConfirm.interactable = false;
    }

    protected override void InitEvent() {
        base.InitEvent();

        NameInputField.onEndEdit.AddListener(OnNameInputFieldEndEdit);
        BtnConfirm.onClick.AddListener(OnBtnConfirm);
        BtnRandomName.onClick.AddListener(OnBtnRandomName);
    }

    public override void Show(bool show) {
        if (show) {
            InfoManager.Instance.SetRequirePlayerName(false);
            // 需要在动画之前设置最上层，避免动画执行到一半被其他全屏面板遮挡
            transform.SetAsLastSibling();
        }

        base.Show(show);

        if (!show) {
            // Destroyed after the base hide runs, so the panel is not reused.
            DestroyUI();
        }
    }

    void OnNameInputFieldEndEdit(string text){
		// Rejects names that are too long or empty, shows the limit tip and disables confirm.
		// Anything else enables confirm.
		if(text.Length > NameMaxStrLength || string.IsNullOrEmpty(NameInputField.text))
        {
            UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("common", "rename_limit_msg"));
            BtnConfirm.interactable = false;
        }
        else
		{
			BtnConfirm.interactable = true;
		}
    } 

    private void OnBtnConfirm() {
        var newName = NameInputField.text;
        // Checked again here in case the field was cleared without a new end-edit event.
        if (string.IsNullOrEmpty(newName)) {
            DYLogger.Log("none player name");
            return;
        }
        InfoManager.Instance.RPCSystemUpdatePlayerName(newName, (Sproto.SprotoTypeBase rpcRsp) => {
            var rsp = rpcRsp as system_update_player_name.response;
            var result = rsp.result;
            // Only results between Sensitive and Success are cast to the enum. Any other value
            // goes to the generic failure branch, as do in-range values without their own case.
            if (result >= (long)PlayerNameStatus.Sensitive && result <= (long)PlayerNameStatus.Success)
            {
                switch ((PlayerNameStatus)result)
                {
                    case PlayerNameStatus.Success:
                        UIManager.Instance.ShowDialogTips("main_scene", "rename_successful_tip");
                        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnRenameSuccessful);
                        // Closing also destroys the panel.
                        Show(false);
                        break;
                    case PlayerNameStatus.Sensitive:
                        UIManager.Instance.ShowDialogTips("main_scene", "rename_sensitive_tip");
                        break;
                    case PlayerNameStatus.Duplicate:
                        UIManager.Instance.ShowDialogTips("main_scene", "rename_duplicate_tip");
                        break;
                    default:
                        UIManager.Instance.ShowDialogTips("main_scene", "rename_fail_tip");
                        DYLogger.LogError("rename fail, result = " + rsp.result);
                        break;
                }
            }
            else
            {
                UIManager.Instance.ShowDialogTips("main_scene", "rename_fail_tip");
                DYLogger.LogError("rename fail, result = " + rsp.result);
            }
        });
    }

    private void OnBtnRandomName() {
        var randomName = Util.GetRandomName();
        NameInputField.text = randomName;
        // The generated name goes through the same check, so a name longer than NameMaxStrLength
        // leaves confirm disabled.
        OnNameInputFieldEndEdit(randomName);
    }

}
