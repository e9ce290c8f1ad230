/*
 * Fills one top-ten row with rank and name, and shows the star count as the item's mark minus a
 * fixed 86.
 */
using UnityEngine;
using UnityEngine.UI;
using s2c = SprotoType.s2c;

public class RankTop10Item : BaseUI
{

    public Text TextRankNum;
    public Text TextName;
    public Text TextStarNum;

    /// <summary>
    /// 更新Item
    /// </summary>
    /// <param name="item"></param>
    public void UpdateItem(RankingTableItem item)
    {
        TextRankNum.text = item.ranked.ToString();
        TextName.text = item.name;

        int showNum = item.mark - 86;
        TextStarNum.text = showNum.ToString();
    }
}
