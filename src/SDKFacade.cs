/// <summary>
/// SDK门面: which payment channel this build uses.
/// </summary>
public class SDKFacade
{
    static SDKFacade _instance;

    public static SDKFacade Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = new SDKFacade();
            }
            return _instance;
        }
    }

    SDKFacade()
    {
    }

    /// <summary>
    /// 当前支付渠道
    /// </summary>
    public PaymentChannelType GetPaymentChannelType()
    {
        return PaymentChannelType.selvavio;
    }
}
