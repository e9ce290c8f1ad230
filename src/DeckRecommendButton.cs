/*
 * A button in the deck editor that opens the recommended-card add popup through the DeckEditePanel
 * set in Init; showing it also switches DeckManager's recommendation state on.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 供编辑使用的初始化按钮
/// </summary>
public class DeckRecommendButton : BaseUI
{
    public UnityEngine.UI.Button BtnSlt;
    private DeckEditePanel _deckEditePanel;
    public override void Show(bool show)
    {
        if (show)
        {
            DeckManager.Instance.SetContRecoCardSta(true);
        }
        base.Show(show);
    }
    public void Init(DeckEditePanel panel)
    {
        _deckEditePanel = panel;
    }
    protected override void InitEvent()
    {
        BtnSlt.onClick.AddListener(OnBtnSlt);
        base.InitEvent();
    }
    private void OnBtnSlt()
    {
        _deckEditePanel.ShowRecommendCardAddPanel(true);
    }
}
