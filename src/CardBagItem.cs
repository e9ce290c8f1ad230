using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One kind of unopened pack in CardBagPanel: shows how many the player holds, and its button asks
/// the server to open one. The opened cards arrive through shop_notify_open_package_card, which
/// CardBagOpenPanel shows.
/// </summary>
public class CardBagItem : BaseUI
{
    public Text TextNum;
    public Button BtnOpen;

    private CardPackageInfo _info;

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnOpen.onClick.AddListener(OnBtnOpen);
    }

    public void UpdateData(CardPackageInfo info)
    {
        _info = info;
        TextNum.text = "x" + info.Num;
    }

    private void OnBtnOpen()
    {
        if (_info.Num <= 0)
        {
            return;
        }
        MallManager.Instance.RPCMallOpenCardReq(_info.PackageType, (rpcRsp) =>
        {
        });
        TalkingDataSDKHelper.Instance.OpenPackage(_info.PackageType);
    }
}
