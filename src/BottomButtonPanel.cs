using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 主界面底部按钮栏: the option and purchase (recharge) buttons. The tab panels show it and their
/// sub-panels (deck editing, chat) dismiss it; while it is dismissed, swiping does not switch tabs.
/// </summary>
public class BottomButtonPanel : BaseUI
{
    #region UI
    public Button BtnOption;
    public Button BtnPurchase;
    #endregion

    public MainSceneController Controller
    {
        get;
        private set;
    }

    public void Init(MainSceneController controller)
    {
        Controller = controller;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnOption.onClick.AddListener(OnBtnOption);
        BtnPurchase.onClick.AddListener(OnBtnPurchase);
    }

    public override void Show(bool show)
    {
        base.Show(show);
        Controller.SetMainSceneScrollEnable(show);
    }

    #region event handle
    private void OnBtnOption()
    {
        Controller.ShowOptionPanel(true);
    }

    private void OnBtnPurchase()
    {
        Controller.ShowPurchasePanel();
    }
    #endregion
}
