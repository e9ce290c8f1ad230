/*
 * A value type for an item tag with a count, an expiry and a special-display flag, built from a
 * server item record, a mail item or raw values. Only the server record sets OutDate; the other
 * constructors leave it at 0. ConvertTo turns a mail item list into this type and gives an empty
 * list for null.
 */
using System.Collections.Generic;
using UnityEngine;
using SprotoType;

[System.Serializable]
public struct SystemItemInfo
{
    public int ItemTag;
    public int Num;
    public int OutDate;
    public bool SpacalDes;
    public SystemItemInfo(s2c.system_item_info info)
    {
        ItemTag = (int)info.item_tag;
        Num = (int)info.num;
        OutDate = (int)info.outdate;
        this.SpacalDes = false;
    }

    public SystemItemInfo(c2s.system_read_player_mail.response.mail_item_info info)
    {
        ItemTag = (int)info.item_tag;
        Num = (int)info.num;
        OutDate = 0;
        this.SpacalDes = false;
    }
    public SystemItemInfo(int itemTag, int num)
    {
        ItemTag = itemTag;
        Num = num;
        OutDate = 0;
        this.SpacalDes = false;
    }

    public static List<SystemItemInfo> ConvertTo(List<c2s.system_read_player_mail.response.mail_item_info> rawInfoList)
    {
        List<SystemItemInfo> resultList;
        if (rawInfoList != null)
        {
            resultList = new List<SystemItemInfo>(rawInfoList.Count);
            for (int i = 0, count = rawInfoList.Count; i < count; i++)
            {
                resultList.Add(new SystemItemInfo(rawInfoList[i]));
            }
        }
        else
        {
            resultList = new List<SystemItemInfo>(0);
        }

        return resultList;
    }
    
    /// <summary>
    /// 设置特殊表现状态
    /// </summary>
    /// <param name="value"></param>
    public void SetSpecialDesSta(bool value)
    {
        // Since this is a struct, only the variable the call is made on changes; a List element
        // must be copied out, changed and stored back.
        this.SpacalDes = value;
    }
}
