/*
 * A rating prompt popup: showing it sets BattleManager's judge state to false. Confirming opens
 * the url field, marks HasJudgemented when the open callback fires, stores the persistent
 * "JudgeMentPanelSta" value 1 and closes the popup. Cancel and the background close button both
 * close it and tell InfoManager to show the prompt again next time.
 */
using UnityEngine;
using UnityEngine.UI;
public class JudgementPanel : BasePopupPanel
{
    public Button BtnSure;
    public Button BtnCancel;
    public Button BtnBGClose;

    private bool _hasJudgemented = false;
    public bool HasJudgemented
    {
        get { return _hasJudgemented; }
    }

    public string url = "http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=574155771&pageNumber=0&sortOrdering=2&type=Purple+Software&mt=8";

    public override void Show(bool show)
    {
        if(show)
            BattleManager.Instance.SetJudgeSta(false);

        base.Show(show);
    }

    protected override void InitEvent()
    {
        BtnSure.onClick.AddListener(OnBtnSure);
        BtnCancel.onClick.AddListener(OnBtnCancel);
        BtnBGClose.onClick.AddListener(OnBtnCancel);
        base.InitEvent();
    }

    //打分
    private void OnBtnSure()
    {
        Util.OpenAppStoreURL(url, () =>
        {
            _hasJudgemented = true;
        });
        Util.SetInt("JudgeMentPanelSta", 1, true);
        Show(false);
    }

    //取消
    private void OnBtnCancel()
    {
        Show(false);
        InfoManager.Instance.SetJudgePanelNuxtShowSta(true);
    }
}
