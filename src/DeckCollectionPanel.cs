using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The card collection: the cards of one faction, owned and missing, a page at a time and through
/// the DeckScreenPanel filter. A card click opens the craft/disenchant popup (DeckCard); a swipe or
/// the page buttons turn the page. The collected count and the dust and stone balances follow the
/// player's base info.
/// </summary>
public class DeckCollectionPanel : BaseUI
{
    public GameObject DeckCardPrefab;
    public Transform CardContainer;
    public int PageCardCount = 8;

    public Toggle TglWei;
    public Toggle TglShu;
    public Toggle TglWu;
    public Toggle TglTongYong;
    public Button BtnPageNext;
    public Button BtnPagePrev;
    public Button BtnScreen;
    public Button BtnBreakAll;
    public Button BtnReturn;
    public Text TextPageNum;
    public Text TextCollectNum;
    public Text TextDust;
    public Text TextStone;
    public GameObject DeckScreenPanelGO;

    private DeckPanel _deckPanel;
    private DeckScreenPanel _deckScreenPanel;
    private GlobalDragEventTrigger _globalDragTrigger;
    private List<DeckCard> _cachedCards = new List<DeckCard>();
    private List<CardConfigData> _showingCards = new List<CardConfigData>();
    private GameConst.CardFaction _faction = GameConst.CardFaction.kWei;
    private int _pageIndex = 1;
    private int _pageCount = 1;
    private bool _isInGlobalDraging;

    public DeckPanel DeckPanel { get { return _deckPanel; } }

    /// <summary>
    /// True from the start to the end of a swipe; a card click in between opens nothing.
    /// </summary>
    public bool IsInGlobalDraging { get { return _isInGlobalDraging; } }

    /// <summary>
    /// Set by a card while its details show; a swipe then turns no page.
    /// </summary>
    public bool IsInShwoCardDes { get; set; }

    public void Init(DeckPanel panel)
    {
        _deckPanel = panel;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _globalDragTrigger = GlobalDragEventTrigger.Get(gameObject);
        _deckScreenPanel = DeckScreenPanelGO.GetComponent<DeckScreenPanel>();
        _deckScreenPanel.Init(this);
        _deckScreenPanel.Show(false);
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        AddFactionToggle(TglWei, GameConst.CardFaction.kWei);
        AddFactionToggle(TglShu, GameConst.CardFaction.kShu);
        AddFactionToggle(TglWu, GameConst.CardFaction.kWu);
        AddFactionToggle(TglTongYong, GameConst.CardFaction.kTongYong);
        BtnPageNext.onClick.AddListener(() => ShowPage(_pageIndex + 1));
        BtnPagePrev.onClick.AddListener(() => ShowPage(_pageIndex - 1));
        BtnScreen.onClick.AddListener(() => _deckScreenPanel.Show(true));
        BtnBreakAll.onClick.AddListener(() => _deckPanel.ShowDeckBreakAllPanel(true));
        BtnReturn.onClick.AddListener(OnBtnReturnClick);

        _globalDragTrigger.OnGlobalBeginDrag += OnGlobalDragBegin;
        _globalDragTrigger.OnGlobalEndDrag += OnGlobalDragEnd;
        RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnPlayerInfoChanged);
    }

    public override void Show(bool show)
    {
        base.Show(show);
        if (show)
        {
            UpdateCardList(true);
        }
    }

    /// <summary>
    /// Swipes are off while a popup is over the collection.
    /// </summary>
    public void SetGlobalTriggerSta(bool isEnable)
    {
        _globalDragTrigger.enabled = isEnable;
    }

    /// <summary>
    /// Lists the faction's cards that pass the filter, hidden cards left out; toFirstPage goes back
    /// to page 1, otherwise the page is kept.
    /// </summary>
    public void UpdateCardList(bool toFirstPage)
    {
        DeckManager manager = DeckManager.Instance;
        List<GameConst.CardType> cardTypes = _deckScreenPanel.CardTypes;
        _showingCards.Clear();
        foreach (GameConst.CardType cardType in new[] { GameConst.CardType.kLeader, GameConst.CardType.kUnit, GameConst.CardType.kStratagem })
        {
            if (cardTypes.Count == 0 || cardTypes.Contains(cardType))
            {
                _showingCards.AddRange(manager.GetCardConfigData(_faction, cardType));
            }
        }
        if (_deckScreenPanel.PowerRanks.Count > 0)
        {
            List<CardConfigData> rankedCards = new List<CardConfigData>();
            foreach (GameConst.CardPowerRank rank in _deckScreenPanel.PowerRanks)
            {
                rankedCards.AddRange(manager.GetCardConfigByPowrank(_showingCards, rank));
            }
            _showingCards = rankedCards;
        }
        List<DeckScreenPanel.BattleANum> rows = _deckScreenPanel.BattleANums;
        _showingCards.RemoveAll(data => rows.Count > 0
            && !rows.Exists(row => data.AvailableField.Contains((GameConst.BattleFieldType)row)));
        // Only one of owned and missing chosen filters; both or neither show all.
        if (_deckScreenPanel.CardStas.Count == 1)
        {
            bool showOwned = _deckScreenPanel.CardStas[0] == DeckScreenPanel.CardSta.kOwned;
            List<CardConfigData> unowned = manager.GetUnAvaliableCard();
            _showingCards.RemoveAll(data => unowned.Exists(card => card.Tag == data.Tag) == showOwned);
        }
        _showingCards.RemoveAll(data => data.IsHidden);
        _showingCards.Sort(manager.SortCardFunc);

        _pageCount = Mathf.Max(1, (_showingCards.Count + PageCardCount - 1) / PageCardCount);
        ShowPage(toFirstPage ? 1 : Mathf.Min(_pageIndex, _pageCount));

        TextCollectNum.text = manager.GetAvaCardTotalNumHidden(false) + "/" + manager.GetCardTotalNumHidden(false);
        PlayerInfo playerInfo = InfoManager.Instance.CurPlayerInfo;
        TextDust.text = playerInfo.Dust.ToString();
        TextStone.text = playerInfo.Stone.ToString();
    }

    private void ShowPage(int pageIndex)
    {
        if (pageIndex < 1 || pageIndex > _pageCount)
        {
            return;
        }
        _pageIndex = pageIndex;

        int start = (pageIndex - 1) * PageCardCount;
        int count = Mathf.Min(PageCardCount, _showingCards.Count - start);
        for (int i = 0; i < count; i++)
        {
            if (i == _cachedCards.Count)
            {
                DeckCard card = UIManager.Instance.CreateUI<DeckCard>(DeckCardPrefab, CardContainer);
                card.Init(this);
                _cachedCards.Add(card);
            }
            _cachedCards[i].UpdateData(_showingCards[start + i]);
            _cachedCards[i].Show(true);
        }
        for (int i = count; i < _cachedCards.Count; i++)
        {
            _cachedCards[i].Show(false);
        }

        TextPageNum.text = GameMsgManager.GetMsg("deck", "text_page_num", new object[] { _pageIndex.ToString(), _pageCount.ToString() });
        BtnPagePrev.gameObject.SetActive(_pageIndex > 1);
        BtnPageNext.gameObject.SetActive(_pageIndex < _pageCount);
    }

    private void AddFactionToggle(Toggle toggle, GameConst.CardFaction faction)
    {
        toggle.onValueChanged.AddListener((bool isOn) =>
        {
            if (isOn)
            {
                _faction = faction;
                UpdateCardList(true);
            }
        });
    }

    private void OnBtnReturnClick()
    {
        Show(false);
        _deckPanel.ShowDeckListPanel(true);
    }

    private object OnPlayerInfoChanged(string eventName, params object[] args)
    {
        if (IsShowing)
        {
            UpdateCardList(false);
        }
        return null;
    }

    private void OnGlobalDragBegin(PointerEventData eventData)
    {
        _isInGlobalDraging = true;
    }

    /// <summary>
    /// A swipe to the left shows the next page, to the right the previous one.
    /// </summary>
    private void OnGlobalDragEnd(PointerEventData eventData)
    {
        _isInGlobalDraging = false;
        if (IsInShwoCardDes)
        {
            return;
        }
        float deltaX = eventData.position.x - eventData.pressPosition.x;
        if (deltaX < 0)
        {
            ShowPage(_pageIndex + 1);
        }
        else if (deltaX > 0)
        {
            ShowPage(_pageIndex - 1);
        }
    }
}
