/*
 * One text entry of the card side bar, with optional keyword marks. Each mark's GameObject is
 * active only when its configured Keyword equals the keyword passed to UpdateItem, and marks with
 * no GameObject are skipped. TextName may be left unassigned, but TextDes must be set.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static GameConst;

[Serializable]
public struct DescCardSideBarKeyWordMarkInfo
{
    public GameObject MarkGO;
    public CardKeyWord Keyword;

    public void UpdateMarkStat(CardKeyWord keyword)
    {
        if (null == MarkGO)
        {
            return;
        }

        this.MarkGO.SetActive(this.Keyword == keyword);
    }
}

public class DescCardSideBarWordItem : BaseUI
{
    public Text TextName;
    public Text TextDes;

    public DescCardSideBarKeyWordMarkInfo[] KeywordMarks;

    public void UpdateItem(string name, string str, CardKeyWord keyword)
    {
        if (null != TextName)
        {
            TextName.text = name;
        }
        this.TextDes.text = str;
        if (null != KeywordMarks)
        {
            for (int i = 0, iCnt = KeywordMarks.Length; i < iCnt; i++)
            {
                KeywordMarks[i].UpdateMarkStat(keyword);
            }
        }
    }
}
