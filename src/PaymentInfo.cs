/*
 * Client-side form of one payment offer sent by the server. The constructor copies the
 * notification's fields and turns each product ID entry and each reward entry into its own client
 * type. GetProduceIDByChannel later picks the store product ID for a payment channel. The
 * parameterless constructor leaves produce_id and payment_reward empty and the other lists null.
 */
using System.Collections.Generic;
using Sproto;

public class PaymentInfo
{
    /// <summary>
    /// Pairs a payment channel name, as a string, with the product ID used on that channel.
    /// </summary>
    public class Payment_Produce_ID
    {
        public string channel;
        public string produce_id;

        public Payment_Produce_ID()
        {
        }

        public Payment_Produce_ID(SprotoType.s2c.system_notify_player_avilable_payment.request.payment_produce_id info)
        {
            channel = info.channel;
            produce_id = info.produce_id;
        }
    }

    public int payment_id;

    public string fee;

    /// <summary>
    /// Both lists are created at declaration, so the server constructor only appends to them.
    /// </summary>
    public List<Payment_Produce_ID> produce_id = new List<Payment_Produce_ID>();

    public string icon_id;

    public List<string> aviliable_channel;

    public List<string> aviliable_platform;

    public List<string> avilable_client_channel;

    public string subject;

    public string body;

    public List<SystemItemInfo> payment_reward = new List<SystemItemInfo>();

    public int max_count;

    public GameConst.PaymentType payment_type;

    public PaymentInfo()
    {
        
    }
    
    public PaymentInfo(SprotoType.s2c.system_notify_player_avilable_payment.request.payment_info info)
    {
        payment_id = (int) info.payment_id;
        fee = info.fee;
        for (int i = 0; i < info.produce_id.Count; i++)
        {
            Payment_Produce_ID produceID = new Payment_Produce_ID(info.produce_id[i]);
            produce_id.Add(produceID);
        }
        icon_id = info.icon_id;
        aviliable_channel = info.avilable_channel;
        aviliable_platform = info.avilable_platform;
        avilable_client_channel = info.avilable_client_channel;
        subject = info.subject;
        body = info.body;
        max_count = (int) info.max_count;
        for (int i = 0; i < info.payment_reward.Count; i++)
        {
            var rewardItem = new SystemItemInfo(info.payment_reward[i]);
            payment_reward.Add(rewardItem);
        }
        try
        {
            // The server sends the payment type as an integer, which is cast into
            // GameConst.PaymentType.
            payment_type = (GameConst.PaymentType) ((int) info.payment_type);
        }
        catch (System.Exception e)
        {
            payment_type = GameConst.PaymentType.None;
            DYLogger.LogError("get unknow payment type " + info.payment_type + "\n"+ e);
        }
    }
    /// <summary>
    /// 通过支付渠道类型获取产品ID
    /// </summary>
    /// <param name="type">支付渠道类型</param>
    /// <returns>产品ID</returns>
    public string GetProduceIDByChannel(PaymentChannelType type)
    {
        // Returns the product ID of the first entry whose channel string parses to type, or null
        // when nothing matches or the list is null. Every channel string scanned is passed to
        // Enum.Parse, so each must name a PaymentChannelType member, or the call throws before
        // reaching a later match.
        string ret = null;

        if (produce_id != null)
        {
            for (int i = 0; i < produce_id.Count; i++)
            {
                PaymentChannelType paymentType = (PaymentChannelType)System.Enum.Parse(typeof(PaymentChannelType), produce_id[i].channel);
                if (paymentType == type)
                {
                    ret = produce_id[i].produce_id;
                    break;
                }
            }
        }

        return ret;
    }
}
