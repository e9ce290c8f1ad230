/*
 * Lets the player swap one card of the deck being edited for one of up to two recommended
 * replacements. ShowChangePanel clears the containers, shows the original card in TargeCards
 * (greyed if not owned) and builds short candidate entries drawn by GetRecoCradList. Candidates
 * come from the current and general factions, minus leaders, cards in the current deck and cards
 * in the recommended group. They are chosen by gold and silver room in the deck and prefer the
 * original's card type. Clicking a candidate marks it and immediately applies the swap through
 * DeckEditePanel.ChangeCacheOtherCard; Init must supply that panel first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 快捷组牌
/// </summary>
public class DeckRecommendChangePanel : BaseUI
{
    [HeaderAttribute("卡牌预设")]
    public GameObject CardPrefLong;
    public GameObject CardPrefShort;
    public UnityEngine.UI.Button BtnClose;
    public UnityEngine.UI.Button BtnBGClose;
    public Transform TargeCards;
    /// <summary>
    /// The card being replaced. GetSameTypeCard and the final swap both read it, so ShowChangePanel
    /// sets it before drawing candidates.
    /// </summary>
    private CardInfo _cachePrefCardInfo;
    #region '卡牌预设'
    private DeckEditeItemShort _sltItemShort;
    #endregion
    #region '从 DeckEditePanel 传过来的引用参数'
    private DeckEditePanel _deckEditePanel;
    #endregion
    public void Init(DeckEditePanel panel)
    {
        _deckEditePanel= panel;
    }

    #region '打开替换的界面'
    /// <summary>
    /// 打开界面
    /// </summary>
    /// <param name="info"></param>
    public void ShowChangePanel(CardInfo info, bool show)
    {
        if (show)
        {
            _cachePrefCardInfo = info;
            // Old entries are destroyed each time rather than reused, so every opening builds
            // fresh items.
            ResetPanelTrans();
            CardConfigData cc;
            CardConfig.Instance.Get(info.cardTag, out cc);
            //创建原先的卡牌
            CreateDeckEditeItemLong(cc, TargeCards, true);
            //创建后续要替换的卡牌
            List<CardConfigData> cardList = GetRecoCradList();
            // At most two candidates are drawn, one per container.
            if (cardList.Count > 0 && cardList.Count < 3)
            {
                for (int i = 0; i < cardList.Count; i++)
                {
                    CreateDeckEditeItemShort(cardList[i], CardContainerArray[i]);
                }
            }

            // When nothing is drawn, the pop state is set and then reset, and the panel is not
            // shown, although the original card entry has already been built.
            _deckEditePanel.SetPopGOSta(true);
            //这里是没有卡牌的情况
            if (cardList.Count <= 0)
            {
                UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("deck", "deck_recommend_fail_desc"));
                _deckEditePanel.SetPopGOSta(false);
                return;
            }
        }
        Show(show);
    }
    #endregion
    #region '界面显示'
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

    #endregion

    #region '卡牌逻辑'
    /// <summary>
    /// 抽两张卡牌
    /// </summary>
    /// <returns></returns>
    public List<CardConfigData> GetRecoCradList()
    {
        List<CardConfigData> list = new List<CardConfigData>();
        CardConfigData card1 = GetRandomCard(-1);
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
            // Besides cards in the deck and leaders, cards already in the recommended group are
            // excluded here.
            if (_deckEditePanel.CheckCardInRecoCardGroup(dataListA[i].cardTag))
            {
                continue;
            }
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
            return new CardConfigData(null, -1);
        }
        //只有单张时设置单张，且是否已满
        if (dataLists.Count == 1)
        {
            CardConfigData cc;
            // A lone candidate is offered only if it is not the excluded tag and its power rank is
            // still below the deck limit.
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
            // When exactly two entries share one tag, both are kept even if that tag is the
            // excluded one. In that case the second draw can repeat the first card.
            if (dataLists.Count == 2)
            {
                if(dataLists[0].cardTag== dataLists[1].cardTag)
                {
                    cardList.Add( dataLists[i] );
                    continue;
                }
            }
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
        // Tries gold, then silver, then bronze. Gold and silver require the deck's count for that
        // rank to be below its limit; bronze does not. The chosen rank's list goes to
        // GetSameTypeCard.
        DeckCardSetStat cacheSetStat =_deckEditePanel.CurDeckCardSetStat;

        List<CardConfigData> cardListGold = DeckManager.Instance.GetCardConfigByPowranMilt(dataLists, GameConst.CardPowerRank.kGold);
        List<CardConfigData> cardListSlive = DeckManager.Instance.GetCardConfigByPowranMilt(dataLists, GameConst.CardPowerRank.kSilver);
        List<CardConfigData> cardListBronze = DeckManager.Instance.GetCardConfigByPowranMilt(dataLists, GameConst.CardPowerRank.kBronze);
        if (cardListGold.Count > 0 && cacheSetStat.GetCardCount(GameConst.CardPowerRank.kGold) < GameConst.GetCardLimit(GameConst.CardPowerRank.kGold))
        {
            return GetSameTypeCard(cardListGold);
        }
        if (cardListSlive.Count > 0 && cacheSetStat.GetCardCount(GameConst.CardPowerRank.kSilver) < GameConst.GetCardLimit(GameConst.CardPowerRank.kSilver))
        {
            return GetSameTypeCard(cardListSlive);
        }
        if (cardListBronze.Count > 0)
        {
            return GetSameTypeCard(cardListBronze);
        }
        return new CardConfigData(null, -1);

    }

    private CardConfigData GetSameTypeCard(List<CardConfigData> datas)
    {
        // A tag of 0 or -1 on the original card means there is nothing to match, so no candidate
        // is returned.
        if (_cachePrefCardInfo.cardTag == 0 || _cachePrefCardInfo.cardTag == -1)
        {
            return new CardConfigData(null, -1);
        }

        CardConfigData cc;
        CardConfig.Instance.Get(_cachePrefCardInfo.cardTag, out cc);
        List<CardConfigData> cardDatas = new List<CardConfigData>();
        List<CardConfigData> otherDatas = new List<CardConfigData>();
        for (int i = 0; i < datas.Count; i++)
        {
            // Candidates matching the original's card type are preferred; others are used only if
            // none match. For example, replacing a unit from a list of one stratagem and two units
            // picks one of the two units at random.
            if (cc.CardType == datas[i].CardType)
            {
                cardDatas.Add(datas[i]);
            }
            else
            {
                otherDatas.Add(datas[i]);
            }
        }
        if (cardDatas.Count > 0)
        {
            return cardDatas[UnityEngine.Random.Range(0, cardDatas.Count)];
        }
        if(otherDatas.Count > 0)
        {
            return otherDatas[UnityEngine.Random.Range(0, otherDatas.Count)];
        }
        return new CardConfigData(null, -1);
    }
    /// <summary>
    /// 创建卡牌
    /// </summary>
    /// <param name="data"></param>
    /// <param name="trans"></param>
    /// <returns></returns>
    public DeckEditeItemLong CreateDeckEditeItemLong(CardConfigData data, Transform trans, bool showDes)
    {
        // This long entry is never given Init, so clicks on it are ignored; it only displays the
        // original card.
        DeckEditeItemLong item = (DeckEditeItemLong)UIManager.Instance.CreateUI<DeckEditeItemLong>(CardPrefLong, trans);
        if(data.Tag != -1)
        {
            item.UpdateBaseCard(new CardBaseInfo(data));
            item.ShowDes(showDes);
            item.ShowNationFlag(false);
        }
        //描边初始化
        bool isHas = DeckManager.Instance.CheckHasCard(data.Tag);
        // Greyed when the player does not own the card.
        SetCardGrey(item.gameObject, !isHas);
        // The ownership check and grey state are applied again when the description card invokes
        // this callback after its caching is done.
        item.GetDesCard().CacheDescardDoneCallBack = () =>
        {
            bool isHas_ = DeckManager.Instance.CheckHasCard(data.Tag);
            SetCardGrey(item.gameObject, !isHas_);
        };
        return item;
    }
    /// <summary>
    /// 创建卡牌
    /// </summary>
    /// <param name="data"></param>
    /// <param name="trans"></param>
    /// <returns></returns>
    public DeckEditeItemShort CreateDeckEditeItemShort(CardConfigData data, Transform trans)
    {
        DeckEditeItemShort item = (DeckEditeItemShort)UIManager.Instance.CreateUI<DeckEditeItemShort>(CardPrefShort, trans);
        if (data.Tag != -1)
        {
            item.UpdateBaseCard(new CardBaseInfo(data));
            item.SetNationFlagSta(false);
        }
        // Init makes the entry report clicks to this panel.
        item.Init(this);
        return item;
    }
    /// <summary>
    /// 置灰效果
    /// </summary>
    /// <param name="needGrey"></param>
    public void SetCardGrey(GameObject obj,bool needGrey)
    {
        Util.SetUIWidgetGrey(obj, needGrey, true, false);
    }
    #endregion
    /// <summary>
    /// 刷新界面
    /// </summary>
    public virtual void ResetPanelTrans()
    {
        // Clears the original card slot and every candidate container.
        Util.ClearChild(TargeCards);

        if (CardContainerArray.Length > 0)
        {
            for (int i = 0; i < CardContainerArray.Length; i++)
            {
                Util.ClearChild(CardContainerArray[i]);
            }
        }
    }
    /// <summary>
    /// 设置选中卡牌
    /// </summary>
    /// <param name="item"></param>
    public void SetSltItemShort(DeckEditeItemShort item)
    {
        _sltItemShort = item;

        // Candidates are looked up in the first two containers, which ShowChangePanel fills with
        // one entry each.
        DeckEditeItemShort sltItem1 = CardContainerArray[0].GetComponentInChildren<DeckEditeItemShort>();
        DeckEditeItemShort sltItem2 = CardContainerArray[1].GetComponentInChildren<DeckEditeItemShort>();
        bool isSlt1 = sltItem1 == item;
        bool isSlt2 = sltItem2 == item;
        if (sltItem1 != null) { sltItem1.SetMarskSta(isSlt1); }
        if (sltItem2 != null) { sltItem2.SetMarskSta(isSlt2); }
        // Selecting applies the swap at once.
        OnBtnSure();
    }
    #region '按钮事件'
    /// <summary>
    /// 快捷组牌关闭按钮
    /// </summary>
    private void OnBtnClose()
    {
        Show(false);
        _deckEditePanel.SetPopGOSta(false);
    }

    /// <summary>
    /// 施行确定替换
    /// </summary>
    private void OnBtnSure()
    {
        // With no selection the panel is only hidden; the pop state is not reset on this path.
        if (_sltItemShort == null)
        {
            Show(false);
            return;
        }
        Show(false);
        _deckEditePanel.SetPopGOSta(false);
        // Passes the replaced card, the chosen card and the candidate's container transform.
        _deckEditePanel.ChangeCacheOtherCard(_cachePrefCardInfo, _sltItemShort.CardInfo, _sltItemShort.BaseCardContainer.transform);
    }
    #endregion
}
