/*
 * Login-screen announcement panel: on UI setup its text is filled from GameMsgManager's
 * login/announce_content message, and its enter button calls Kernel.Instance.Login.
 * Init(controller) stores the scene controller, and every Show(true) then asks it to ShowAnnounce;
 * without that call, showing only toggles the panel. The button listener is added in InitEvent and
 * removed in RemoveEvent.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 公告面板: the login screen's announcement; its enter button logs in through Kernel.
/// </summary>
public class AnnouncePanel : BaseUI
{
    public Text TextAnnounce;
    public Button BtnEnterGame;

    LoginSceneController _sceneController;

    public void Init(LoginSceneController sceneController)
    {
        _sceneController = sceneController;
        Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        TextAnnounce.text = GameMsgManager.GetMsg("login", "announce_content");
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnEnterGame.onClick.AddListener(OnClickEnterGame);
    }

    protected override void RemoveEvent()
    {
        BtnEnterGame.onClick.RemoveListener(OnClickEnterGame);
        base.RemoveEvent();
    }

    public override void Show(bool show)
    {
        base.Show(show);
        if (show && null != _sceneController)
        {
            _sceneController.ShowAnnounce();
        }
    }

    #region Event Handlers
    void OnClickEnterGame()
    {
        Kernel.Instance.Login();
    }
    #endregion
}
