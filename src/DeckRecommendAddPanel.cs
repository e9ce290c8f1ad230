/*
 * Offers up to two randomly chosen cards that the player may add to the deck being edited in
 * DeckEditePanel. Showing the popup draws candidates with RecoCardsTemp and reuses cached
 * DeckEditeItemLong entries placed in CardContainerArray; if none qualify, it shows a failure tip
 * and stays hidden. Candidates come from the current faction plus the general faction, minus
 * leaders and cards already in the deck, and are then picked by power rank against the deck's gold
 * and silver counts. Clicking an entry marks it and at once confirms, closing the popup and asking
 * DeckEditePanel to add the card; Init must supply that panel first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 推荐组牌附加
/// </summary>
public class DeckRecommendAddPanel : BaseUI
{
    [HeaderAttribute("卡牌预设")]
    public GameObject CardPrefShort;
    public UnityEngine.UI.Button BtnClose;
    public UnityEngine.UI.Button BtnBGClose;
    #region '默认选项'
    /// <summary>
    /// Entries are created on demand, one per container slot, and kept for later openings; unused
    /// ones are hidden.
    /// </summary>
    private List<DeckEditeItemLong> _cacheDeckEditeItem = new List<DeckEditeItemLong>();
    #endregion

    private DeckEditeItemLong _sltItemLong;
    #region '从 DeckEditePanel 传过来的引用参数'
    private DeckEditePanel _deckEditePanel;
    #endregion
    public void Init(DeckEditePanel panel)
    {
        _deckEditePanel = panel;
    }

    public override void Show(bool show)
    {
        if (show)
        {
            // Candidates are drawn and displayed before the base Show, so the popup only appears
            // with cards in it.
            int count = UpdateRecoCards();
            // The pop state is set first and reset when no candidate exists, so the editor returns
            // to its closed-popup state on failure.
            _deckEditePanel.SetPopGOSta(true);
            if(count <= 0)
            {
                UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("deck", "deck_recommend_fail_desc"));
                _deckEditePanel.SetPopGOSta(false);
                return;
            }
        }

        base.Show(show);
    }

    private int UpdateRecoCards()
    {
        List<CardConfigData> dataList = RecoCardsTemp();
        // RecoCardsTemp yields at most two cards, matching the two container slots, so indexing
        // stays inside CardContainerArray.
        if (dataList.Count > 0 && dataList.Count < 3)
        {
            int i = 0;
            for (int max = dataList.Count; i < max; i++)
            {
                DeckEditeItemLong item;
                if (i < _cacheDeckEditeItem.Count)
                {
                    item = _cacheDeckEditeItem[i]; 
                }
                else
                {
                    item = CreateDeckEditeItemLong(dataList[i], CardContainerArray[i]);
                    _cacheDeckEditeItem.Add(item);
                }
                // RecoCardsTemp already drops -1 placeholders, so each drawn card is refreshed,
                // shown with its description, cleared of masks and shown without the faction flag.
                if(dataList[i].Tag != -1)
                {
                    item.UpdateBaseCard(new CardBaseInfo(dataList[i]));
                    item.ShowDes(true);
                    item.ResetMaskGO();
                    item.ShowNationFlag(false);
                    item.Show(true);
                }
                // Init is repeated for reused entries too, so every entry forwards clicks here.
                item.Init(this);
            }
            for (; i < _cacheDeckEditeItem.Count; i++)
            {
                _cacheDeckEditeItem[i].Show(false);
            }
        }

        // Show treats a returned count of zero as failure.
        return dataList.Count;
    }

    #region '卡牌显示'
    [HeaderAttribute("卡牌区域")]
    public Transform[] CardContainerArray = new Transform[2];

    /// <summary>
    /// 按钮事件
    /// </summary>
    protected override void InitEvent()
    {
        BtnClose.onClick.AddListener(OnBtnClose);
        BtnBGClose.onClick.AddListener(OnBtnClose);
        base.InitEvent();
    }
    /// <summary>
    /// 创建卡牌
    /// </summary>
    /// <param name="data"></param>
    /// <param name="trans"></param>
    /// <returns></returns>
    public DeckEditeItemLong CreateDeckEditeItemLong(CardConfigData data, Transform trans)
    {
        DeckEditeItemLong item = (DeckEditeItemLong)UIManager.Instance.CreateUI<DeckEditeItemLong>(CardPrefShort, trans);
        return item;
    }
    /// <summary>
    /// 置灰效果
    /// </summary>
    /// <param name="needGrey"></param>
    public void SetCardGrey(bool needGrey)
    {
        Util.SetUIWidgetGrey(gameObject, needGrey, true, false);
    }
    #endregion

    #region '卡牌逻辑'
    /// <summary>
    /// 抽两张卡牌
    /// </summary>
    /// <returns></returns>
    public List<CardConfigData> RecoCardsTemp()
    {
        List<CardConfigData> list = new List<CardConfigData>();
        CardConfigData card1 = GetRandomCard(-1);
        // The second draw excludes the first card's tag. If the first draw failed, its tag is -1
        // and nothing is excluded. With a pool holding only card A, the first draw gives A and the
        // second gives the -1 placeholder.
        CardConfigData card2 = GetRandomCard(card1.Tag);

        if (card1.Tag != -1)
        {
            list.Add(card1);
        }
        if (card2.Tag != -1)
        {
            list.Add(card2);
        }
        return list;
    }
    /// <summary>
    /// 这里判断已有的卡牌
    /// </summary>
    /// <param name="tag"></param>
    /// <returns></returns>
    private CardConfigData GetRandomCard(int tag)
    {
        CardConfigData retData;
        // The general-faction cards are appended onto the list returned for the current faction.
        List<CardInfo> dataListA = DeckManager.Instance.GetCardInfoInVailueByFac(_deckEditePanel.Deckpanel._currentCardFaction);//所属阵营
        List<CardInfo> dataListB = DeckManager.Instance.GetCardInfoInVailueByFac(GameConst.CardFaction.kTongYong);//通用
        for (int i = 0; i < dataListB.Count; i++)
        {
            dataListA.Add(dataListB[i]);
        }
        List<CardInfo> datas = new List<CardInfo>();
        for (int i = 0; i < dataListA.Count; i++)
        {
            CardConfigData card;
            CardConfig.Instance.Get(dataListA[i].cardTag, out card);
            // Cards already in the deck and leader cards are never offered.
            if (_deckEditePanel.CheckCardInCurGroup(dataListA[i].cardTag))
            {
                continue;
            }
            if (card.CardType == GameConst.CardType.kLeader)
            {
                continue;
            }
            datas.Add(dataListA[i]);
        }

        retData = GetRandomCard(datas, tag);

        return retData;
    }
    /// <summary>
    /// 用目前的权限进行设置
    /// </summary>
    /// <param name="dataLists"></param>
    /// <returns></returns>
    public CardConfigData GetRandomCard(List<CardInfo> dataLists, int tag)
    {
        if (dataLists.Count <= 0 || (object)dataLists == null)
        {
            // A tag of -1 marks no card; callers check Tag rather than null.
            return new CardConfigData(null, -1);
        }
        //只有单张时设置单张，且是否已满
        if (dataLists.Count == 1)
        {
            CardConfigData cc;
            // A lone candidate is offered only if it differs from the excluded tag and its power
            // rank is still below the deck limit.
            if (dataLists[0].cardTag == tag)
            {
                return new CardConfigData(null, -1);
            }
            CardConfig.Instance.Get(dataLists[0].cardTag, out cc);
            if (_deckEditePanel.CurDeckCardSetStat.GetCardCount(cc.PowerRank) < GameConst.GetCardLimit(cc.PowerRank))
            {
                return cc;
            }
            else
            {
                return new CardConfigData(null, -1);
            }

        }
        List<CardInfo> cardList = new List<CardInfo>();
        //否则去除卡牌前面选过的卡牌

        for (int i = 0; i < dataLists.Count; i++)
        {
            // Every entry with the excluded tag is dropped before choosing by rank.
            if (dataLists[i].cardTag != tag)
            {
                cardList.Add(dataLists[i]);
            }
        }
        return GetRandomPowerRankCard(cardList);

    }
    /// <summary>
    /// 这里判断当前剩余金银铜
    /// </summary>
    /// <param name="dataLists"></param>
    /// <returns></returns>
    private CardConfigData GetRandomPowerRankCard(List<CardInfo> dataLists)
    {
        // Ranks are tried in the order gold, silver, bronze, taking a uniform random card from the
        // first usable one. Gold and silver need the deck's count for that rank to be below its
        // limit; bronze has no limit check. For example, with gold at its limit and silver below,
        // a silver card is drawn even if gold candidates exist.
        DeckCardSetStat cacheSetStat = _deckEditePanel.CurDeckCardSetStat;

        List<CardConfigData> cardListGold = DeckManager.Instance.GetCardConfigByPowranMilt(dataLists, GameConst.CardPowerRank.kGold);
        List<CardConfigData> cardListSlive = DeckManager.Instance.GetCardConfigByPowranMilt(dataLists, GameConst.CardPowerRank.kSilver);
        List<CardConfigData> cardListBronze = DeckManager.Instance.GetCardConfigByPowranMilt(dataLists, GameConst.CardPowerRank.kBronze);
        if (cardListGold.Count > 0 && cacheSetStat.GetCardCount(GameConst.CardPowerRank.kGold) < GameConst.GetCardLimit(GameConst.CardPowerRank.kGold))
        {
            return cardListGold[UnityEngine.Random.Range(0, cardListGold.Count)];
        }
        if (cardListSlive.Count > 0 && cacheSetStat.GetCardCount(GameConst.CardPowerRank.kSilver) < GameConst.GetCardLimit(GameConst.CardPowerRank.kSilver))
        {
            return cardListSlive[UnityEngine.Random.Range(0, cardListSlive.Count)];
        }
        if (cardListBronze.Count > 0)
        {
            return cardListBronze[UnityEngine.Random.Range(0, cardListBronze.Count)];
        }
        return new CardConfigData(null, -1);

    }
    #endregion
    /// <summary>
    /// 设置选中卡牌
    /// </summary>
    /// <param name="item"></param>
    public void SetSltItemLong(DeckEditeItemLong item)
    {
        _sltItemLong = item;

        // Items are found in the first two containers rather than in the cache, so at least two
        // containers must exist.
        DeckEditeItemLong sltItem1 = CardContainerArray[0].GetComponentInChildren<DeckEditeItemLong>();
        DeckEditeItemLong sltItem2 = CardContainerArray[1].GetComponentInChildren<DeckEditeItemLong>();
        bool isSlt1 = sltItem1 == item;
        bool isSlt2 = sltItem2 == item;
        if (sltItem1 != null) { sltItem1.SetMarskSta(isSlt1); }
        if (sltItem2 != null) { sltItem2.SetMarskSta(isSlt2); }
        // Selecting also confirms immediately; there is no separate confirm step.
        OnBtnSure();
    }
    #region '按钮事件'

    private void OnBtnClose()
    {
        OnRecoConfirmClose();
        // Clears the state that DeckRecommendButton.Show sets to true.
        DeckManager.Instance.SetContRecoCardSta(false);
    }

    /// <summary>
    /// 快捷组牌关闭按钮
    /// </summary>
    private void OnRecoConfirmClose()
    {
        Show(false);
        _deckEditePanel.SetPopGOSta(false);
    }

    /// <summary>
    /// 施行确定替换
    /// </summary>
    private void OnBtnSure()
    {
        if(_sltItemLong == null)
        {
            OnRecoConfirmClose();
            return;
        }
        // The popup is closed and the pop state reset before AddRecoCard is called with the card
        // and its container transform; the returned flag is not used.
        OnRecoConfirmClose();
        bool sucess=_deckEditePanel.AddRecoCard(_sltItemLong.CardInfo, _sltItemLong.BaseCardContainer.transform);
        // Clearing the selection makes the next opening start with nothing selected.
        _sltItemLong = null;
    }
    #endregion
}
