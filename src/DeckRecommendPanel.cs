/*
 * Lists recommended decks for the faction chosen in the owning DeckPanel and previews the selected
 * deck before the player adopts it. Show(true) clears the selection and rebuilds the list from the
 * recommendation config, then appends one extra empty entry at the end. Clicking an entry calls
 * SelectItem, which highlights it and fills the preview with leader cards, the other cards split
 * into owned and missing groups, and card counts per power rank. Widgets are kept in cached lists
 * and reused by index, and leftovers are hidden. Init must run before Show, because Show reads the
 * DeckPanel's current faction, and the confirm button either opens the chosen deck for editing or
 * starts leader selection.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DeckRecommendPanel : BaseUI
{
    [Header("Pref")]
    public GameObject CardHeroPref;
    public GameObject CardGroupCardPref;
    public GameObject RecoDeckItemPref;

    public Text CradGroupName;
    public Text cardNums;
    public Text TextCardCheng;
    public Text TextCardLan;
    public Text TextCardLv;

    public Button BtnSure;
    public Button BtnReturn;

    /// <summary>
    /// Leader widgets reused across previews. Index i holds the widget for the i-th leader, and it
    /// is moved to whichever slot GetTransByListCount picks for the current leader count.
    /// </summary>
    private List<DeckCardLeader> cacheDeckLeaderCardListItem = new List<DeckCardLeader>();
    /// <summary>
    /// Leader slot anchors. GetTransByListCount reads indices 0 to 2 for one or three leaders and
    /// indices 3 and 4 for two, so this array needs at least five entries.
    /// </summary>
    public Transform[] CacheCardLeaderTrans;

    public Transform OtherCardContainer;
    private List<DeckEditeCardItem> _cachedDeckEditeCardInCardSetList = new List<DeckEditeCardItem>();

    public Transform RecoDeckItemContainer;
    /// <summary>
    /// The trailing entry that carries no deck info. Selecting it leaves _cacheInfo null, and
    /// OnBtnSureClick then sends the player to leader selection. It is taken out of
    /// _cacheRecoDeckList while the list is rebuilt and added back as the last element.
    /// </summary>
    private BaseDeckListObItem _cacheEmptyDeckItem;

    private List<BaseDeckListObItem> _cacheRecoDeckList = new List<BaseDeckListObItem>();
    /// <summary>
    /// Entry picked by the last SelectItem call. ResetRecoPanel sets it to null, and the confirm
    /// button then shows a tip instead of going on.
    /// </summary>
    private BaseDeckListObItem _tempSltDeckItem;

    private DeckPanel _deckPanel;

    /// <summary>
    /// Deck shown in the preview. It is null when nothing is selected or when the empty entry is
    /// selected.
    /// </summary>
    private DeckListObjectInfo _cacheInfo;
    public DeckListObjectInfo CacheInfo { get { return _cacheInfo; } }

    public GameObject HeroObjGO;
    public GameObject CountPanelGO;
    /// <summary>
    /// Preview widgets for the other cards, kept in separate caches for owned and missing cards so
    /// that each group reuses its own widgets by index.
    /// </summary>
    private List<DeckEditeCardItem> _cacheHasOtherCard = new List<DeckEditeCardItem>();
    private List<DeckEditeCardItem> _cacheNotHasOtherCard = new List<DeckEditeCardItem>();

    public RectMask2D ReckMask;

    public override void Show(bool show)
    {
        // The reset runs before the rebuild so that no entry stays highlighted from an earlier
        // opening and the preview starts empty. It reads _deckPanel, so Init must have been called
        // first.
        if (show)
        {
            ResetRecoPanel();
            UpdateRecoContainer(_deckPanel._currentCardFaction);
        }

        base.Show(show);
    }

    public void Init(DeckPanel panel)
    {
        _deckPanel = panel;
    }

    protected override void InitEvent()
    {
        BtnSure.onClick.AddListener(OnBtnSureClick);
        BtnReturn.onClick.AddListener(OnBtnReturnClick);

        base.InitEvent();
    }

    public void UpdateRecoContainer(GameConst.CardFaction faction)
    {
        // kUnknow and kTongYong have no recommendation list, so the existing entries are left as
        // they are.
        if (faction == GameConst.CardFaction.kUnknow || faction == GameConst.CardFaction.kTongYong)
        { return; }

        List<DeckListObjectInfo> infos = BaseDataConfig.Ins.RecommendCardGroupConfig.GetFacDeckObListInfos(faction);

        CreateRecoDeckItems(infos);
        // This must run after CreateRecoDeckItems, which removes the empty entry from the list.
        // Here it is put back as the last sibling and the last list element.
        CreateEmptyDeckItem();
    }

    public void UpDateCardGroupShow(DeckListObjectInfo info)
    {
        // The loading tip is shown only for a real deck. The matching hide is queued at the end of
        // this method, which the null path never reaches.
        if (info != null)
        {
            UIManager.Instance.ShowLoadingTipAnim("LoadRecoCardGroup");
        }

        _cacheInfo = info;
        if (info == null)
        {
            ResetTopShow();
            return;
        }
        CreateLeaderCardItems(info.leader);
        CreateOtherCardItems(info.other);

        CradGroupName.text = info.cardGroupName;
        cardNums.text = info.GetCardCount().ToString();

        // Gold, silver and bronze card counts go to TextCardCheng, TextCardLan and TextCardLv in
        // that order.
        TextCardCheng.text = info.GetCardCount(GameConst.CardPowerRank.kGold).ToString();
        TextCardLan.text = info.GetCardCount(GameConst.CardPowerRank.kSilver).ToString();
        TextCardLv.text = info.GetCardCount(GameConst.CardPowerRank.kBronze).ToString();

        ResetMask2D();

        // SelectItem hides OtherCardContainer before calling this method. The queued callback,
        // given 0.1f, hides the loading tip and shows the container again after the clipping and
        // layout rebuild have been requested.
        Loom.QueueOnMainThreadWithDely(() =>
        {
            UIManager.Instance.HideLoadingTipAnim("LoadRecoCardGroup");
            OtherCardContainer.gameObject.SetActive(true);
        }, 0.1f);
    }

    private void ResetMask2D()
    {
        // Makes the RectMask2D recompute its clipping and marks the container's parent for a
        // layout rebuild, so that the newly filled cards are laid out and clipped.
        ReckMask.PerformClipping();
        LayoutRebuilder.MarkLayoutForRebuild(OtherCardContainer.parent.transform as RectTransform);
    }

    public void SelectItem(BaseDeckListObItem item)
    {
        if (item == null) { return; }

        // Stored first so that OnBtnSureClick acts on this entry.
        _tempSltDeckItem = item;

        BaseDeckListObItem oitem;
        // Only the entry passed in is highlighted. Every other entry, including the empty one, is
        // set to unselected.
        for (int i = 0; i < _cacheRecoDeckList.Count; i++)
        {
            oitem = _cacheRecoDeckList[i];
            if (oitem != null && (oitem == item))
            {
                oitem.UpdateSelection(true);
            }
            else
            {
                oitem.UpdateSelection(false);
            }
        }

        // The empty entry has no deck info, so the hero area and the count panel stay hidden for
        // it.
        bool showAddition = _tempSltDeckItem.CurrentDeckListObjectInfo != null;
        BtnSure.gameObject.SetActive(_tempSltDeckItem != null);
        HeroObjGO.SetActive(showAddition);
        CountPanelGO.SetActive(showAddition);
        OtherCardContainer.gameObject.SetActive(false);
        // With null info this clears the preview instead of filling it.
        UpDateCardGroupShow(item.CurrentDeckListObjectInfo);
    }

    public void ResetRecoPanel()
    {
        _tempSltDeckItem = null;
        ResetTopShow();
        for (int i = 0; i < _cacheRecoDeckList.Count; i++)
        {
            _cacheRecoDeckList[i].UpdateSelection(false);
        }
        BtnSure.gameObject.SetActive(false);
        HeroObjGO.SetActive(false);
        CountPanelGO.SetActive(false);
    }

    private void ResetTopShow()
    {
        // The widget caches are cleared together with the slot children, so the next preview
        // creates new widgets instead of reusing ones that were under these transforms.
        for (int i = 0; i < CacheCardLeaderTrans.Length; i++)
        {
            Util.ClearChild(CacheCardLeaderTrans[i]);
        }
        Util.ClearChild(OtherCardContainer);

        cacheDeckLeaderCardListItem.Clear();
        _cachedDeckEditeCardInCardSetList.Clear();
        _cacheHasOtherCard.Clear();
        _cacheNotHasOtherCard.Clear();

        CradGroupName.text = string.Empty;
        cardNums.text = string.Empty;

        TextCardCheng.text = string.Empty;
        TextCardLan.text = string.Empty;
        TextCardLv.text = string.Empty;
    }

    /// <summary>
    /// Sorts by CardType descending, then by CardBasePower ascending, then by cardTag descending.
    /// Example: two cards of the same type with powers 5 and 3 put the power-3 card first; with
    /// equal power, tags 10 and 7 put tag 10 first.
    /// </summary>
    private int SortFunc(CardInfo info1, CardInfo info2)
    {
        CardConfigData data1;
        CardConfig.Instance.Get(info1.cardTag, out data1);
        CardConfigData data2;
        CardConfig.Instance.Get(info2.cardTag, out data2);

        if (data1.CardType != data2.CardType)
        {
            return data2.CardType.CompareTo(data1.CardType);
        }

        if (data1.CardBasePower != data2.CardBasePower)
        {
            return data1.CardBasePower.CompareTo(data2.CardBasePower);
        }

        return info2.cardTag.CompareTo(info1.cardTag);
    }

    private void CreateLeaderCardItems(List<CardInfo> dataList)
    {
        if (dataList.Count < 0) { return; }

        // Both loops share i. The first fills one widget per leader, and the second hides the
        // cached widgets from where the first one stopped.
        int i = 0;
        int tempCount = dataList.Count;
        // The result always has three elements. Slots a count does not use stay null, and a count
        // outside 1 to 3 gives all nulls.
        Transform[] sibs = GetTransByListCount(tempCount);
        for (; i < tempCount; i++)
        {
            DeckCardLeader item = null;
            if (i < cacheDeckLeaderCardListItem.Count)
            {
                item = cacheDeckLeaderCardListItem[i];
            }
            else
            {
                item = UIManager.Instance.CreateUI<DeckCardLeader>(CardHeroPref, sibs[i]);
                cacheDeckLeaderCardListItem.Add(item);
            }
            // A reused widget may still sit under a slot from an earlier leader count, so it is
            // moved to the new slot and recentred every time.
            item.transform.SetParent(sibs[i]);
            item.transform.localPosition = Vector3.zero;

            CardConfigData configData;
            CardConfig.Instance.Get(dataList[i].cardTag, out configData);
            // A leader the player does not own gets its full CardInfo. An owned leader gets a
            // CardInfo with the same tag and a count of 0.
            if (!DeckManager.Instance.CheckHasCard(dataList[i].cardTag))
            {
                item.SetNotHasInfo(dataList[i]);
            }
            else
            {
                item.SetNotHasInfo(new CardInfo(dataList[i].cardTag, 0));
            }

            item.UpdateCardLeaderShow(configData);
            item.Show(true);
        }

        tempCount = cacheDeckLeaderCardListItem.Count;
        for (; i < tempCount; i++)
        {
            cacheDeckLeaderCardListItem[i].Show(false);
        }
    }

    private Transform[] GetTransByListCount(int count)
    {
        Transform[] result = new Transform[3];

        // Example: one leader uses slot 0, two leaders use slots 3 and 4, and three leaders use
        // slots 0, 1 and 2.
        switch (count)
        {
            case 1:
                result[0] = CacheCardLeaderTrans[0];
                break;
            case 2:
                result[0] = CacheCardLeaderTrans[3];
                result[1] = CacheCardLeaderTrans[4];
                break;
            case 3:
                result[0] = CacheCardLeaderTrans[0];
                result[1] = CacheCardLeaderTrans[1];
                result[2] = CacheCardLeaderTrans[2];
                break;
        }

        return result;
    }

    private void CreateOtherCardItems(List<CardInfo> dataList)
    {
        if (dataList.Count <= 0) { return; }
        // Sorting is done in place, so it reorders the caller's info.other list.
        dataList.Sort(SortFunc);

        //先判断卡包中是否已经拥有此卡牌
        PickAndCreateOtherCards(dataList);
    }

    private void PickAndCreateOtherCards(List<CardInfo> dataList)
    {
        // A card goes to hasList when the player has at least one of it and to notHasList when the
        // player has none. When the player has only some, it goes to both, and notHasList gets
        // only the shortfall. Example: the deck needs 3, the player has 1, so hasList gets the
        // entry with 3 and notHasList gets an entry with 2.
        List<CardInfo> hasList = new List<CardInfo>();
        List<CardInfo> notHasList = new List<CardInfo>();

        if (dataList.Count > 0)
        {
            {//分类
                CardInfo temp1, temp2;
                for (int j = 0; j < dataList.Count; j++)
                {
                    temp2 = dataList[j];
                    temp1 = DeckManager.Instance.GetAvailableCard(dataList[j].cardTag);
                    if (temp1.cardNum > 0)
                    {
                        if (temp1.cardNum >= temp2.cardNum)
                        {
                            hasList.Add(temp2);
                        }
                        else
                        {
                            hasList.Add(temp2);
                            notHasList.Add(new CardInfo(temp2.cardTag, temp2.cardNum - temp1.cardNum));
                        }
                    }
                    else
                    {
                        notHasList.Add(temp2);
                    }
                }
            }

            CardConfigData configData;
            DeckEditeCardItem item;
            int i = 0;
            int count = hasList.Count;
            // Owned cards are filled first and missing cards second, both under
            // OtherCardContainer. Each cache is reused by index and hides its own leftover
            // widgets.
            for (; i < hasList.Count; i++)
            {
                CardConfig.Instance.Get(hasList[i].cardTag, out configData);
                if (i < _cacheHasOtherCard.Count)
                {
                    item = _cacheHasOtherCard[i];
                }
                else
                {
                    item = UIManager.Instance.CreateUI<DeckEditeCardItem>(CardGroupCardPref, OtherCardContainer);
                    _cacheHasOtherCard.Add(item);
                }

                item.Init(this);
                // Owned entries get a missing count of 0. The missing entries below get the
                // shortfall computed above.
                item.SetNotHasInfo(new CardInfo(hasList[i].cardTag, 0));
                item.UpdateData(configData, false, true);
                item.Show(true);
            }
            count = _cacheHasOtherCard.Count;
            for (; i < count; i++)
            {
                _cacheHasOtherCard[i].Show(false);
            }

            int tempC = 0;
            count = notHasList.Count;
            for (; tempC < notHasList.Count; tempC++)
            {
                CardConfig.Instance.Get(notHasList[tempC].cardTag, out configData);
                if (tempC < _cacheNotHasOtherCard.Count)
                {
                    item = _cacheNotHasOtherCard[tempC];
                }
                else
                {
                    item = UIManager.Instance.CreateUI<DeckEditeCardItem>(CardGroupCardPref, OtherCardContainer);
                    _cacheNotHasOtherCard.Add(item);
                }

                item.Init(this);
                item.SetNotHasInfo(notHasList[tempC]);
                item.UpdateData(configData, false, true);
                item.Show(true);
            }
            count = _cacheNotHasOtherCard.Count;
            for (; tempC < count; tempC++)
            {
                _cacheNotHasOtherCard[tempC].Show(false);
            }
        }
    }

    /// <summary>
    /// Reuses cached entries by index. The hide loop starts where the fill loop stopped and hides
    /// any entries left over from a larger list.
    /// </summary>
    private void CreateRecoDeckItems(List<DeckListObjectInfo> dataList)
    {
        // The empty entry is removed so that indices 0 to count-1 hold only deck entries.
        // CreateEmptyDeckItem appends it again afterwards.
        _cacheRecoDeckList.Remove(_cacheEmptyDeckItem);
        int i = 0;
        int count = dataList.Count;
        for (; i < count; i++)
        {
            BaseDeckListObItem item;
            if (i < _cacheRecoDeckList.Count)
            {
                item = _cacheRecoDeckList[i];
            }
            else
            {
                item = UIManager.Instance.CreateUI<BaseDeckListObItem>(RecoDeckItemPref, RecoDeckItemContainer);
                _cacheRecoDeckList.Add(item);
            }

            item.UpdateItem(dataList[i]);
            item.Init(this);
            item.UpdateGroupBGShow(false);
            item.Show(true);
        }

        count = _cacheRecoDeckList.Count;
        for (; i < count; i++)
        {
            _cacheRecoDeckList[i].Show(false);
        }
    }

    private void CreateEmptyDeckItem()
    {
        // When the empty entry already exists, it is only moved to the last sibling and re-added
        // to the list. Init, Show and the background update are not called again.
        if (_cacheEmptyDeckItem != null)
        {
            _cacheEmptyDeckItem.transform.SetAsLastSibling();
            _cacheRecoDeckList.Add(_cacheEmptyDeckItem);
            return;
        }

        // The empty entry is never given deck info through UpdateItem. UpdateGroupBGShow(true) is
        // what sets it apart from deck entries, which pass false.
        _cacheEmptyDeckItem = UIManager.Instance.CreateUI<BaseDeckListObItem>(RecoDeckItemPref, RecoDeckItemContainer);
        _cacheEmptyDeckItem.transform.SetAsLastSibling();
        _cacheEmptyDeckItem.Init(this);
        _cacheEmptyDeckItem.Show(true);
        _cacheEmptyDeckItem.UpdateGroupBGShow(true);
        _cacheRecoDeckList.Add(_cacheEmptyDeckItem);
    }
    
    private void OnBtnSureClick()
    {
        if (_tempSltDeckItem == null)
        { 
            UIManager.Instance.ShowDialogTips("请选择一个卡组！");
            return;
        }

        // The selected entry carried no deck info. The panel closes, DeckPanel goes to leader
        // selection, and the edit panel is reset for both the normal and the recommendation case.
        if (_cacheInfo == null)
        {
            Show(false);
            _deckPanel.ShowLeaderSltPanel();
            _deckPanel.DeckEditePanel.ResetInNormal();
            _deckPanel.DeckEditePanel.ResetInReco();
            return;
        }

        Show(false);
        // The selected deck is handed to DeckPanel before the edit panel opens. ResetRecoPanel
        // runs last, so the selection is cleared only after the handoff.
        _deckPanel._currentDeckListInfo = _tempSltDeckItem.CurrentDeckListObjectInfo;
        _deckPanel.isInEditeDetail = true;
        _deckPanel.ShowDeckListPanel(false);
        _deckPanel.Controller.DismissBottomButtonPanel();
        _deckPanel.ShowDeckEditePanel(true, false);
        ResetRecoPanel();
    }

    private void OnBtnReturnClick()
    {
        // Clears the selection, closes the panel and calls _deckPanel.ShowForceSltPanel(false).
        ResetRecoPanel();
        Show(false);
        _deckPanel.ShowForceSltPanel(false);
    }
}
