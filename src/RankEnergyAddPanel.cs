/*
 * Popup for buying ranked energy. Confirming sends a shop purchase RPC with the copper money type,
 * and the popup closes only when the server reports success. Cancel and the background both just
 * hide it.
 */
using UnityEngine.UI;

/// <summary>
/// 能量恢复面板
/// </summary>
public class RankEnergyAddPanel : BasePopupPanel
{
    public Button BtnSure;
    public Button BtnCancel;
    public Button BtnCloseBG;


    public RankEnergyAddPanel()
    {
    }

    protected override void InitUI()
    {
        base.InitUI();
    }

    protected override void InitEvent()
    {
        BtnSure.onClick.AddListener(OnBtnSureClick);
        BtnCancel.onClick.AddListener(OnBtnCancelClick);
        BtnCloseBG.onClick.AddListener(OnBtnCancelClick);
        base.InitEvent();
    }

    public override void Show(bool show)
    {
        base.Show(show);
    }

    private void OnBtnSureClick()
    {
        int itemId = 5;
        MallManager.Instance.RPCMallBuyShopItem(itemId, GameConst.MoneyType.kCopper, 10,
            delegate (Sproto.SprotoTypeBase rpcRsp)
            {
                SprotoType.c2s.shop_buy_normal_item.response rsp = rpcRsp as SprotoType.c2s.shop_buy_normal_item.response;
                long result = rsp.result;
                // Only a result of 1 counts as success. Any other value shows the failure tip and
                // leaves the popup open, so the player can try again.
                if (1 != result)
                {
                    UIManager.Instance.ShowDialogTips("购买失败");
                    return;
                }

                UIManager.Instance.ShowDialogTips("购买成功！");
                Show(false);
            });
    }

    private void OnBtnCancelClick()
    {
        Show(false);
    }
}
