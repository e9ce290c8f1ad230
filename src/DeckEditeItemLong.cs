/*
 * A selectable card entry in the recommended-card add popup. It lazily builds one DescCard widget
 * under its container, keeps a single-copy CardInfo for the shown card, and toggles selection
 * marks and rank-specific mask overlays. Clicks are forwarded to the DeckRecommendAddPanel given
 * through Init, which handles selection and the addition.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 牌组编辑的卡牌项
/// </summary>
public class DeckEditeItemLong : BaseUI
{
    public Transform BaseCardContainer;//base卡牌容器
    public GameObject BaseCardPrefab;//base卡牌预设
    public UnityEngine.UI.Button BtnCardClick; //base卡牌点击
    protected DescCard BaseCardWidget { get; set; } //base卡牌
    /// <summary>
    /// GetMaskGO and SetMarskSta index this array. Index 0 is a shared overlay, 1 to 3 are
    /// stratagem gold, silver and bronze, and 4 to 6 are unit bronze, silver and gold, so it needs
    /// at least seven entries.
    /// </summary>
    public GameObject[] maskGOArray;//遮罩 Array 
    protected CardInfo _cardInfo = new CardInfo();

    private DeckRecommendAddPanel _deckRecoAddPanel;
    public CardInfo CardInfo { get { return _cardInfo; } }
    public GameObject SleMarkGO;
    public GameObject SleMarkUnGO;
    /// <summary>
    /// 从主面板传过来的数据
    /// </summary>
    public void Init(DeckRecommendAddPanel panel)
    {
        _deckRecoAddPanel = panel;
    }
    /// <summary>
    /// 刷新 Base 卡牌
    /// </summary>
    /// <param name="cardInfo"></param>
    public void UpdateBaseCard(CardBaseInfo cardInfo)
    {
        // The count is always 1, since the entry stands for adding one copy.
        _cardInfo = new CardInfo(cardInfo.CardTag, 1);
        // The widget is built once and then only refreshed, so repeated updates reuse it.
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
        if(SleMarkUnGO != null)
        {
            SleMarkUnGO.SetActive(!isShow);
        }
    }
    /// <summary>
    /// 设置卡牌描述显示
    /// </summary>
    public void ShowDes(bool isShow)
    {
        // Needs UpdateBaseCard to have run first, since the widget is only created there.
        this.BaseCardWidget.ShowDesc(isShow);
    }

    /// <summary>
    /// 指定是否显示阵营角标
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowNationFlag(bool isShow)
    {
        this.BaseCardWidget.ShoeNationFlag(isShow);
    }
    public DescCard GetDesCard()
    {
        return this.BaseCardWidget;
    }
    /// <summary>
    /// 设置遮罩是否显示
    /// </summary>
    /// <param name="show"></param>
    public void SetMarskSta(bool show)
    {
        CardConfigData cc;
        // Looks up the stored card's type and power rank to choose the overlay.
        CardConfig.Instance.Get(_cardInfo.cardTag, out cc);
        GameObject targe = GetMaskGO(cc.CardType, cc.PowerRank);
        targe.SetActive(show);
        // The shared overlay at index 0 follows the same state as the rank overlay.
        GameObject targeUn = maskGOArray[0];
        targeUn.SetActive(show);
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
        else if (GameConst.CardType.kUnit ==type)
        {
            if (GameConst.CardPowerRank.kGold == powerRank) { return maskGOArray[6]; }
            else if (GameConst.CardPowerRank.kSilver == powerRank) { return maskGOArray[5]; }
            else if (GameConst.CardPowerRank.kBronze == powerRank) { return maskGOArray[4]; }
        }
        // Any other type or rank, such as a leader, gets a freshly created empty GameObject, which
        // is not part of this item.
        return new GameObject();
    }

    /// <summary>
    /// 重置遮罩
    /// </summary>
    public void ResetMaskGO()
    {
        // Hides every overlay, including the shared one at index 0.
        if (maskGOArray.Length > 0)
        {
            for (int i = 0; i < maskGOArray.Length; i++)
            {
                maskGOArray[i].SetActive(false);
            }
        }
    }
    /// <summary>
    /// 单击
    /// </summary>
    private void OnClick()
    {
        // Items that were never given a panel ignore clicks.
        if(_deckRecoAddPanel != null)
        {
            _deckRecoAddPanel.SetSltItemLong(this);
        }

    }
}
