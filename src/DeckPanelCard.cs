/*
 * Card shown at the top while building a deck: it holds the card's description text, a selection
 * mark and the shared card face.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 拼接卡组时显示在上面的卡组卡片
/// </summary>
public class DeckPanelCard : DeckPanelBaseCard
{
    public GameObject SelectedMarkGo;
    public bool IsMainLeaderCard { get; private set; }
    public GameObject MainLeaderMarkGO;
    public Text HeroDescText;
    public Button BtnCard;

    public void UpdateData(CardConfigData info)
    {
        // _cardInfo is built straight from the config entry, not from the player's available
        // cards, and its tag keys the description text.
        _cardInfo = new CardInfo(info);
        HeroDescText.text = GameMsgManager.Instance.GetCardMsg(_cardInfo.cardTag, GameMsgConst.Key.desc);
        UpdateBaseCard(new CardBaseInfo(info));
    }

    public void UpdateSelection(bool value)
    {
        SelectedMarkGo.SetActive(value);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnCard.onClick.AddListener(OnBtnClick);
    }

    private void OnBtnClick()
    {
        
    }
}
