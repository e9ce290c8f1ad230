/*
 * Carries one chat message. Fields default to -1 or an empty string, so a message built locally
 * from receiver, content and channel keeps those defaults for sender ID, sender name and send
 * time.
 */
using UnityEngine;
using s2c = SprotoType.s2c;

public class ChatMessageInfo
{
    public int receiveID = -1;
    public string content = string.Empty;
    public int channel = -1;
    public int sendID = -1;
    public string sendName = string.Empty;
    public int sendTimes = -1;

    public ChatMessageInfo()
    {

    }
    public ChatMessageInfo(int receiveID, string content,int channel)
    {
        this.receiveID = receiveID;
        this.content = content;
        this.channel = channel;
    }
    public ChatMessageInfo(s2c.msgserver_sync_message.request req)
    {
        this.receiveID = (int)req.recv_id;
        this.content = req.content;
        this.channel = (int)req.channel;
        this.sendID = (int)req.send_id;
        this.sendName = req.send_name;
        this.sendTimes = (int)req.send_time;
    }
}
