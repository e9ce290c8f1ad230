/*
 * A selectable candidate card in the replace-card popup. It lazily builds one DescCard widget,
 * records a single-copy CardInfo for it, and can show a selection mark and a rank overlay. A click
 * is forwarded to the DeckRecommendChangePanel set through Init, which marks the chosen candidate
 * and applies the replacement.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 牌组编辑的卡牌项
/// </summary>
public class DeckEditeItemShort : BaseUI
{
    public Transform BaseCardContainer;//base卡牌容器
    public GameObject BaseCardPrefab;//base卡牌预设
    public UnityEngine.UI.Button BtnCardClick; //base卡牌点击
    protected DescCard BaseCardWidget { get; set; } //base卡牌
    /// <summary>
    /// GetMaskGO reads indices 1 to 6: stratagem gold, silver and bronze at 1 to 3, and unit
    /// bronze, silver and gold at 4 to 6. At least seven entries are needed.
    /// </summary>
    public GameObject[] maskGOArray;//遮罩 Array 
    protected CardInfo _cardInfo = new CardInfo();

    private DeckRecommendChangePanel _deckRecoChangeCardPanel;
    public CardInfo CardInfo { get { return _cardInfo; } }
    public GameObject SleMarkGO;
    public GameObject SleMarkUnGO;
    /// <summary>
    /// 从主面板传过来的数据
    /// </summary>
    public void Init(DeckRecommendChangePanel panel)
    {
        _deckRecoChangeCardPanel = panel;
    }
    /// <summary>
    /// 刷新 Base 卡牌
    /// </summary>
    /// <param name="cardInfo"></param>
    public void UpdateBaseCard(CardBaseInfo cardInfo)
    {
        // One copy of the candidate card. This CardInfo is what the panel hands on as the
        // replacement.
        _cardInfo = new CardInfo(cardInfo.CardTag, 1);
        // Created on first use only and refreshed afterwards.
        if (null == this.BaseCardWidget)
        {
            this.BaseCardWidget = UIManager.Instance.CreateUIPrefab<DescCard>(this.BaseCardPrefab, BaseCardContainer);
        }
        this.BaseCardWidget.UpdateData(cardInfo);
    }

    /// <summary>
    /// 按钮事件
    /// </summary>
    protected override void InitEvent()
    {
        BtnCardClick.onClick.AddListener(OnClick);
        base.InitEvent();
    }

    /// <summary>
    /// 设置选中效果显示
    /// </summary>
    public void UpdateSltMarkGO(bool isShow)
    {
        SleMarkGO.SetActive(isShow);
        // The unselected marker is optional in the prefab.
        if (SleMarkUnGO != null)
        {
          SleMarkUnGO.SetActive(!isShow);
        }
    }
    /// <summary>
    /// 指定是否显示阵营角标
    /// </summary>
    /// <param name="Show"></param>
    public void SetNationFlagSta(bool Show)
    {
        // Requires UpdateBaseCard to have created the widget.
        this.BaseCardWidget.ShoeNationFlag(Show);
    }
    /// <summary>
    /// 设置遮罩是否显示
    /// </summary>
    /// <param name="show"></param>
    public void SetMarskSta(bool show)
    {
        CardConfigData cc;
        CardConfig.Instance.Get(_cardInfo.cardTag, out cc);
        GameObject targe = GetMaskGO(cc.CardType, cc.PowerRank);
        // Only the rank overlay is toggled here; the overlay at index 0 is left alone.
        targe.SetActive(show);
    }
    /// <summary>
    /// 根据种类和等级获取遮罩 GO
    /// </summary>
    /// <param name="type"></param>
    /// <param name="powerRank"></param>
    /// <returns></returns>
    public GameObject GetMaskGO(GameConst.CardType type, GameConst.CardPowerRank powerRank)
    {
        if (GameConst.CardType.kStratagem == type)
        {
            if (GameConst.CardPowerRank.kGold == powerRank) { return maskGOArray[1]; }
            else if (GameConst.CardPowerRank.kSilver == powerRank) { return maskGOArray[2]; }
            else if (GameConst.CardPowerRank.kBronze == powerRank) { return maskGOArray[3]; }
        }
        else if (GameConst.CardType.kUnit == type)
        {
            if (GameConst.CardPowerRank.kGold == powerRank) { return maskGOArray[6]; }
            else if (GameConst.CardPowerRank.kSilver == powerRank) { return maskGOArray[5]; }
            else if (GameConst.CardPowerRank.kBronze == powerRank) { return maskGOArray[4]; }
        }
        // For a leader or an unmatched rank, a new empty GameObject is created and returned.
        return new GameObject();
    }
    /// <summary>
    /// 单击
    /// </summary>
    private void OnClick()
    {
        // Without Init, the click is ignored.
        if (_deckRecoChangeCardPanel != null)
        {
            _deckRecoChangeCardPanel.SetSltItemShort(this);
        }
    }
}
