/*
 * Drives the deck editing screen. The deck being edited lives in two lists of card entries,
 * leaders and other cards, and is drawn into pooled item views on one side. The other side shows
 * the player's available non-leader cards of the current faction or of the common group, page by
 * page. Show loads a deck by id or from given data, then rebuilds the leader slots, the deck list,
 * the counters and the picker page in that order. Adds and removes refresh the stats and both
 * lists, and in recommended-deck mode owned and lacking copies are drawn as separate views.
 */
using System;
using System.Collections.Generic;
using LitJson;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DeckEditePanel : BaseUI {
    #region MyRegion
    [Header("Pref")]
    public GameObject cardHeroPref;
    public GameObject cardGroupCardPref;
    public GameObject cardSltCardPref;

    [Header("卡组信息")]
    public Image cardGroupFactImagel;
    //卡组名
    public Text cardGroupName;
    public Text TextFaction;
    public Text TextFactionUncheck;

    [Header("势力卡牌")]
    //英雄
    public Transform leaderHeadContainer;
    public Transform otherCardContainer;
    public Button BtnChangeLeader;
    public RectMask2D RectMask2D;

    [Header("待选卡牌")]
    //卡牌上限
    public Text cardNums;
    public Text TextCardCheng;
    public Text TextCardLan;
    public Text TextCardLv;
    public Toggle TogCurFaction;
    public Toggle TogCommon;
    public Transform cardContainer;
    public Slider SliderFill;
    public RectTransform FillRed;
    public RectTransform FillGreen;
    public RectTransform FillBlue;

    [Header("返回")]
    public Button BtnSave;
    public Button BtnReturn;

    public Transform EffectLeftTrans;
    public Transform EffectRightTrans;
    public GameObject EffectLeft;
    public GameObject EffectRight;
    public GameObject EffectMove;

    [Header("领主牌初始位置")]
    public Transform[] CacheCardLeaderTrans;

    [Header("翻页相关")]
    public Button BtnPageNext;
    public Button BtnPagePref;
    public Text TextPageNum;
    /// <summary>
    /// 牌组面板中的实例化勾的位置
    /// </summary>
    public RectTransform checkTrans;
    /// <summary>
    /// Picker cards per page; the page count is the ceiling of the card count divided by this
    /// value, e.g. 13 cards at 6 per page give 3 pages.
    /// </summary>
    public int singleItemCount;

    private Vector2 lastPos;
    private Vector2 currentPos;
    /// <summary>
    /// Horizontal direction of the current drag, reset to None when a paging drag ends; Left pages
    /// forward and Right pages back.
    /// </summary>
    private SliderVector curSliderVector;

    [Header("推荐牌组")] public GameObject DeckRecommendAddPanelGO;
    public GameObject DeckRecommednChangePanelGO;
    public GameObject DeckAddRecoCardBtnGO;
    private DeckRecommendAddPanel _deckRecommendAddPanel;
    private DeckRecommendChangePanel _deckRecommendChangePanel;
    private DeckListObjectInfo _deckCurRecommendInfo;
    public GameObject PopBGGO;

    #endregion

    /// <summary>
    /// Set at drag start and cleared if a child reports a long press during the drag, so
    /// OnGlobalDragEnd does not turn the page.
    /// </summary>
    private bool isInDrag;

    /// <summary>
    /// Leader entries of the deck being edited, kept at three or fewer by AddLeaderCardFromCurSet;
    /// their order decides which slot each leader takes.
    /// </summary>
    private List<CardInfo>
        _cacheLeaderCardsList = new List<CardInfo>();

    /// <summary>
    /// Non-leader entries of the deck being edited, one entry per card tag with its copy count;
    /// counters, stats and the deck list views are all built from this list.
    /// </summary>
    private List<CardInfo>
        _cacheOtherCardsList = new List<CardInfo>();

    /// <summary>
    /// Pooled leader views, reused by index in CreateLeaderCardItem; surplus views are hidden
    /// rather than destroyed.
    /// </summary>
    private List<DeckCardLeader> cacheDeckLeaderCardListItem = new List<DeckCardLeader>();
    /// <summary>
    /// Pooled picker views for the current page, reused by index in AddToParent.
    /// </summary>
    private List<DeckEditeCardListItem> cacheDeckEditeCardListItem = new List<DeckEditeCardListItem>();
    /// <summary>
    /// Normal-mode deck views, kept in the same order as _cacheOtherCardsList and matched to
    /// entries by card tag.
    /// </summary>
    private List<DeckEditeCardItem> _cachedDeckEditeCardInCardSetList = new List<DeckEditeCardItem>();

    /// <summary>
    /// True from the first drag move until the drag ends.
    /// </summary>
    public bool IsDragging {
        get { return _isDragging; }
    }

    /// <summary>
    /// Set from outside; while true during a drag, that drag no longer turns the page.
    /// </summary>
    public bool IsChildLongPress {
        get { return _isChildLongPress; }
        set { _isChildLongPress = value; }
    }

    public List<CardInfo> CacheLeaderCardsList {
        get { return _cacheLeaderCardsList; }
    }

    public List<CardInfo> CacheOtherCardsList {
        get { return _cacheOtherCardsList; }
    }

    private bool _isDragging;
    /// <summary>
    /// Tag of the deck's default leader; -1 means none, and CheckCurDeckListAvailable rejects any
    /// value not above zero.
    /// </summary>
    private int _mainLeaderCardTag = -1;

    private bool _isChildLongPress;

    /// <summary>
    /// Id of the deck being edited, -1 for a new deck; Save updates an existing deck only when this
    /// is above zero and adds a new one otherwise.
    /// </summary>
    private int _showingDeckCardSetId = -1;

    public int CurShowDeckCardSetIndex {
        get { return _showingDeckCardSetId; }
        set { _showingDeckCardSetId = value; }
    }

    private string _curDeckCardSetName = string.Empty;

    public string CurDeckCardSetName {
        get { return _curDeckCardSetName; }
    }

    public bool IsShowingDeckCardSetDeail {
        get { return _showingDeckCardSetId >= 0; }
    }

    /// <summary>
    /// 卡组是否被编辑过，或者新建
    /// </summary>
    public bool CardSetEdited { get; private set; }

    public DeckCardSetStat CurDeckCardSetStat {
        get { return _curDeckCardSetStat; }
    }

    public DeckPanel Deckpanel {
        get { return _deckPanel; }
    }

    public GameConst.CardFaction ShowingFaction {
        get { return _showingFaction; }
    }

    public DeckEditeCardItem CacheAddOtherCardItem {
        get { return _cacheAddOtherCardItem; }
    }

    /// <summary>
    /// 1-based picker page; ShowIndexPageItems only accepts it when it lies within the page count.
    /// </summary>
    private int _curPageIndex = 1;

    /// <summary>
    /// Number of picker cards after filtering, the basis for the page count.
    /// </summary>
    private int _curFactionCardNum;

    /// <summary>
    /// 是否修改了卡组牌
    /// </summary>
    private bool _hasChangedCardSet;

    /// <summary>
    /// Stat snapshot of the deck, rebuilt only in UpdateDeckCardDetailLayout; the add checks and
    /// CheckCurDeckListAvailable read it, so it has to be refreshed after every change to the card
    /// lists.
    /// </summary>
    private DeckCardSetStat _curDeckCardSetStat;

    private DeckPanel _deckPanel;
    private GameConst.CardFaction _showingFaction;
    private GlobalDragEventTrigger _globalDragTrigger;

    /// <summary>
    /// Recommended-mode views for cards the player holds at least one copy of.
    /// </summary>
    private List<DeckEditeCardItem> _cacheHasOtherCard = new List<DeckEditeCardItem>();

    /// <summary>
    /// Recommended-mode views for the copies the player lacks, one view per tag carrying the
    /// shortfall count.
    /// </summary>
    private List<DeckEditeCardItem>
        _cacheNotHasOtherCard = new List<DeckEditeCardItem>();

    private int _curTotalPageNum;
    /// <summary>
    /// Sorted, filtered picker data for the shown category; ShowIndexPageItems slices its pages
    /// from this list.
    /// </summary>
    private List<CardConfigData> _cacheCardConfigData;
    [Header("添加牌动画时间")] public float cardEffectMoveDuation = .5f;
    /// <summary>
    /// Deck view located by the last ChargeAddOtherCardPos; the move effect callbacks read it after
    /// their delay.
    /// </summary>
    private DeckEditeCardItem _cacheAddOtherCardItem;
    /// <summary>
    /// World-space bottom-left ([0]) and top-right ([1]) corners of the deck list area, captured
    /// once in InitUI.
    /// </summary>
    private Vector3[] _cacheAdjustPoint;
    /// <summary>
    /// Picker category toggles in paging order, current faction first and common second;
    /// CheckPageToggleStat steps through this order cyclically.
    /// </summary>
    private List<UnityEngine.UI.Toggle> _curTogglePageList;
    public ScrollRect ScrollRectDeckCardDetail;
    /// <summary>
    /// Recommend button placed at the end of the deck list, destroyed and recreated on each detail
    /// refresh.
    /// </summary>
    private DeckRecommendButton _cacheDeckRecommendBtn;
    #region 初始化

    /// <summary>
    /// Builds the toggle order used for page wrap-around and captures the deck area corners, then
    /// hands both recommend sub-panels a reference back to this panel.
    /// </summary>
    protected override void InitUI() {
        _curTogglePageList = new List<Toggle>() {
            TogCurFaction,
            TogCommon
        };
        _cacheAdjustPoint = GetTheScreenAdjustPoint();
        _deckRecommendAddPanel = DeckRecommendAddPanelGO.GetComponent<DeckRecommendAddPanel>();
        _deckRecommendAddPanel.Init(this);
        _deckRecommendChangePanel = DeckRecommednChangePanelGO.GetComponent<DeckRecommendChangePanel>();
        _deckRecommendChangePanel.Init(this);
        base.InitUI();
    }

    /// <summary>
    /// Besides toggling visibility, sends the guide system a show or hide trigger, so the Show
    /// overloads and every close path here reach the guide through this method.
    /// </summary>
    public override void Show(bool show) {
        base.Show(show);
        GuideManager.Instance.DispatchGuideTriggerEvent(
            show ? GuideTriggerEventType.kOnShowDeckEditePanel : GuideTriggerEventType.kOnHideDeckEditePanel);
    }

    /// <summary>
    /// 用于显示编辑面板
    /// </summary>
    /// <param name="deckListInfo">新建时为null</param>
    public void Show(DeckListObjectInfo deckListInfo, bool isiNReco, bool isDelay) {
        // Opens the editor for a saved deck, a new one (null info, id -1, default name text) or a
        // recommended deck. Both reset calls run on either path, and each clears every child of
        // the deck container. The recommended path loads the given data directly; the normal path
        // loads by id and turns the recommend prompt on.
        _showingFaction = _deckPanel._currentCardFaction;
        int cardSetId;
        if (deckListInfo == null) {
            cardSetId = -1;
            cardGroupName.text = "默认牌组";
        }
        else {
            cardSetId = deckListInfo.cardSetId;
            cardGroupName.text = deckListInfo.cardGroupName;
        }
        SetPopGOSta(false);
        if (isiNReco) {
            // The recommended flag must be set on DeckPanel before the layout calls, because
            // UpdateDeckCardDetailLayout picks both the stat and the view builder from it; the
            // info is kept for CheckCardInRecoCardGroup.
            _deckPanel.isInRecoEditeDetail = true;
            _deckCurRecommendInfo = deckListInfo;
            ResetInNormal();
            ResetInReco();
            UpdateCardGroupStf(deckListInfo);
        }
        else {
            ResetInNormal();
            ResetInReco();
            // With an id of zero or below only the other cards are cleared; the leaders and the
            // default leader stay as they were.
            UpdateCardGroupStf(cardSetId);
            DeckManager.Instance.SetContRecoCardSta(true);
        }

        UpdateDeckCardLeaderLayout();
        UpdateDeckCardDetailLayout();
        UpdateFacText();
        UpdateFactionImage();
        // The page goes back to 1 before UpdateCardListContent, since that method renders whatever
        // page _curPageIndex names.
        _curPageIndex = 1;
        UpdateCardListContent(_showingFaction);

        UIManager.Instance.HideLoadingTipAnim("LoadDeckEditePanelByInfo");
        Show(true);
    }
    
    /// <summary>
    /// Starts a new deck from chosen leaders: copies them into the leader cache, makes the first
    /// one the default leader and marks the deck as changed, so Return asks before discarding. The
    /// other-card cache and the deck id are left untouched.
    /// </summary>
    public void Show(List<CardInfo> leaderInfo) {
        if (leaderInfo == null || leaderInfo.Count == 0) {
            DYLogger.LogError("show edite panel fail, get leader card info null or empty");
            return;
        }
        _cacheLeaderCardsList.Clear();
        for (int i = 0; i < leaderInfo.Count; i++) {
            _cacheLeaderCardsList.Add(leaderInfo[i]);
        }

        if (leaderInfo.Count > 0) {
            _mainLeaderCardTag = leaderInfo[0].cardTag;
        }

        _showingFaction = _deckPanel._currentCardFaction;

        cardGroupName.text = "默认牌组";

        UpdateFacText();
        UpdateFactionImage();
        UpdateDeckCardLeaderLayout();
        UpdateDeckCardDetailLayout();
        _curPageIndex = 1;
        UpdateCardListContent(_showingFaction);
        _hasChangedCardSet = true;
        Show(true);
    }

    /// <summary>
    /// Must run before Show or any refresh, since those read the faction and the recommended flag
    /// from the owning DeckPanel.
    /// </summary>
    public void Init(DeckPanel panel) {
        _deckPanel = panel;
        _globalDragTrigger = gameObject.GetComponent<GlobalDragEventTrigger>();
    }

    protected override void InitEvent() {
        BtnChangeLeader.onClick.AddListener(OnBtnChangeLeaderClick);
        BtnSave.onClick.AddListener(OnBtnSaveClick);
        BtnReturn.onClick.AddListener(OnBtnRetunClick);
        BtnPageNext.onClick.AddListener(OnBtnPageNextClick);
        BtnPagePref.onClick.AddListener(OnBtnPagePrefClick);

        // Each category toggle's listener sets _showingFaction on every change but refreshes the
        // picker, from page 1, only when the toggle turns on.
        TogCurFaction.onValueChanged.AddListener((value) => {
            _showingFaction = _deckPanel._currentCardFaction;
            if (value) {
                _curPageIndex = 1;
                UpdateCardListContent(_showingFaction);
            }
        });

        TogCommon.onValueChanged.AddListener((value) => {
            _showingFaction = GameConst.CardFaction.kTongYong;

            if (value) {
                _curPageIndex = 1;
                UpdateCardListContent(_showingFaction);
            }
        });

        // Global drag events on this object drive the page swiping handled at the end of the
        // class.
        _globalDragTrigger = gameObject.GetComponent<GlobalDragEventTrigger>();
        _globalDragTrigger.OnGlobalBeginDrag += OnGlobalDragBegin;
        _globalDragTrigger.OnGlobalDrag += OnGlobalDraging;
        _globalDragTrigger.OnGlobalEndDrag += OnGlobalDragEnd;
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnPlayerInfoChanged);
        
        base.InitEvent();
    }

    /// <summary>
    /// Unregisters only the dispatcher event; the button, toggle and drag listeners are not removed
    /// here.
    /// </summary>
    protected override void RemoveEvent() {
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_notify_player_base_info>(OnPlayerInfoChanged);
        base.RemoveEvent();
    }

    #endregion

    private void UpdateFacText() {
        TextFaction.text = GameMsgManager.Instance.GetFactionMsg(_deckPanel._currentCardFaction);
        TextFactionUncheck.text = GameMsgManager.Instance.GetFactionMsg(_deckPanel._currentCardFaction);
    }

    /// <summary>
    /// Builds a fresh deck object from the caches with raw copy counts and no ownership check; the
    /// id is copied only for a saved deck (above zero), otherwise the object keeps its default id.
    /// </summary>
    public DeckListObjectInfo GetCurDeckListSet() {
        DeckListObjectInfo info = new DeckListObjectInfo();
        if (_showingDeckCardSetId > 0) {
            info.cardSetId = _showingDeckCardSetId;
        }

        info.defaultLeader = _mainLeaderCardTag;

        info.cardGroupName = cardGroupName.text;
        if (_cacheLeaderCardsList.Count > 0) {
            int leaderCount = _cacheLeaderCardsList.Count;
            for (int i = 0; i < leaderCount; i++) {
                info.leader.Add(_cacheLeaderCardsList[i]);
            }
        }

        if (_cacheOtherCardsList.Count > 0) {
            for (int i = 0; i < _cacheOtherCardsList.Count; i++) {
                info.other.Add(_cacheOtherCardsList[i]);
            }
        }

        return info;
    }

    /// <summary>
    /// 推荐牌组，获得 数量有问题的牌组
    /// </summary>
    /// <returns></returns>
    public DeckListObjectInfo GetCurDeckListSetNotHas() {
        // Like GetCurDeckListSet, but keeps only cards CheckHasCard accepts and caps each count at
        // the available number: an entry of 3 copies with 2 available becomes 2. Leaders are
        // filtered by ownership only. Save sends this form.
        DeckListObjectInfo info = new DeckListObjectInfo();
        if (_showingDeckCardSetId > 0) {
            info.cardSetId = _showingDeckCardSetId;
        }

        info.defaultLeader = _mainLeaderCardTag;
        info.cardGroupName = cardGroupName.text;
        if (_cacheLeaderCardsList.Count > 0) {
            int leaderCount = _cacheLeaderCardsList.Count;
            for (int i = 0; i < leaderCount; i++) {
                if (DeckManager.Instance.CheckHasCard(_cacheLeaderCardsList[i].cardTag)) {
                    info.leader.Add(_cacheLeaderCardsList[i]);
                }
            }
        }

        if (_cacheOtherCardsList.Count > 0) {
            for (int i = 0; i < _cacheOtherCardsList.Count; i++) {
                if (DeckManager.Instance.CheckHasCard(_cacheOtherCardsList[i].cardTag)) {
                    int cardNum = 0;
                    if (DeckManager.Instance.GetAvailableCard(_cacheOtherCardsList[i].cardTag).cardNum <=
                        _cacheOtherCardsList[i].cardNum) {
                        cardNum = DeckManager.Instance.GetAvailableCard(_cacheOtherCardsList[i].cardTag).cardNum;
                    }
                    else {
                        cardNum = _cacheOtherCardsList[i].cardNum;
                    }

                    info.other.Add(new CardInfo(_cacheOtherCardsList[i].cardTag, cardNum));
                }
            }
        }

        return info;
    }

    public DeckCardSetStat GetCurDeckListStat() {
        return new DeckCardSetStat(GetCurDeckListSet());
    }

    /// <summary>
    /// 推荐牌组，获得数量有问题的卡组
    /// </summary>
    /// <returns></returns>
    public DeckCardSetStat GetCurDeckListStatInReco() {
        // Stat of the capped deck, used in recommended mode so the counts reflect only copies the
        // player can use.
        return new DeckCardSetStat(GetCurDeckListSetNotHas());
    }

    /// <summary>
    /// A deck passes only with a default leader, at least three leaders, 30 to 35 other cards, at
    /// most 4 gold and at most 6 silver; it reads _curDeckCardSetStat, so the result is only as
    /// fresh as the last UpdateDeckCardDetailLayout.
    /// </summary>
    public bool CheckCurDeckListAvailable() {
        if (_mainLeaderCardTag <= 0) {
            return false;
        }
        if (_cacheLeaderCardsList.Count < 3) {
            return false;
        }
        if (_curDeckCardSetStat.TotalCount < 30 || _curDeckCardSetStat.TotalCount > 35) {
            return false;
        }

        if (_curDeckCardSetStat.GoldCardCount > 4) {
            return false;
        }

        if (_curDeckCardSetStat.SilverCardCount > 6) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Searches the leader or the other cache by tag from the end; a card not found yields a new
    /// entry with count 0 rather than null, so callers can read cardNum directly.
    /// </summary>
    public CardInfo GetCachedCardInfo(int cardTag, GameConst.CardType cardType) {
        if (cardType == GameConst.CardType.kLeader) {
            for (int i = _cacheLeaderCardsList.Count - 1; i >= 0; i--) {
                if (_cacheLeaderCardsList[i].cardTag == cardTag) {
                    return _cacheLeaderCardsList[i];
                }
            }
        }
        else {
            for (int j = _cacheOtherCardsList.Count - 1; j >= 0; j--) {
                if (_cacheOtherCardsList[j].cardTag == cardTag) {
                    return _cacheOtherCardsList[j];
                }
            }
        }

        return new CardInfo(cardTag, 0);
    }

    /// <summary>
    /// Rebuilds the picker for one category. It drops zero-count entries from the list DeckManager
    /// returns, sets the toggles to match the category, and keeps non-leader cards of that faction.
    /// It then sorts them in DeckManager's order and renders the current page. Every deck change
    /// calls it, so the picker shows the new counts.
    /// </summary>
    public void UpdateCardListContent(GameConst.CardFaction faction) {
        List<CardInfo> availableCards = DeckManager.Instance.AvailableCardInfoList;
        // Walks backwards so that removing an entry does not skip the one after it.
        for (int i = availableCards.Count - 1; i >= 0; i--) {
            if (availableCards[i].cardNum <= 0) {
                availableCards.Remove(availableCards[i]);
            }
        }

        TogCurFaction.isOn = faction != GameConst.CardFaction.kTongYong;
        TogCommon.isOn = faction == GameConst.CardFaction.kTongYong;

        List<CardConfigData> curFacData =
            new List<CardConfigData>();
        CardConfigData data;
        for (int i = 0; i < availableCards.Count; i++) {
            CardConfig.Instance.Get(availableCards[i].cardTag, out data);
            if (data.Faction == faction && data.CardType != GameConst.CardType.kLeader) {
                curFacData.Add(data);
            }
        }

        curFacData.Sort(DeckManager.Instance.SortCardFunc);
        _curFactionCardNum = curFacData.Count;
        _cacheCardConfigData = curFacData;
        ShowIndexPageItems(_curPageIndex);
    }

    /// <summary>
    /// Reuses pooled views by position, creating and initialising new ones only when the pool is
    /// short, then hides the surplus; a pool of 8 and a page of 5 updates views 0 to 4 and hides 5
    /// to 7.
    /// </summary>
    private void AddToParent(List<CardConfigData> cardInfoList, GameObject pref, Transform parent) {
        int i = 0;
        int cardInfoCount = cardInfoList.Count;
        DeckEditeCardListItem item = null;
        for (; i < cardInfoCount; i++) {
            if (i < cacheDeckEditeCardListItem.Count) {
                item = cacheDeckEditeCardListItem[i];
            }
            else {
                item = UIManager.Instance.CreateUI<DeckEditeCardListItem>(pref, parent);
                cacheDeckEditeCardListItem.Add(item);
                item.Init(this);
            }

            item.UpdateData(cardInfoList[i]);
            item.Show(true);
        }

        cardInfoCount = cacheDeckEditeCardListItem.Count;
        for (; i < cardInfoCount; i++) {
            cacheDeckEditeCardListItem[i].Show(false);
        }
    }

    /// <summary>
    /// 查询数据库，然后并初始化 本页面需要的数据
    /// </summary>
    /// <param name="cardSetID"></param>
    private void UpdateCardGroupStf(int cardSetID) {
        // Loads a saved deck by id into the caches after clearing them.
        _showingDeckCardSetId = cardSetID;
        if (cardSetID > 0) {
            ClearCachedCardInfo();
            DeckListObjectInfo targetDeckInfo = DeckManager.Instance.GetDeckListObjectInfoByID(cardSetID);
            _mainLeaderCardTag = targetDeckInfo.defaultLeader;
            foreach (var leader in targetDeckInfo.leader) {
                _cacheLeaderCardsList.Add(leader);
            }

            foreach (var other in targetDeckInfo.other) {
                _cacheOtherCardsList.Add(other);
            }
        }
        else {
            _cacheOtherCardsList.Clear();
        }
    }

    /// <summary>
    /// Replaces the caches with the given deck data, taking the id from that data as is.
    /// </summary>
    private void UpdateCardGroupStf(DeckListObjectInfo info) {
        _showingDeckCardSetId = info.cardSetId;
        ClearCachedCardInfo();
        _mainLeaderCardTag = info.defaultLeader;
        foreach (var leader in info.leader) {
            _cacheLeaderCardsList.Add(leader);
        }

        foreach (var other in info.other) {
            _cacheOtherCardsList.Add(other);
        }
    }

    /// <summary>
    /// 更新领主列表
    /// </summary>
    public void UpdateDeckCardLeaderLayout() {
        CreateLeaderCardItem(_cacheLeaderCardsList);
    }

    /// <summary>
    /// Refreshes the counters and the stat snapshot, then sorts the deck and rebuilds its views. In
    /// normal mode each entry's view is found by tag, moved to index i in both the pool and the
    /// sibling order, and updated, so the views follow the sorted list; views past the list length
    /// are hidden. Recommended mode hands off to PickAndCreateOtherCards.
    /// </summary>
    public void UpdateDeckCardDetailLayout() {
        UpdateCardTextShow();
        _curDeckCardSetStat = _deckPanel.isInRecoEditeDetail
            ? GetCurDeckListStatInReco()
            : GetCurDeckListStat();
        _cacheOtherCardsList.Sort(SortFunc);
        if (_deckPanel.isInRecoEditeDetail) {
            PickAndCreateOtherCards(_cacheOtherCardsList);
        }
        else {
            for (int i = 0; i < _cacheOtherCardsList.Count; i++) {
                CardConfigData data;
                int cardTag = _cacheOtherCardsList[i].cardTag;
                CardConfig.Instance.Get(cardTag, out data);

                DeckEditeCardItem item = GetCachedCardItem(_cachedDeckEditeCardInCardSetList, cardTag);
                if (null != item) {
                    _cachedDeckEditeCardInCardSetList.Remove(item);
                }
                else {
                    item = UIManager.Instance.CreateUI<DeckEditeCardItem>(cardGroupCardPref, otherCardContainer);
                    item.Init(this);
                }

                _cachedDeckEditeCardInCardSetList.Insert(i, item);
                item.transform.SetSiblingIndex(i);
                item.UpdateData(data);
                item.Show(true);
            }

            int cardCount = _cachedDeckEditeCardInCardSetList.Count;
            for (int i = _cacheOtherCardsList.Count; i < cardCount; i++) {
                _cachedDeckEditeCardInCardSetList[i].Show(false);
            }
        }

        CheckCanCreateRecBtn();
        ResetMask2D();
    }

    /// <summary>
    /// Matches by tag; the implicit bool test skips null or destroyed views, and null is returned
    /// when nothing matches.
    /// </summary>
    private DeckEditeCardItem GetCachedCardItem(List<DeckEditeCardItem> cardList, int cardTag) {
        if (cardList == null)
            return null;
        return cardList.Find(cardItem => cardItem && cardItem.CardInfo.cardTag == cardTag);
    }

    /// <summary>
    /// Splits the deck by ownership: a fully held entry goes to the owned list, a partly held one
    /// goes to both with the shortfall in the lacking list, and an unheld one goes to the lacking
    /// list. For example, 3 wanted with 2 available give an owned view plus a lacking view for 1.
    /// Each pool is reordered by tag like the normal path. Both loops set sibling indices from 0,
    /// so lacking views end up ahead of owned ones.
    /// </summary>
    private void PickAndCreateOtherCards(List<CardInfo> dataList) {
        List<CardInfo> hasCardList = new List<CardInfo>();
        List<CardInfo> notHasList = new List<CardInfo>();
        if (dataList.Count > 0) {
            CardInfo cardInfo;
            CardInfo availableInfo;
            for (int i = 0; i < dataList.Count; i++) {
                cardInfo = dataList[i];
                availableInfo = DeckManager.Instance.GetAvailableCard(dataList[i].cardTag);
                if (availableInfo.cardNum > 0) {
                    if (availableInfo.cardNum >= cardInfo.cardNum) {
                        hasCardList.Add(cardInfo);
                    }
                    else {
                        hasCardList.Add(cardInfo);
                        notHasList.Add(new CardInfo(cardInfo.cardTag, cardInfo.cardNum - availableInfo.cardNum));
                    }
                }
                else {
                    notHasList.Add(cardInfo);
                }
            }

            CardConfigData data;
            DeckEditeCardItem item;
            int tag;
            for (int i = 0; i < hasCardList.Count; i++) {
                tag = hasCardList[i].cardTag;
                CardConfig.Instance.Get(hasCardList[i].cardTag, out data);
                item = GetCachedCardItem(_cacheHasOtherCard, tag);
                if (item != null) {
                    _cacheHasOtherCard.Remove(item);
                }
                else {
                    item = UIManager.Instance.CreateUI<DeckEditeCardItem>(cardGroupCardPref, otherCardContainer);
                    item.Init(this);
                }

                _cacheHasOtherCard.Insert(i, item);
                item.transform.SetSiblingIndex(i);
                // Owned views carry a shortfall of 0.
                item.SetNotHasInfo(new CardInfo(hasCardList[i].cardTag, 0));
                item.UpdateData(data);
                item.Show(true);
            }

            int hasCount = _cacheHasOtherCard.Count;
            for (int i = hasCardList.Count; i < hasCount; i++) {
                _cacheHasOtherCard[i].Show(false);
            }

            for (int i = 0; i < notHasList.Count; i++) {
                tag = notHasList[i].cardTag;
                CardConfig.Instance.Get(notHasList[i].cardTag, out data);
                item = GetCachedCardItem(_cacheNotHasOtherCard, tag);
                if (item != null) {
                    _cacheNotHasOtherCard.Remove(item);
                }
                else {
                    item = UIManager.Instance.CreateUI<DeckEditeCardItem>(cardGroupCardPref, otherCardContainer);
                    item.Init(this);
                }

                _cacheNotHasOtherCard.Insert(i, item);
                item.transform.SetSiblingIndex(i);
                item.SetNotHasInfo(notHasList[i]);
                item.UpdateData(data);
                item.Show(true);
            }

            int notHasCount = _cacheNotHasOtherCard.Count;
            for (int i = notHasList.Count; i < notHasCount; i++) {
                _cacheNotHasOtherCard[i].Show(false);
            }
            ResetMask2D();
        }
    }

    /// <summary>
    /// Makes the clipping mask recompute, then moves the container forward and back by 0.01 so its
    /// position ends unchanged but its transform counts as changed. It also marks the scroll area
    /// for a layout rebuild, which Unity performs on the next canvas update.
    /// </summary>
    public void ResetMask2D() {
        RectMask2D.PerformClipping();
        otherCardContainer.transform.position += Vector3.forward * 0.01f;
        otherCardContainer.transform.position -= Vector3.forward * 0.01f;
        LayoutRebuilder.MarkLayoutForRebuild(otherCardContainer.parent.transform as RectTransform);
    }

    /// <summary>
    /// Places each leader in the slot GetTransByListCount gives for the leader count. Pooled views
    /// are reparented because the slot set depends on the count, and their local position and
    /// rotation are reset. A leader CheckHasCard rejects carries its entry as shortfall info, while
    /// a held one gets 0. Surplus views are hidden.
    /// </summary>
    private void
        CreateLeaderCardItem(List<CardInfo> dataList) {
        int i = 0;
        int cardInfoCount = dataList.Count;
        Transform[] curParent = GetTransByListCount(cardInfoCount);
        DeckCardLeader heroItem = null;
        for (; i < cardInfoCount; i++) {
            if (i < cacheDeckLeaderCardListItem.Count) {
                heroItem = cacheDeckLeaderCardListItem[i];
            }
            else {
                heroItem = UIManager.Instance.CreateUI<DeckCardLeader>(cardHeroPref, curParent[i]);
                cacheDeckLeaderCardListItem.Add(heroItem);
            }

            heroItem.transform.SetParent(curParent[i]);
            heroItem.transform.localPosition = Vector3.zero;
            heroItem.transform.localRotation = Quaternion.identity;
            CardConfigData cardData;
            CardConfig.Instance.Get(dataList[i].cardTag, out cardData);
            bool hasCard = DeckManager.Instance.CheckHasCard(dataList[i].cardTag);
            if (!hasCard) {
                heroItem.SetNotHasInfo(dataList[i]);
            }
            else {
                heroItem.SetNotHasInfo(new CardInfo(dataList[i].cardTag, 0));
            }

            heroItem.UpdateCardLeaderShow(cardData);
            heroItem.Show(true);
        }

        cardInfoCount = cacheDeckLeaderCardListItem.Count;
        for (; i < cardInfoCount; i++) {
            cacheDeckLeaderCardListItem[i].Show(false);
        }
    }

    /// <summary>
    /// 根据当前卡牌数量 返回对应的父物体列表
    /// </summary>
    /// <param name="count">数量</param>
    /// <returns></returns>
    private Transform[] GetTransByListCount(int count) {
        // Only counts 1 to 3 are mapped; for any other count every returned slot stays null.
        Transform[] tempTrans = new Transform[3];
        //1个的空位置:0,2个的空位置[3,4],3个的空位置[0,1,2]
        switch (count) {
            case 1:
                tempTrans[0] = CacheCardLeaderTrans[0];
                break;
            case 2:
                tempTrans[0] = CacheCardLeaderTrans[3];
                tempTrans[1] = CacheCardLeaderTrans[4];
                break;
            case 3:
                tempTrans[0] = CacheCardLeaderTrans[0];
                tempTrans[1] = CacheCardLeaderTrans[1];
                tempTrans[2] = CacheCardLeaderTrans[2];
                break;
        }
        return tempTrans;
    }

    /// <summary>
    /// Each entry counts at the lower of its deck count and its available count, so 3 in the deck
    /// with 2 available adds 2. The total is shown against 35, gold against 4 and silver against 6,
    /// with no cap shown for bronze. The slider is total/35, red below 30, green from 30 to 34 and
    /// blue at 35 or more.
    /// </summary>
    public void UpdateCardTextShow() {
        int num = 0;
        int temp;
        for (int i = 0; i < _cacheOtherCardsList.Count; i++) {
            if (DeckManager.Instance.GetAvailableCard(_cacheOtherCardsList[i].cardTag).cardNum <=
                _cacheOtherCardsList[i].cardNum) {
                temp = DeckManager.Instance.GetAvailableCard(_cacheOtherCardsList[i].cardTag).cardNum;
            }
            else {
                temp = _cacheOtherCardsList[i].cardNum;
            }
            num += temp;
        }
        cardNums.text = num.ToString() + "/" + 35;
        TextCardCheng.text = GetCardNumByPowerOnHas(GameConst.CardPowerRank.kGold, _cacheOtherCardsList) + "/" +
                             4;
        TextCardLan.text = GetCardNumByPowerOnHas(GameConst.CardPowerRank.kSilver, _cacheOtherCardsList) + "/" +
                           6;
        TextCardLv.text = GetCardNumByPowerOnHas(GameConst.CardPowerRank.kBronze, _cacheOtherCardsList).ToString();
        SliderFill.value = (1.0f * num) / 35f;
        if (num < 30) {
            SliderFill.fillRect = FillRed;
            FillGreen.gameObject.SetActive(false);
            FillRed.gameObject.SetActive(true);
            FillBlue.gameObject.SetActive(false);
        }
        else if (num >= 35) {
            SliderFill.fillRect = FillBlue;
            FillGreen.gameObject.SetActive(false);
            FillRed.gameObject.SetActive(false);
            FillBlue.gameObject.SetActive(true);
        }
        else {
            SliderFill.fillRect = FillGreen;
            FillGreen.gameObject.SetActive(true);
            FillRed.gameObject.SetActive(false);
            FillBlue.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Per-rank sum that uses the same lower-of-deck-and-available rule as the total counter.
    /// </summary>
    private int GetCardNumByPowerOnHas(GameConst.CardPowerRank rank, List<CardInfo> infos) {
        int num = 0;
        CardConfigData card;
        for (int j = 0; j < infos.Count; j++) {
            CardConfig.Instance.Get(infos[j].cardTag, out card);
            int temp = 0;
            if (card.PowerRank == rank) {
                if (DeckManager.Instance.GetAvailableCard(infos[j].cardTag).cardNum <= infos[j].cardNum) {
                    temp = DeckManager.Instance.GetAvailableCard(infos[j].cardTag).cardNum;
                }
                else {
                    temp = infos[j].cardNum;
                }
                num += temp;
            }
        }
        return num;
    }

    /// <summary>
    /// Raw sum of deck copies, not capped by availability.
    /// </summary>
    public int GetTotalOtherCardNum() {
        int num = 0;
        for (int i = 0; i < _cacheOtherCardsList.Count; i++) {
            num += _cacheOtherCardsList[i].cardNum;
        }
        return num;
    }

    /// <summary>
    /// 根据卡牌颜色，计算该卡组中包含的卡片数量
    /// </summary>
    /// <param name="rank">卡牌颜色（等阶）</param>
    /// <returns>当前卡组中包含的指定卡牌数量</returns>
    public int GetCardNumFromCurSet(GameConst.CardPowerRank rank) {
        // Sums raw copy counts of one rank, unlike the capped GetCardNumByPowerOnHas.
        int num = 0;
        CardConfigData card;
        for (int j = 0; j < _cacheOtherCardsList.Count; j++) {
            CardConfig.Instance.Get(_cacheOtherCardsList[j].cardTag, out card);
            if (card.PowerRank == rank) {
                num += _cacheOtherCardsList[j].cardNum;
            }
        }
        return num;
    }

    private void UpdateFactionImage() {
        cardGroupFactImagel.sprite = GenericResourceManager.Instance.GetSprite(UpdateFactionImageName(_deckPanel._currentCardFaction));
    }

    /// <summary>
    /// Maps the three factions to icon names; any other faction gives null.
    /// </summary>
    private string UpdateFactionImageName(GameConst.CardFaction faction) {
        switch (faction) {
            case GameConst.CardFaction.kWei:
                return "Icon_force_wei";
            case GameConst.CardFaction.kShu:
                return "Icon_force_shu";
            case GameConst.CardFaction.kWu:
                return "Icon_force_wu";
        }

        return null;
    }

    private void ShowIndexPageItems(int index)
    {
        // First card of the page: with 6 per page, page 3 starts at index 12, and the last page
        // takes what remains, so 13 cards leave one card on page 3. With no cards the page count
        // is 0 and the method returns before changing the views or the page text.
        int tempIndex = singleItemCount* (index-1);
       
        _curTotalPageNum = _curFactionCardNum % singleItemCount == 0 ? _curFactionCardNum / singleItemCount : _curFactionCardNum / singleItemCount + 1;

        if (index < 0 || index > _curTotalPageNum) {
            return;
        }
        _curPageIndex = index;
        int count = _cacheCardConfigData.Count;
        if (_curTotalPageNum == 1) {
            AddToParent(_cacheCardConfigData, cardSltCardPref, cardContainer);
        } else if (_curTotalPageNum > 1) {
            List<CardConfigData> temp;
            if (index == _curTotalPageNum) {
                temp = new List<CardConfigData>();
                for (int i = tempIndex; i < _curFactionCardNum; i++) {
                    temp.Add(_cacheCardConfigData[i]);
                }
                AddToParent(temp, cardSltCardPref, cardContainer);
            } else {
                temp = new List<CardConfigData>();
                for (int i = tempIndex; i < tempIndex + singleItemCount; i++) {
                    temp.Add(_cacheCardConfigData[i]);
                }
                AddToParent(temp, cardSltCardPref, cardContainer);
            }
        }
        TextPageNum.text = GameMsgManager.GetMsg("deck", "text_page_num", new object[] {_curPageIndex.ToString(), _curTotalPageNum.ToString()});
        // The two categories page as one sequence, all common pages and then all current-faction
        // pages, so Prev is hidden only on the first common page and Next only on the last faction
        // page.
        if (TogCommon.isOn && _curPageIndex == 1) {
            BtnPagePref.gameObject.SetActive(false);
        } else {
            BtnPagePref.gameObject.SetActive(true);
        }

        if (TogCurFaction.isOn && _curPageIndex == _curTotalPageNum) {
            BtnPageNext.gameObject.SetActive(false);
        } else {
            BtnPageNext.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 选中从英雄处 增加卡牌
    /// </summary>
    /// <param name="cardTag"></param>
    public void AddLeaderCardFromCurSet(int cardTag) {
        // Removes an existing entry for the tag, drops the oldest leader when three remain, then
        // appends, so [A,B,C] plus D gives [B,C,D] and [A,B,C] plus B gives [A,C,B]. The default
        // leader is not changed here.
        CardInfo info;
        info = new CardInfo();
        info.cardTag = cardTag;
        info.cardNum = 1;
        for (int i = 0; i < _cacheLeaderCardsList.Count; i++) {
            if (_cacheLeaderCardsList[i].cardTag == cardTag) {
                _cacheLeaderCardsList.RemoveAt(i);
                break;
            }
        }
        if (_cacheLeaderCardsList.Count >= 3) {
            _cacheLeaderCardsList.RemoveAt(0);
        }
        _cacheLeaderCardsList.Add(info);
        UpdateDeckCardLeaderLayout();
        UpdateCardListContent(_showingFaction);
        _hasChangedCardSet = true;
    }

    /// <summary>
    /// 卡组添加卡牌, 当把卡牌添加到卡组时触发调用
    /// </summary>
    /// <param name="cardTag"></param>
    public bool AddOtherCardFormCurSet(int cardTag) {
        // Adds one copy, or returns false when a rule fails. Leaders are refused, and the rank
        // caps and the 35 total come from the stat snapshot, with a tip for silver, gold or the
        // total. A card with no available copy is refused, and an existing entry must stay under
        // its duplicate limit and its available count. A new tag is appended with count 1, and on
        // success the deck views and the picker are refreshed.
        CardConfigData data;
        CardConfig.Instance.Get(cardTag, out data);
        if (data.CardType == GameConst.CardType.kLeader) {
            return false;
        }
        if (_curDeckCardSetStat.GetCardCount(data.PowerRank) >= GameConst.GetCardLimit(data.PowerRank)) {
            switch (data.PowerRank) {
                case GameConst.CardPowerRank.kSilver:
                    UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("deck", "deck_edit_blue_max"));
                    break;
                case GameConst.CardPowerRank.kGold:
                    UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("deck", "deck_edit_orange_max"));
                    break;
            }

            return false;
        }
        if (_curDeckCardSetStat.TotalCount >= 35) {
            UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("deck", "deck_edit_max"));
            return false;
        }
        CardInfo availableCard; ;
        availableCard = DeckManager.Instance.GetAvailableCard(cardTag);
        if (availableCard.cardNum == 0) {
            return false;
        }

        int index = _cacheOtherCardsList.Count - 1;
        while (index >= 0) {
            if (_cacheOtherCardsList[index].cardTag == cardTag) {
                if (_cacheOtherCardsList[index].cardNum >= GameConst.GetCardDuplicateLimit(data.PowerRank)) {
                    return false;
                }

                CardInfo info = _cacheOtherCardsList[index];
                // The availability cap applies only when the available count is zero or more.
                if (info.cardNum + 1 > availableCard.cardNum && availableCard.cardNum >= 0) {
                    return false;
                }
                info.cardNum += 1;
                _cacheOtherCardsList[index] = info;

                break;
            }
            index--;
        }

        // An index below zero means the backward search found no entry for the tag.
        if (index < 0) {
            _cacheOtherCardsList.Add(new CardInfo(cardTag, 1));
        }
        UpdateDeckCardDetailLayout();
        UpdateCardListContent(_showingFaction);
        _hasChangedCardSet = true;
        return true;
    }

    /// <summary>
    /// Removes one copy from the tag's entry and deletes the entry when it reaches zero; views
    /// refresh only when the tag was found, but the deck is marked changed either way.
    /// </summary>
    public void RemoveOtherCardFormCurSet(int cardTag) {
        int index = _cacheOtherCardsList.Count - 1;
        while (index >= 0) {
            if (_cacheOtherCardsList[index].cardTag == cardTag) {
                CardInfo info = _cacheOtherCardsList[index].Clone();
                info.cardNum -= 1;

                _cacheOtherCardsList[index] = info;
                if (info.cardNum <= 0) {
                    _cacheOtherCardsList.RemoveAt(index);
                }

                break;
            }
            index--;
        }

        if (index >= 0) {
            UpdateDeckCardDetailLayout();
            UpdateCardListContent(_showingFaction);
        }

        _hasChangedCardSet = true;
    }

    /// <summary>
    /// Spawns the left or right edge effect under its anchor, set to activate and deactivate
    /// itself.
    /// </summary>
    public void PlayerEffect(bool isLeft) {
        if (isLeft) {
            GameObject obj = Util.Instantiate(EffectLeft, EffectLeftTrans);
            ShopEffectItem sEffectItem = obj.GetComponent<ShopEffectItem>();
            sEffectItem.AutoActive = true;
            sEffectItem.AutoUnActive = true;
            sEffectItem.Init();
            sEffectItem.ShowEffect();
        }
        else {
            GameObject obj = Util.Instantiate(EffectRight, EffectRightTrans);
            ShopEffectItem sEffectItem = obj.GetComponent<ShopEffectItem>();
            sEffectItem.AutoActive = true;
            sEffectItem.AutoUnActive = true;
            sEffectItem.Init();
            sEffectItem.ShowEffect();
        }
    }

    /// <summary>
    /// Same lookup as GetCachedCardInfo over any list; a null list or an absent tag yields a
    /// count-0 entry.
    /// </summary>
    private CardInfo GetCacheCardInfo(int cardTag, List<CardInfo> cardInfoList) {
        if (cardInfoList != null) {
            for (int i = cardInfoList.Count - 1; i >= 0; i--) {
                if (cardInfoList[i].cardTag == cardTag) {
                    return cardInfoList[i];
                }
            }
        }

        return new CardInfo(cardTag, 0);
    }

    /// <summary>
    /// Resets the default leader to none and empties both caches; the views are not touched.
    /// </summary>
    private void ClearCachedCardInfo() {
        _mainLeaderCardTag = -1;
        _cacheLeaderCardsList.Clear();
        _cacheOtherCardsList.Clear();
    }

    private void ScrollToCard(int cardTag) {
        ScrollToUp();
    }

    /// <summary>
    /// After 0.1 s moves the deck list to normalized (0,0), its bottom-left end; ScrollToUp uses
    /// (1,1), the top-right end.
    /// </summary>
    private void ScrollToBottom() {
        Loom.QueueOnMainThreadWithDely(() => {
            ScrollRectDeckCardDetail.normalizedPosition = Vector2.zero;
        }, 0.1f);
    }

    private void ScrollToUp() {
        Loom.QueueOnMainThreadWithDely(() => {
            ScrollRectDeckCardDetail.normalizedPosition = Vector2.one;
        }, 0.1f);
    }

    /// <summary>
    /// Turns global drag handling on or off by enabling the trigger component.
    /// </summary>
    public void SetGlobalTriggerEventSta(bool isEnable) {
        _globalDragTrigger.enabled = isEnable;
    }

    /// <summary>
    /// Returns the first deck view with the tag from the pool of the current mode, searching only
    /// owned-card views in recommended mode; null when nothing matches.
    /// </summary>
    public DeckEditeCardItem GetAddOtherCard(int cardTag) {
        DeckEditeCardItem selectedCard = null;
        if (_deckPanel.isInRecoEditeDetail) {
            for (int i = 0; i < _cacheHasOtherCard.Count; i++) {
                if (_cacheHasOtherCard[i].CardInfo.cardTag == cardTag) {
                    selectedCard = _cacheHasOtherCard[i];
                    break;
                }
            }
        }
        else {
            for (int i = 0; i < _cachedDeckEditeCardInCardSetList.Count; i++) {
                if (_cachedDeckEditeCardInCardSetList[i].CardInfo.cardTag == cardTag) {
                    selectedCard = _cachedDeckEditeCardInCardSetList[i];
                    break;
                }
            }
        }
        return selectedCard;
    }

    /// <summary>
    /// 从左页面点击卡片到右页面，位置特效选择
    /// </summary>
    /// <param name="cardTag">目标卡片的标识</param>
    public AddCardPos ChargeAddOtherCardPos(int cardTag) {
        // Finds the added card's view and stores it for the effect callbacks. Its world x is
        // compared with the deck area corners: left of the left edge gives Left, right of the
        // right edge gives Right, anything else Normal. Without a view it logs and returns None.
        AddCardPos cardPos = AddCardPos.None;
        _cacheAddOtherCardItem = GetAddOtherCard(cardTag);
        if (CacheAddOtherCardItem == null) {
            DYLogger.Log("找到的新添加牌为空！！！cardTag为：" + cardTag);
            return cardPos;
        }
        Vector3 newCardPos = CacheAddOtherCardItem.transform.position;
        if (newCardPos.x < _cacheAdjustPoint[0].x) {
            cardPos = AddCardPos.Left;
        } else if (newCardPos.x > _cacheAdjustPoint[1].x) {
            cardPos = AddCardPos.Right;
        } else {
            cardPos = AddCardPos.Normal;
        }
        return cardPos;
    }
    /// <summary>
    /// 显示卡牌移动特效
    /// </summary>
    /// <param name="fromPos">起始位置</param>
    /// <param name="toPos"></param>
    /// <param name="onCompleted"></param>
    public void ShowCardDeckMoveEffect(Vector3 fromPos, Transform toPos, Action onCompleted) {
        // Spawns the move effect at fromPos, and after 0.1 s tweens it from where it is to the
        // target, then runs onCompleted and destroys the effect object; the target's position is
        // read when the tween starts.
        var effect = Util.CreateEffect(EffectMove, transform);
        effect.AutoUnActive = true;
        effect.KeepAttachObj = false;
        var tempGO = effect.gameObject;
        tempGO.transform.position = fromPos;
        effect.Init();
        effect.ShowEffect();
        
        Loom.QueueOnMainThreadWithDely(() => {
            var moveTween = tempGO.GetComponent<DOTweenPosition>();
            moveTween.ResetTween();
            moveTween.From = tempGO.transform.position;
            moveTween.To = toPos.position;
            moveTween.Play();
            moveTween.OnDOTweenComplete.AddListener(() => {
                onCompleted();
                Destroy(tempGO);
            });
        }, 0.1f);
    }

    /// <summary>
    /// 根据屏幕，获取卡牌移动时的界限矫正
    /// </summary>
    public Vector3[] GetTheScreenAdjustPoint() {
        // GetWorldCorners fills the array clockwise from bottom-left, so [0] is bottom-left and
        // [2] is top-right; ChargeAddOtherCardPos uses only their x.
        Vector3[] points = new Vector3[2];
        RectTransform rectTrans = otherCardContainer.parent.transform as RectTransform;
        Vector3[] corners = new Vector3[4];
        rectTrans.GetWorldCorners(corners);
        points[0] = corners[0];
        points[1] = corners[2];
        return points;
    }

    /// <summary>
    /// 推荐牌组内部 卡牌升序排序
    /// </summary>
    /// <param name="info1"></param>
    /// <param name="info2"></param>
    /// <returns></returns>
    private int SortFunc(CardInfo info1, CardInfo info2) {
        // Orders by card type descending, then base power ascending, then tag descending; with
        // equal type, powers 3 and 5 put 3 first, and with equal power, tags 10 and 20 put 20
        // first.
        CardConfigData data1;
        CardConfigData data2;
        CardConfig.Instance.Get(info1.cardTag, out data1);
        CardConfig.Instance.Get(info2.cardTag, out data2);
        if (data1.CardType != data2.CardType) {
            return data2.CardType.CompareTo(data1.CardType);
        }
        if (data1.CardBasePower != data2.CardBasePower) {
            return data1.CardBasePower.CompareTo(data2.CardBasePower);
        }
        return info2.cardTag.CompareTo(info1.cardTag);
    }

    public void ShowRecommendCardAddPanel(bool show) {
        if (_deckRecommendAddPanel != null) {
            _deckRecommendAddPanel.Show(show);
        }
    }

    public void ShowRecommendCardChangePanel(CardInfo info, bool show) {
        if (_deckRecommendChangePanel != null) {
            _deckRecommendChangePanel.ShowChangePanel(info, show);
        }
    }

    /// <summary>
    /// Creates the recommend button as the last child of the deck container, after every card view.
    /// </summary>
    public DeckRecommendButton CreateDeckRecommendBtnGO() {
        DeckRecommendButton btnPrefbs =
            UIManager.Instance.CreateUI<DeckRecommendButton>(DeckAddRecoCardBtnGO, otherCardContainer);
        btnPrefbs.transform.SetAsLastSibling();
        btnPrefbs.Init(this);
        return btnPrefbs;
    }

    /// <summary>
    /// 判断是否需要创建推荐牌组 的预制体
    /// </summary>
    private void CheckCanCreateRecBtn() {
        // Destroys any previous button first, then in normal mode creates a new one while the raw
        // deck total is below 30; recommended mode never shows it.
        if (_cacheDeckRecommendBtn != null) {
            _cacheDeckRecommendBtn.DestroyUI();
            _cacheDeckRecommendBtn = null;
        }
        if (_deckPanel.isInRecoEditeDetail) {
            return;
        }
        int otherCardNum = 0;
        for (int i = 0; i < _cacheOtherCardsList.Count; i++) {
            otherCardNum += _cacheOtherCardsList[i].cardNum;
        }
        if (otherCardNum < 30) {
            _cacheDeckRecommendBtn = CreateDeckRecommendBtnGO();
        } else {
            _cacheDeckRecommendBtn = null;
        }
    }

    /// <summary>
    /// 判断推荐卡组中的卡牌是否已被添加
    /// </summary>
    public bool CheckCardInRecoCardGroup(int tag) {
        // True when the tag is in the remembered recommended deck, is held, and is either at its
        // duplicate limit or at or above the available count, so no further copy can come from the
        // collection; false with no recommended deck.
        bool isAdded = false;
        if (_deckCurRecommendInfo != null) {
            for (int i = 0; i < _deckCurRecommendInfo.other.Count; i++) {
                CardConfigData cardData;
                CardConfig.Instance.Get(_deckCurRecommendInfo.other[i].cardTag, out cardData);
                int cardTag = _deckCurRecommendInfo.other[i].cardTag;
                if (cardTag == tag && DeckManager.Instance.CheckHasCard(tag)) {
                    if (_deckCurRecommendInfo.other[i].cardNum >= GameConst.GetCardDuplicateLimit(cardData.PowerRank)) {
                        isAdded = true;
                    } else if (DeckManager.Instance.GetAvailableCard(cardTag).cardNum <=
                               _deckCurRecommendInfo.other[i].cardNum) {
                        isAdded = true;
                    }
                }
            }
        }
        return isAdded;
    }

    /// <summary>
    /// 判断当前卡组中的卡牌是否已被添加
    /// </summary>
    public bool CheckCardInCurGroup(int tag) {
        // Same test as CheckCardInRecoCardGroup, run against the deck being edited.
        bool isAdded = false;
        for (int i = 0; i < _cacheOtherCardsList.Count; i++) {
            CardConfigData cardData;
            CardConfig.Instance.Get(_cacheOtherCardsList[i].cardTag, out cardData);
            int cardTag = _cacheOtherCardsList[i].cardTag;
            if (cardTag == tag && DeckManager.Instance.CheckHasCard(tag)) {
                if (_cacheOtherCardsList[i].cardNum >= GameConst.GetCardDuplicateLimit(cardData.PowerRank)) {
                    isAdded = true;
                } else if (
                    DeckManager.Instance.GetAvailableCard(cardTag).cardNum <= _cacheOtherCardsList[i].cardNum) {
                    isAdded = true;
                }
            }
        }

        return isAdded;
    }

    /// <summary>
    /// Drops the leader entry with the given tag and redraws the leader slots; nothing is added
    /// here.
    /// </summary>
    public void ChangeCacheLeaderCard(CardInfo info) {
        if (_cacheLeaderCardsList.Count > 0) {
            for (int i = 0; i < _cacheLeaderCardsList.Count; i++) {
                if (_cacheLeaderCardsList[i].cardTag == info.cardTag) {
                    _cacheLeaderCardsList.RemoveAt(i);
                }
            }
        }
        UpdateDeckCardLeaderLayout();
    }

    /// <summary>
    /// Swaps one copy of info's card for addCardInfo's card. With more than one copy the entry is
    /// re-added at the end with one fewer, otherwise it is removed. The views are refreshed before
    /// the new card goes through the usual add rules. After 0.1 s an effect is chosen from where
    /// the added view sits, and plays only if the add succeeded.
    /// </summary>
    public void ChangeCacheOtherCard(CardInfo info, CardInfo addCardInfo, Transform targetTrans) {
        if (_cacheOtherCardsList.Count > 0) {
            for (int i = 0; i < _cacheOtherCardsList.Count; i++) {
                if (_cacheOtherCardsList[i].cardTag == info.cardTag) {
                    if (_cacheOtherCardsList[i].cardNum > 1) {
                        int cardTag = _cacheOtherCardsList[i].cardTag;
                        int newCardNum = _cacheOtherCardsList[i].cardNum - 1;
                        _cacheOtherCardsList.RemoveAt(i);
                        _cacheOtherCardsList.Add(new CardInfo(cardTag, newCardNum));
                        break;
                    }
                    _cacheOtherCardsList.RemoveAt(i);
                }
            }
            UpdateDeckCardDetailLayout();
        }
        var canAddCard = AddOtherCardFormCurSet(addCardInfo.cardTag);
        // Reading the view position after the delay lets the layout rebuild marked during the
        // refresh place the new view first.
        Loom.QueueOnMainThreadWithDely(() => {
            switch (ChargeAddOtherCardPos(addCardInfo.cardTag)) {
                case AddCardPos.Left:
                    if (canAddCard) {
                        PlayerEffect(true);
                    }
                    break;
                case AddCardPos.Right:
                    if (canAddCard) {
                        PlayerEffect(false);
                    }
                    break;
                case AddCardPos.Normal:
                    if (canAddCard) {
                        ShowCardDeckMoveEffect(targetTrans.position, CacheAddOtherCardItem.transform,
                            () => {
                                CacheAddOtherCardItem.CreateEffectAdd();
                            });
                    }
                    break;
            }
        }, 0.1f);
    }
    
    /// <summary>
    /// Adds one copy under the usual add rules and plays the matching effect after 0.1 s. It
    /// reopens the recommend add panel while the recommend prompt is on and the raw total stays
    /// below 30, and returns whether the copy was added.
    /// </summary>
    public bool AddRecoCard(CardInfo info, Transform targetPos) {
        var canAddCard = AddOtherCardFormCurSet(info.cardTag);
        Loom.QueueOnMainThreadWithDely(() => {
            switch (ChargeAddOtherCardPos(info.cardTag)) {
                case AddCardPos.Left:
                    if (canAddCard) {
                        PlayerEffect(true);
                    }
                    break;
                case AddCardPos.Right:
                    if (canAddCard) {
                        PlayerEffect(false);
                    }
                    break;
                case AddCardPos.Normal:
                    if (canAddCard) {
                        ShowCardDeckMoveEffect(targetPos.position, CacheAddOtherCardItem.transform,
                            () => {
                                CacheAddOtherCardItem.CreateEffectAdd();
                            });
                    }
                    break;
            }
        }, 0.1f);

        if (DeckManager.Instance.ContRecoCard && GetTotalOtherCardNum () < 30) {
            ShowRecommendCardAddPanel(true);
        }

        return canAddCard;
    }

    /// <summary>
    /// Clears the deck container's children with Util.ClearChild and forgets the normal-mode pool;
    /// ResetInReco does the same for the two recommended pools.
    /// </summary>
    public void ResetInNormal() {
        Util.ClearChild(otherCardContainer);
        _cachedDeckEditeCardInCardSetList.Clear();
    }

    public void ResetInReco() {
        Util.ClearChild(otherCardContainer);
        _cacheHasOtherCard.Clear();
        _cacheNotHasOtherCard.Clear();
    }

    public void SetPopGOSta(bool isShow) {
        if (PopBGGO != null) {
            PopBGGO.SetActive(isShow);
        }
    }

    /// <summary>
    /// 获取添加的某个卡牌数量
    /// </summary>
    /// <param name="tag"></param>
    /// <returns></returns>
    public int GetHasAddCardNumByTag(int tag) {
        // Returns the raw copy count of the tag in the deck, or 0 when the tag is absent.
        DeckListObjectInfo info = GetCurDeckListSet();
        int num = 0;
        for (int i = 0; i < info.other.Count; i++) {
            if (info.other[i].cardTag == tag) {
                num = info.other[i].cardNum;
                break;
            }
        }
        return num;
    }

    #region 事件处理

    /// <summary>
    /// 点击卡打开卡牌选择面板
    /// </summary>
    private void OnBtnChangeLeaderClick() {
        _deckPanel.ShowLeaderSltPanel();
    }


    /// <summary>
    /// 当点击保存时触发
    /// </summary>
    private void OnBtnSaveClick() {
        // Saves the availability-capped deck, updating when an id is above zero and adding
        // otherwise. The editor resets and returns to the deck list at once without waiting for
        // the reply; OnUpdateDeckResponse shows the result tips.
        DeckListObjectInfo info = GetCurDeckListSetNotHas();

        if (CurShowDeckCardSetIndex > 0) {
            DeckManager.Instance.UpdateDeckObj(CurShowDeckCardSetIndex, info, OnUpdateDeckResponse);
        } else {
            DeckManager.Instance.AddDeckObj(info, OnUpdateDeckResponse);
        }

        // Cleared so the next open starts as a new deck unless an id is loaded.
        CurShowDeckCardSetIndex = -1;
        _hasChangedCardSet = false;
        _deckPanel._currentCardFaction = GameConst.CardFaction.kUnknow;
        ClearCachedCardInfo();
        _deckPanel.isInEditeDetail = false;
        _deckPanel.isInRecoEditeDetail = false;
        Show(false);
        _deckPanel.ShowDeckListPanel(true);
    }

    /// <summary>
    /// Tries the reply as an update reply, then as an add reply. A successful update shows the
    /// saved tip and reopens the deck list. A failed reply of either kind shows the rename tip for
    /// error code -5 and returns, and a successful add reopens the list without a tip.
    /// </summary>
    private void OnUpdateDeckResponse(Sproto.SprotoTypeBase rpcRsp) {
        var response1 = rpcRsp as SprotoType.c2s.system_update_personal_card_set.response;
        if (response1 != null && response1.result) {
            UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("deck", "deck_save_seccess_desc"));
        }

        if (response1 != null && response1.result == false) {
            int error = (int) response1.error_code;
            switch (error) {
                case -5:
                    UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("deck", "deck_rename_sensitive_tip1"));
                    break;
                default:
                    break;
            }

            return;
        }

        var response2 = rpcRsp as SprotoType.c2s.system_add_personal_card_set.response;
        if (response2 != null && (response2.result) == false) {
            int error = (int) response2.error_code;
            switch (error) {
                case -5:
                    UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("deck", "deck_rename_sensitive_tip1"));
                    break;
                default:
                    break;
            }

            return;
        }

        _deckPanel.ShowDeckListPanel(true);
    }

    /// <summary>
    /// 当点击返回时触发
    /// </summary>
    private void OnBtnRetunClick() {
        //该处判断是否编辑过，如果有编辑过推荐询问 是否保存当前套牌.
        if (_hasChangedCardSet) {
            // Swipe paging is off while the confirm dialog is open and comes back on for Yes or
            // No; Yes discards the edits with the same reset as the unchanged path.
            _deckPanel.DeckEditePanel.SetGlobalTriggerEventSta(false);
            UIManager.Instance.ShowDialogConfirmable(
                GameMsgManager.GetMsg("deck", "deck_edit_giveup_comfirm"),
                (result, args) => {
                    if (result == DialogBase.DialogResult.Yes) {
                        _deckPanel.ShowDeckListPanel(true);
                        _deckPanel.isInEditeDetail = false;
                        _deckPanel.isInRecoEditeDetail = false;
                        Show(false);
                        ClearCachedCardInfo();
                        CurShowDeckCardSetIndex = -1;
                        _hasChangedCardSet = false;
                        _deckPanel.DeckEditePanel.SetGlobalTriggerEventSta(true);
                    } else if (result == DialogBase.DialogResult.No) {
                        _deckPanel.DeckEditePanel.SetGlobalTriggerEventSta(true);
                    }
                });
        } else {
            _deckPanel.ShowDeckListPanel(true);
            _deckPanel.isInEditeDetail = false;
            _deckPanel.isInRecoEditeDetail = false;
            Show(false);
            ClearCachedCardInfo();
            CurShowDeckCardSetIndex = -1;
            _hasChangedCardSet = false;
        }
    }

    /// <summary>
    /// 下一页按钮事件
    /// </summary>
    private void OnBtnPageNextClick() {
        // Recomputes the page count and advances. Past the last page it turns on the next toggle
        // in the cyclic order, whose listener reloads that category, and shows page 1, so the last
        // common page wraps to page 1 of the current faction.
        BtnPagePref.gameObject.SetActive(true);
        BtnPageNext.gameObject.SetActive(true);
        _curTotalPageNum = _curFactionCardNum % singleItemCount == 0
            ? _curFactionCardNum / singleItemCount
            : _curFactionCardNum / singleItemCount + 1;
        _curPageIndex += 1;
        if (_curPageIndex > _curTotalPageNum) {
            CheckPageToggleStat(true).isOn = true;
            _curPageIndex = 1;
        }
        ShowIndexPageItems(_curPageIndex); 
        if (TogCurFaction.isOn && _curPageIndex == _curTotalPageNum) {
            BtnPageNext.gameObject.SetActive(false); 
        }
    }

    /// <summary>
    /// Steps back; before page 1 it turns on the previous toggle, whose listener reloads that
    /// category and recomputes the page count, then shows its last page, so faction page 1 goes to
    /// the last common page.
    /// </summary>
    private void OnBtnPagePrefClick() {
        BtnPagePref.gameObject.SetActive(true);
        BtnPageNext.gameObject.SetActive(true);
        _curTotalPageNum = _curFactionCardNum % singleItemCount == 0
            ? _curFactionCardNum / singleItemCount
            : _curFactionCardNum / singleItemCount + 1;
        _curPageIndex -= 1;
        if (_curPageIndex <= 0) {
            CheckPageToggleStat(false).isOn = true;
            _curPageIndex = _curTotalPageNum;
        }
        ShowIndexPageItems(_curPageIndex);
        if (TogCommon.isOn && _curPageIndex == 1) {
            BtnPagePref.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 当天低级牌页数，两页时需要判断，到最后一页的时候，从最开始的Toggle第一个，跳转时，滑动到最后一个,当前面的相反
    /// </summary>
    /// <param name="isBack"></param>
    /// <returns></returns>
    private Toggle CheckPageToggleStat(bool isBack) {
        // Returns the toggle after (isBack true) or before the one that is on, wrapping at both
        // ends, or null when none is on; with two toggles either direction gives the other one.
        if (_curTogglePageList.Count > 0) {
            for (int i = 0; i < _curTogglePageList.Count; i++) {
                if (_curTogglePageList[i].isOn) {
                    if (isBack) {
                        if (i == _curTogglePageList.Count - 1) {
                            return _curTogglePageList[0];
                        }
                        return _curTogglePageList[i + 1];
                    }
                    if (i == 0) {
                        return _curTogglePageList[_curTogglePageList.Count - 1];
                    }
                    return _curTogglePageList[i - 1];
                }
            }
        }
        return null;
    }
    
    #endregion

    /// <summary>
    /// 玩家雷子数据监听
    /// </summary>
    private object OnPlayerInfoChanged(string eventName, params object[] args) {
        return null;
    }

    #region 鼠标滑动卡牌列表事件

    /// <summary>
    /// Starts a drag with both pointer positions at the current pointer.
    /// </summary>
    private void OnGlobalDragBegin(PointerEventData eventData) {
        isInDrag = true;
        lastPos = Util.GetPointerPos();
        currentPos = Util.GetPointerPos();
    }

    /// <summary>
    /// lastPos moves only when the direction changes, so a flip needs the pointer to pass the last
    /// turning point. Dragging left from 100 to 90 sets Left with lastPos 90. Going on to 60 and
    /// back to 80 stays Left, since 80 is still left of 90, and reaching 95 sets Right.
    /// </summary>
    private void OnGlobalDraging(PointerEventData eventData) {
        if (_isChildLongPress) {
            isInDrag = false;
        }
        _isDragging = true;
        currentPos = Util.GetPointerPos();
        if (currentPos.x < lastPos.x) {
            if (curSliderVector == SliderVector.Left) {
                return;
            } else {
                curSliderVector = SliderVector.Left;
            }
        }

        if (currentPos.x > lastPos.x) {
            if (curSliderVector == SliderVector.Right) {
                return;
            } else {
                curSliderVector = SliderVector.Right;
            }
        }
        lastPos = currentPos;
    }

    /// <summary>
    /// A left swipe opens the next page and a right swipe the previous one, except at the two ends
    /// of the combined sequence; a drag cancelled by a long press only clears the dragging flag and
    /// keeps its direction.
    /// </summary>
    private void OnGlobalDragEnd(PointerEventData eventData) {
        _isDragging = false;
        if (!isInDrag) {
            return;
        }
        bool isCommonFirstPage = TogCommon.isOn && _curPageIndex == 1;
        bool isCurFacLastPage = TogCurFaction.isOn && _curPageIndex == _curTotalPageNum;
        if (curSliderVector == SliderVector.Left && !isCurFacLastPage) {
            OnBtnPageNextClick();
        } else if (curSliderVector == SliderVector.Right && !isCommonFirstPage) {
            OnBtnPagePrefClick();
        }
        curSliderVector = SliderVector.None;
    }
    #endregion
}
