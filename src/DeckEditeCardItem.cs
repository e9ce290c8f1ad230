using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// One card of a deck with its count, in the deck editor, the recommended deck preview and the
/// single-mode deck preview. In the editor a click takes one copy out of the deck, or, for a card of
/// a recommended deck that the player lacks, offers owned cards to put in its place. A long press
/// shows the card's details.
/// </summary>
public class DeckEditeCardItem : DeckPanelBaseCard
{
    public Text TextCardNum;
    public GameObject NotHasMarkGO;
    public GameObject EffectAddPrefab;

    private DeckEditePanel _deckEditePanel;
    private DeckRecommendPanel _deckRecommendPanel;
    private CardInfo _notHasInfo;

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

    public void Init(DeckRecommendPanel panel)
    {
        _deckRecommendPanel = panel;
    }

    /// <summary>
    /// The single-mode preview shows the card only, so nothing is kept from it.
    /// </summary>
    public void Init(SingleDeckScanPanel panel)
    {
    }

    /// <summary>
    /// cardNum above 0 is the number of copies the player lacks; 0 means the card is owned.
    /// </summary>
    public void SetNotHasInfo(CardInfo info)
    {
        _notHasInfo = info;
    }

    /// <summary>
    /// Deck editor; a recommended deck may hold cards the player lacks.
    /// </summary>
    public void UpdateData(CardConfigData data)
    {
        UpdateData(data, false, _deckEditePanel.Deckpanel.isInRecoEditeDetail);
    }

    /// <summary>
    /// hideNum shows no count. With showNotHas, an item given a missing count shows it, marked and
    /// grey, and the others show the owned copies of the deck's count.
    /// </summary>
    public void UpdateData(CardConfigData data, bool hideNum, bool showNotHas)
    {
        bool notHas = showNotHas && _notHasInfo.cardNum > 0;
        int cardNum = notHas ? _notHasInfo.cardNum : GetDeckCardNum(data.Tag);
        if (showNotHas && !notHas)
        {
            cardNum = Mathf.Min(cardNum, DeckManager.Instance.GetAvailableCard(data.Tag).cardNum);
        }
        _cardInfo = new CardInfo(data.Tag, cardNum);

        UpdateBaseCard(new CardBaseInfo(data));
        BaseCardWidget.ShoeNationFlag(false);
        TextCardNum.gameObject.SetActive(!hideNum);
        TextCardNum.text = "x" + cardNum;
        NotHasMarkGO.SetActive(notHas);
        SetCardGrey(notHas);
    }

    public void SetCardGrey(bool needGrey)
    {
        BaseCardWidget.SetGrey(needGrey);
    }

    /// <summary>
    /// Plays once on the card a copy was just added to.
    /// </summary>
    public void CreateEffectAdd()
    {
        EffectElement effect = Util.CreateEffect(EffectAddPrefab, transform);
        effect.AutoUnActive = true;
        effect.Init();
        effect.ShowEffect();
    }

    private int GetDeckCardNum(int cardTag)
    {
        if (null != _deckEditePanel)
        {
            return _deckEditePanel.GetHasAddCardNumByTag(cardTag);
        }
        if (null != _deckRecommendPanel)
        {
            foreach (CardInfo info in _deckRecommendPanel.CacheInfo.other)
            {
                if (info.cardTag == cardTag)
                {
                    return info.cardNum;
                }
            }
        }
        return 0;
    }

    private void OnClick(PointerEventData eventData)
    {
        if (null == _deckEditePanel || _deckEditePanel.IsDragging)
        {
            return;
        }

        if (_notHasInfo.cardNum > 0 && _deckEditePanel.Deckpanel.isInRecoEditeDetail)
        {
            _deckEditePanel.ShowRecommendCardChangePanel(_cardInfo, true);
        }
        else
        {
            _deckEditePanel.RemoveOtherCardFormCurSet(_cardInfo.cardTag);
        }
    }

    private void OnLongPressed()
    {
        if (null != _deckEditePanel)
        {
            _deckEditePanel.IsChildLongPress = true;
        }
        UIManager.Instance.ShowUI<CardDescPanel>(true, BaseCardWidget.BaseInfo, transform);
    }

    private void OnLongPressReleased()
    {
        if (null != _deckEditePanel)
        {
            _deckEditePanel.IsChildLongPress = false;
        }
        UIManager.Instance.ShowUI<CardDescPanel>(false);
    }
}
