using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// One owned card in the deck editor's pick list, with the copies not yet in the deck. A click adds
/// a copy to the deck (a leader joins the leaders); the card is greyed while all its copies are in
/// the deck or its rank is full. A long press shows the card's details.
/// </summary>
public class DeckEditeCardListItem : DeckPanelBaseCard
{
    public Text TextCardNum;

    private DeckEditePanel _deckEditePanel;
    private CardConfigData _cardData;

    protected override void InitEvent()
    {
        base.InitEvent();

        LongPressEventTrigger trigger = LongPressEventTrigger.Get(gameObject);
        trigger.IsLongPressIgnorePointExit = true;
        trigger.OnClick += OnClick;
        trigger.onLongPress.AddListener(OnLongPressed);
        trigger.onLongPressRelease.AddListener(OnLongPressReleased);
    }

    public void Init(DeckEditePanel panel)
    {
        _deckEditePanel = panel;
    }

    public void UpdateData(CardConfigData data)
    {
        _cardData = data;
        _cardInfo = DeckManager.Instance.GetAvailableCard(data.Tag);
        UpdateBaseCard(new CardBaseInfo(data));
        BaseCardWidget.ShoeNationFlag(false);

        TextCardNum.text = (_cardInfo.cardNum - _deckEditePanel.GetHasAddCardNumByTag(data.Tag)).ToString();
        bool rankFull = _deckEditePanel.GetCardNumFromCurSet(data.PowerRank) >= GameConst.GetCardLimit(data.PowerRank);
        BaseCardWidget.SetGrey(rankFull || _deckEditePanel.CheckCardInCurGroup(data.Tag));
    }

    private void OnClick(PointerEventData eventData)
    {
        if (_deckEditePanel.IsDragging)
        {
            return;
        }

        // Adding refills the list, which may give this item another card.
        int cardTag = _cardData.Tag;
        if (_cardData.CardType == GameConst.CardType.kLeader)
        {
            _deckEditePanel.AddLeaderCardFromCurSet(cardTag);
        }
        else if (_deckEditePanel.AddOtherCardFormCurSet(cardTag))
        {
            DeckEditeCardItem addedItem = _deckEditePanel.GetAddOtherCard(cardTag);
            if (null != addedItem)
            {
                addedItem.CreateEffectAdd();
            }
        }
    }

    private void OnLongPressed()
    {
        _deckEditePanel.IsChildLongPress = true;
        UIManager.Instance.ShowUI<CardDescPanel>(true, BaseCardWidget.BaseInfo, transform);
    }

    private void OnLongPressReleased()
    {
        _deckEditePanel.IsChildLongPress = false;
        UIManager.Instance.ShowUI<CardDescPanel>(false);
    }
}
