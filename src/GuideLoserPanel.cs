/*
 * A panel that destroys its own UI when the close button is clicked; the listener is added in
 * InitEvent.
 */
using UnityEngine.UI;

public class GuideLoserPanel : BaseUI
{
    public Button BtnClose;

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnClose.onClick.AddListener(OnBtnClose);
    }

    private void OnBtnClose()
    {
        DestroyUI();
    }
}
