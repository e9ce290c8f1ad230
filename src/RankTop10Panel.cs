/*
 * Popup that lists ranking entries. Show(list) makes it visible and then rebuilds every row, and
 * both close buttons hide it again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 玩家前十排行弹出面板
/// </summary>
public class RankTop10Panel : BasePopupPanel
{
#region " Header "

    [Header("Header")]
    public GameObject rankItemPref;
    public Button BtnClose;
    public Button BtnCloseBG;

    public Transform Content;

    #endregion

    /// <summary>
    /// 显示并刷新排行列表
    /// </summary>
    public void Show(List<RankingTableItem> infoList)
    {
        this.Show(true);
        UpdatePanel(infoList);
    }

    protected override void InitEvent()
    {
        BtnClose.onClick.AddListener(OnBtnClose);
		BtnCloseBG.onClick.AddListener(OnBtnClose);
        base.InitEvent();
    }

    private void UpdatePanel(List<RankingTableItem> infoList)
    {
        // Old rows are cleared first even when the list is null, so null leaves an empty panel.
        // Every entry is drawn, with no cap at ten.
        Util.ClearChild(Content);
        if (infoList != null)
        {
            for (int i = 0; i < infoList.Count; i++)
            {
				CreateItem(infoList[i]);
            }
        }

    }

    private RankTop10Item CreateItem(RankingTableItem info)
    {
        RankTop10Item item = UIManager.Instance.CreateUI<RankTop10Item>(rankItemPref, Content);
		item.UpdateItem(info);
        return item;
    }

    private void OnBtnClose()
    {
        this.Show(false);
    }
}
