/*
 * Holds one mailbox entry from the server: ID, receive time, read flag, title, content, sender and
 * reward items. An absent reward list becomes an empty list, and each reward present is wrapped in
 * a SystemItemInfo in wire order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SprotoType;

public struct MailItemInfo
{
    public int MailID;
    public int RecvTimeStamp;
    public bool IsRead;
    public string MailTitle;
    public string MailContent;
    public List<SystemItemInfo> MailRewardItemList;
    public string MailSender;

    public MailItemInfo(s2c.system_notify_player_mail_box.request.mail_item info)
    {
        // Numeric wire fields are cast to int, and mail_read to bool.
        MailID = (int) info.mail_id;
        RecvTimeStamp = (int) info.recv_time;
        IsRead = (bool) info.mail_read;
        MailTitle = info.mail_title;
        MailContent = info.mail_content;

        if (info.HasMail_reward_item)
        {
            MailRewardItemList = new List<SystemItemInfo>(info.mail_reward_item.Count);
            for (int i = 0, count = info.mail_reward_item.Count; i < count; i++)
            {
                SystemItemInfo item = new SystemItemInfo(info.mail_reward_item[i]);
                MailRewardItemList.Add(item);
            }
        }
        else
        {
            MailRewardItemList = new List<SystemItemInfo>(0);
        }

        MailSender = info.mail_sender;
    }
}
