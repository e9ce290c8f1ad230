/*
 * Holds one system broadcast: its type tag, target name and parameters. The nested MsgParamInfo is
 * always built from the message's parameter record. It carries a card tag, faction war dominated
 * counts for shu, wei and wu, and a refresh timestamp, each cast to int.
 */
using UnityEngine;
using s2c = SprotoType.s2c;

public class SysMsgInfo
{
    public GameConst.SystemNotifyMsgType msg_tag;
    public string msg_targe_name;
    public MsgParamInfo msg_param_info;


    public SysMsgInfo(s2c.msgserver_sync_system_message.request rsq)
    {
        msg_tag = (GameConst.SystemNotifyMsgType)rsq.system_message_tag;
        msg_targe_name = rsq.system_message_targe_name;
        msg_param_info = new MsgParamInfo(rsq.system_message_param);
    }

    public class MsgParamInfo
    {
        public int cardTag;

        public int FactionWarDominatedCount_shu { get; private set; }
        public int FactionWarDominatedCount_wei { get; private set; }
        public int FactionWarDominatedCount_wu { get; private set; }
        public int FactionWarRefreshTimeStamp { get; private set; }

        public MsgParamInfo(s2c.msgserver_sync_system_message.request.sys_msg_param_info info)
        {
            cardTag = (int)info.card_tag;
            FactionWarDominatedCount_shu = (int)info.shu;
            FactionWarDominatedCount_wei = (int)info.wei;
            FactionWarDominatedCount_wu = (int)info.wu;
            FactionWarRefreshTimeStamp = (int)info.time;
        }
    }
}
