/*
 * Keeps a client-side copy of the player's mailbox and sends mail requests to the server.
 * InitEvent registers the handler for the server's mailbox push. Each push replaces the whole
 * shared list and sorts it by receive time. The query methods read that list. The remove and read
 * requests leave the list unchanged and pass the server's reply to the caller's handler.
 */
using System.Collections.Generic;
using Sproto;

public class MailManager : Manager
{
    /// <summary>
    /// Created on the first read of Instance. The private constructor stops other code from making
    /// a second one.
    /// </summary>
    private static MailManager _instance = null;

    private List<MailItemInfo> _allMailItemList = new List<MailItemInfo>();

    private MailManager()
    {
    }

    public static MailManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MailManager();
            }
            return _instance;
        }
    }

    public List<MailItemInfo> AllMailItemList { get { return _allMailItemList; } }

    protected override void InitEvent()
    {
        NetworkManager.Instance.AddRpcHandler<Protocol.s2c.system_notify_player_mail_box>(RPCSystemNotifyPlayerMailBox);

        base.InitEvent();
    }

    public void RPCSystemRemoveMail(List<int> mailIDList, RpcRspHandler onResponse)
    {
        SprotoType.c2s.system_remove_mail.request request = new SprotoType.c2s.system_remove_mail.request();
        request.mail_id_list = Util.ConvertList(mailIDList, true);
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_remove_mail>(request, onResponse);
    }

    public void RPCSystemReadPlayerMail(int mailID, RpcRspHandler onResponse)
    {
        SprotoType.c2s.system_read_player_mail.request request = new SprotoType.c2s.system_read_player_mail.request();
        request.mail_id = mailID;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_read_player_mail>(request, onResponse);
    }

    void RPCSystemNotifyPlayerMailBox(SprotoTypeBase args)
    {
        var realArgs = args as SprotoType.s2c.system_notify_player_mail_box.request;
        // The list is cleared before the HasMail_box check, so a push without a mailbox leaves the
        // list empty.
        _allMailItemList.Clear();
        if(realArgs.HasMail_box)
        {
            for (int i = 0; i < realArgs.mail_box.Count; i++)
            {
                MailItemInfo mailItem = new MailItemInfo(realArgs.mail_box[i]);
                _allMailItemList.Add(mailItem);
            }
            // Sorts oldest first: receive timestamps 300 and 100 end up ordered 100, 300.
            _allMailItemList.Sort(SortMailFunc);
        }        
    }

    public int SortMailFunc(MailItemInfo a, MailItemInfo b)
    {
        return a.RecvTimeStamp.CompareTo(b.RecvTimeStamp);
    }

    public bool HasReadMail()
    {
        // Scans from the newest end and stops at the first read mail. An empty list returns false.
        for (int i = AllMailItemList.Count - 1; i >= 0; i--)
        {
            var mailInfo = AllMailItemList[i];
            if (mailInfo.IsRead)
            {
                return true;
            }
        }
        return false;
    }

    public int GetReadOrNotReadCount(bool isRead)
    {
        // Passing true counts read mail and false counts unread mail, so the two results always
        // add up to the list's count.
        int count = 0;
        for (int i = 0; i < AllMailItemList.Count; i++)
        {
            var mailInfo = AllMailItemList[i];
            if (mailInfo.IsRead == isRead)
            {
                count++;
            }
        }
        return count;
    }
}
