/*
 * Sets up the login screen: InitController creates the announcement panel under its container,
 * passes this controller to it and shows it, and the button shows it again later. ShowAnnounce
 * sets the version text, hides the debug panel and shows the release panel. Awake shows the
 * background layout only when the previous scene was not StartScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginSceneController : BaseSceneController
{
    public GameObject DebugPanel;
    public GameObject ReleasePanel;
    public GameObject AnnouncePanel;
    public Button BtnShowAnnocePanel;
    public Transform AnnounceContainer;
    public Text TextAppVersion;
    public GameObject BGLayoutGO;

    AnnouncePanel _announcePanel;

    protected override void InitController()
    {
        _announcePanel = UIManager.Instance.CreateUI<AnnouncePanel>(AnnouncePanel, AnnounceContainer);
        _announcePanel.Init(this);
        _announcePanel.Show(true);
    }

    public void ShowAnnounce()
    {
        TextAppVersion.text = "App v0.0.1";
        DebugPanel.SetActive(false);
        ReleasePanel.SetActive(true);
    }

    protected override void InitEvent()
    {
        // The listener is added before base.InitEvent runs.
        BtnShowAnnocePanel.onClick.AddListener(OnShowAnno);

        base.InitEvent();
    }

    protected override void Awake()
    {
        base.Awake();
        BGLayoutGO.SetActive(SceneManager.Instance.LastLoadedScene != Scene.StartScene);
    }

    #region Event Handlers

    void OnShowAnno()
    {
        _announcePanel.Show(true);
    }
    #endregion
}
