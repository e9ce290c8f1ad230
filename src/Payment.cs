using System;
using System.Globalization;

/// <summary>
/// 充值: the game server opens an order (payment_request_start), the pay SDK pays it, and the
/// server tells the order's state (fetch_payment_request_status). The server credits only an order
/// that was paid; an unpaid one is left as it is. Store orders keep their order number per product
/// id (player-bound prefs) until the store purchase is confirmed.
/// </summary>
public static class Payment
{
    private const string kPaymentNoKey = "payment_no_{0}";

    /// <summary>
    /// The order last started or completed; CheckPaymentOrderStat asks about it.
    /// </summary>
    private static string _curPaymentNo;

    /// <summary>
    /// fee is in yuan ("6" or "6.00") and goes to the SDK in fen. onFinish gets true only when the
    /// SDK paid and the server reports the order as paid.
    /// </summary>
    public static void PayWithSDK(string channel, int paymentId, string fee, string subject, string platform, Action<bool> onFinish)
    {
        InfoManager.Instance.RPCPaymentStart(channel, platform, paymentId, (rpcRsp) =>
        {
            var rsp = rpcRsp as SprotoType.c2s.payment_request_start.response;
            if (null == rsp || !rsp.result || string.IsNullOrEmpty(rsp.payment_no))
            {
                DYLogger.LogError("payment_request_start fail, payment id " + paymentId);
                OnPayEnd(false, onFinish);
                return;
            }
            _curPaymentNo = rsp.payment_no;
            decimal yuan;
            decimal.TryParse(fee, NumberStyles.Number, CultureInfo.InvariantCulture, out yuan);
            SelvavioSDKHelper.Instance.OnPayFinish = (paid) =>
            {
                SelvavioSDKHelper.Instance.OnPayFinish = null;
                if (!paid)
                {
                    OnPayEnd(false, onFinish);
                    return;
                }
                CheckPaymentOrderStat((status) =>
                {
                    OnPayEnd(PaymentStatus.SUCCESS == status, onFinish);
                });
            };
            SelvavioSDKHelper.Instance.DoPay((int)(yuan * 100), rsp.payment_info, subject, subject);
        });
    }

    private static void OnPayEnd(bool paid, Action<bool> onFinish)
    {
        if (!paid)
        {
            UIManager.Instance.ShowDialogTips("支付未完成");
        }
        if (null != onFinish)
        {
            onFinish(paid);
        }
    }

    public static string GetPaymentNo(string produceId)
    {
        return Util.GetString(string.Format(kPaymentNoKey, produceId), string.Empty, true);
    }

    public static void SetPaymentNo(string produceId, string paymentNo)
    {
        Util.SetString(string.Format(kPaymentNoKey, produceId), paymentNo, true);
    }

    /// <summary>
    /// Reports a store purchase (its receipt) for the order; onResult gets whether the server
    /// accepted it.
    /// </summary>
    public static void RpcClientCompleteOrder(string paymentNo, string receipt, Action<bool> onResult)
    {
        _curPaymentNo = paymentNo;
        InfoManager.Instance.RPCClientCompleteOrder(paymentNo, receipt, (rpcRsp) =>
        {
            var rsp = rpcRsp as SprotoType.c2s.client_complete_order.response;
            if (null != onResult)
            {
                onResult(null != rsp && rsp.result);
            }
        });
    }

    /// <summary>
    /// Asks the server for the current order's state; a paid order is then done with. onStatus may
    /// be null; it gets CLOSE when there is no order or the server gives no state.
    /// </summary>
    public static void CheckPaymentOrderStat(Action<PaymentStatus> onStatus)
    {
        string paymentNo = _curPaymentNo;
        if (string.IsNullOrEmpty(paymentNo))
        {
            if (null != onStatus)
            {
                onStatus(PaymentStatus.CLOSE);
            }
            return;
        }
        InfoManager.Instance.RPCFetchPaymentStatus(paymentNo, (rpcRsp) =>
        {
            var rsp = rpcRsp as SprotoType.c2s.fetch_payment_request_status.response;
            PaymentStatus status = PaymentStatus.CLOSE;
            if (null != rsp && rsp.result && !string.IsNullOrEmpty(rsp.status))
            {
                try
                {
                    status = (PaymentStatus)Enum.Parse(typeof(PaymentStatus), rsp.status, true);
                }
                catch (ArgumentException)
                {
                    DYLogger.LogError("unknown payment status " + rsp.status);
                }
            }
            if (PaymentStatus.SUCCESS == status && paymentNo == _curPaymentNo)
            {
                _curPaymentNo = null;
            }
            if (null != onStatus)
            {
                onStatus(status);
            }
        });
    }
}
