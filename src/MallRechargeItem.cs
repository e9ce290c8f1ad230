/*
 * One recharge entry in the mall. UpdateData stores a payment record and fills icon, label, price
 * and description from it. The purchase button then sends that stored record's ID, fee and
 * localized subject to the SDK payment call. A click does nothing when no record is stored or its
 * channel list is empty.
 */
using UnityEngine.UI;
using UnityEngine;

public class MallRechargeItem : BaseAnimtedItem
{
    public Text TextLabel;
    public Text TextPrice;
    public Text TextDes;
    public Image ImageIcom;
    public Button BtnDoPurchase;
    private PaymentInfo _paymentInfo;

    protected override void InitEvent()
    {
        BtnDoPurchase.onClick.AddListener(OnDoPurchase);
        base.InitEvent();
    }
    public void UpdateData(PaymentInfo info)
    {
        _paymentInfo = info;
        // Passing null clears the stored record, so later clicks do nothing, but the texts keep
        // their old values.
        if (info != null)
        {
            if (ImageIcom != null)
            {
                ImageIcom.sprite = GenericResourceManager.Instance.GetSprite(info.icon_id);
            }
            this.TextLabel.text = GameMsgManager.GetMsg("mall", info.body);
            // The fee is shown as stored, prefixed with a yuan sign.
            this.TextPrice.text = "¥" + info.fee;
            this.TextDes.text = GameMsgManager.GetMsg("mall", info.subject);
        }

    }

    private void OnDoPurchase()
    {
        if (_paymentInfo != null)
        {

            if (_paymentInfo.aviliable_channel.Count <= 0)
            {
                DYLogger.Log("paymentInfo aviliable_channel is null!", null);
                return;
            }
            string subject = "";
            // The subject stays an empty string when no localized message is found.
            if (string.IsNullOrEmpty(GameMsgManager.GetMsg("mall", _paymentInfo.subject)) == false)
            {
                subject = GameMsgManager.GetMsg("mall", _paymentInfo.subject);
            }

            // Channel and platform are the fixed enum names; the available-channel list is only
            // checked for being non-empty.
            Payment.PayWithSDK(PaymentChannelType.selvavio.ToString(), _paymentInfo.payment_id, _paymentInfo.fee, subject, PaymentPlatform.android.ToString(), null);
        }
    }
}
