/*
 * A popup for writing a WeChat invite message. Each time it opens, the input resets to a default
 * text. Confirming checks the length and sends the text through WXShareHelper. The cancel button
 * and the background both close it.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendPOPInviWChatPanel : BasePopupPanel {
    #region public properties

    public Button BtnSure;
    public Button BtnCancel;
    public Button BtnBGCancel;
    public InputField InputField;

    #endregion

    #region protected methods
    protected override void InitEvent()
    {
        BtnSure.onClick.AddListener(OnBtnSure);
        BtnCancel.onClick.AddListener(OnBtnCancel);
        // Tapping the background counts as cancelling.
        BtnBGCancel.onClick.AddListener(OnBtnCancel);
        base.InitEvent();
    }

    /// <summary>
    /// The text is reset before the popup appears, so text edited and then dismissed is not kept.
    /// </summary>
    public override void Show(bool show)
    {
        if (show)
        {
            UpdatePanel();
        }
        base.Show(show);
    }
    #endregion

    #region private methods
    void UpdatePanel()
    {
        InputField.text = "来与我大战三回合!";
    }
    #endregion

    #region private event handlers

    /// <summary>
    /// Checks the length, at most 30 characters, then sends the typed text as a WeChat invite and
    /// closes the popup.
    /// </summary>
    void OnBtnSure()
    {
        // A null text is replaced with the default before the length check, so the check never
        // reads a null string.
        if (InputField.text == null)
        {
            InputField.text = "来与我大战三回合!";
        }
        // Length counts UTF-16 characters, so 30 here is 30 Chinese characters or 30 Latin
        // letters.
        if (InputField.text.Length > 30)
        {
            UIManager.Instance.ShowDialogTips("输入字数不能超过30字!");
            return;
        }
        WXShareHelper.Instance.InviteWXFriendFromSession(null, InputField.text, null);
        Show(false);
    }

    void OnBtnCancel()
    {
        Show(false);
    }
    #endregion
}
