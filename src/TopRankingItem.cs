/*
 * Fills one leaderboard row from a RankingTableItem and its zero-based position. It shows the
 * one-based rank, the name, the stars above 86 as an "x" count and the trophy texture, then
 * applies colors from the panel. Init must be called first, since coloring reads the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopRankingItem : BaseUI {

    public Text TextPlayerRankNumber;
    public Text TextPlayerName;
    public Text TextStarNum;
    public RawImage RankSprite;

    private RankPanel _rankPanel;

    public void Init(RankPanel panel) {
        this._rankPanel = panel;
    }

    public void UpdateItem(RankingTableItem data, int i) {
        TextPlayerName.text = data.name;
        TextPlayerRankNumber.text = (i + 1).ToString();

        // Example: a mark of 95 shows "x9".
        int tempStarNum = data.mark - 86;
        this.TextStarNum.text = "x" + tempStarNum.ToString();

        BaseDataConfig.RankTrophyConfigData.KeyValueData tempData = BaseDataConfig.Ins.RankTrophyConfig.GetLevelData(data.mark);

        this.RankSprite.texture = GenericResourceManager.Instance.GetRankTrophy(tempData, false);

        this.UpdateTextColor(i + 1);
        
    }

    public void UpdateTextColor(int index) {

        RankPanel.TopPlayerColor tempColor = this._rankPanel.GetColorDefineByIndex(index);
        // When the panel gives no color for this rank, the row keeps its current text colors.
        if (tempColor == null)
            return;

        this.TextPlayerName.color = tempColor.TopNameColor;
        this.TextPlayerRankNumber.color = tempColor.TopRankColor;
    }
}
