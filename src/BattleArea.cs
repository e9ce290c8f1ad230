/*
 * Base for a board region that shows one player's cards. A subclass calls Init with its area type
 * and game, which builds the card factory and registers events. It then passes a card-info list to
 * UpdateCards to sync the id-keyed card dictionary, creating, updating, reordering or disposing
 * card objects. Focus moves one card to a separate render layer and back, selection changes are
 * reported to the game's controller, and hit tests and drop slots are worked out from AreaRect.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public abstract class BattleArea : ImplMonoBehaviour
{
    [Tooltip("区域范围")]
    public RectTransform AreaRect;
    public Transform CardContainer;
    public GameObject CardPrefab;
    [Tooltip("基础区域卡牌显示基础层级")]
    public int BaseCardOrderInLayer;
    [Tooltip("取得焦点卡牌渲染层级")]
    public int FocusCardOrderInLayer = 99;
    [Tooltip("取得焦点卡牌渲染层")]
    public string FocusCardLayer = "BattleFocusCardLayer";
    public string BattleAreaCardLayer = "BattleAreaCardLayer";
    private BattleAreaType _areaType;
    protected BattleArea() { }

    public BattleAreaType AreaType { get { return _areaType; } }

    private BattleGame _game;
    public BattleGame Game { get { return _game; } }

    private CardFactory _cardFactory;

    private BattleCard _focusingCard;
    public bool IsFocusingCard { get { return null != _focusingCard; } }
    public BattleCard FocusingCard { get { return _focusingCard; } }

    private List<BattleCard> _selectedCardList = new List<BattleCard>(1);
    public bool IsSelectedCard { get { return _selectedCardList.Count > 0; } }

    /// <summary>
    /// Resolved through Game.OwnerPlayerID, so it needs Init to have run and gives the owning
    /// game's player whatever the area type.
    /// </summary>
    public BattlePlayerInfo AreaPlayerInfo { get { return BattleManager.Instance.CurBattleInfo.GetPlayerInfo(Game.OwnerPlayerID); } }

    public BattleCard SelectedCard { get { return IsSelectedCard ? _selectedCardList[0] : null; } }

    //id->card
    protected Dictionary<int, BattleCard> _cardDic = new Dictionary<int, BattleCard>();

    Rect _areaRectInWorldSpace = new Rect(0, 0, 0, 0);

    protected override void Start()
    {
        base.Start();

    }

    /// <summary>
    /// Must run before any member that uses Game or creates cards; events are registered last,
    /// after game and factory are set.
    /// </summary>
    protected void Init(BattleAreaType area, BattleGame game)
    {
        _game = game;
        _areaType = area;
        _cardFactory = new CardFactory(CardPrefab);
        InitEvent();
    }
    protected virtual void InitEvent()
    {

    }

    protected virtual void RemoveEvent()
    {

    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        RemoveEvent();
    }

    /// <summary>
    /// Base plus sibling position, e.g. base 10 and sibling 3 give 13, so later siblings draw above
    /// earlier ones.
    /// </summary>
    protected virtual int GetSiblingRenderOrder(Transform cardTrans)
    {
        return BaseCardOrderInLayer + cardTrans.GetSiblingIndex();
    }

    protected virtual BattleCard CreateCard(BattleCardInfo carInfo)
    {
        BattleCard card = _cardFactory.CreateCard<BattleCard>(CardContainer);
        card.SetCardArea(this);
        card.UpdateData(carInfo);
        return card;
    }

    /// <summary>
    /// Unfocusing when nothing is focused returns at once. Focusing a new card lifts it to
    /// FocusCardOrderInLayer on the focus layer; a different card that held focus is put back at
    /// its sibling order and told it lost focus, so at most one card stays focused.
    /// </summary>
    public virtual void FocusCard(BattleCard card, bool focus)
    {
        if (!focus && !IsFocusingCard)
        {
            return;
        }

        if (!focus)
        {
            Util.SetWidgetRenderOrder(card.gameObject, GetSiblingRenderOrder(card.transform), BattleAreaCardLayer);
        }
        else if (card != _focusingCard)
        {
            Util.SetWidgetRenderOrder(card.gameObject, FocusCardOrderInLayer, FocusCardLayer);
        }

        if (null != _focusingCard && card != _focusingCard)
        {
            Util.SetWidgetRenderOrder(_focusingCard.gameObject, GetSiblingRenderOrder(_focusingCard.transform), BattleAreaCardLayer);
            _focusingCard.OnFocus(false);
        }

        card.OnFocus(focus);
        _focusingCard = focus ? card : null;
    }

    /// <summary>
    /// A card is added only if not already listed, and SelectedCard exposes the first entry. Every
    /// call, repeat selects included, is forwarded to the controller, and the card's focus state is
    /// cleared afterwards.
    /// </summary>
    public virtual void SelectCard(BattleCard card, bool isSelect)
    {
        if (!isSelect && !IsSelectedCard)
        {
            return;
        }

        if (isSelect && !_selectedCardList.Contains(card))
        {
            _selectedCardList.Add(card);
        }
        else if (!isSelect)
        {
            _selectedCardList.Remove(card);
        }

        if (isSelect)
        {
            Game.Controller.SelectCard(card.CardInfo);
        }
        else
        {
            Game.Controller.UnSelectCard(card.CardInfo);
        }
        card.OnFocus(false);
    }

    public virtual void SelectForTarget(BattleCard card, bool isSelect)
    {
        Game.Controller.SelectCardForTarget(card.CardInfo, isSelect);
    }

    public virtual void UnSelectCardAll()
    {
        foreach (var card in _cardDic.Values)
        {
            card.SelectCard(false);
            card.SelectForTarget(false);
        }
    }

    public virtual void PlayCard(BattleCard card, BattleArea playArea, int cardPosIndex)
    {
        DYLogger.Log("PlayCard " + card + " " + playArea);
        Game.Controller.BattleUseCard(card.CardInfo, playArea, cardPosIndex);
    }

    /// <summary>
    /// Bounds are read on first use and cached; while they stay zero-sized they are read again on
    /// each call.
    /// </summary>
    public bool ChectPointInArea(Vector3 worldPos)
    {
        if (_areaRectInWorldSpace.width == _areaRectInWorldSpace.height && _areaRectInWorldSpace.height == 0)
        {
            _areaRectInWorldSpace = Util.GetWorldSpaceRect(AreaRect);
        }
        return _areaRectInWorldSpace.Contains(worldPos);
    }

    /// <summary>
    /// Maps the pointer's horizontal position across AreaRect to a slot among the current cards.
    /// E.g. width 1000 with left edge -500 and local x 0 gives 0.5; with 4 cards that is slot 2,
    /// and with 3 cards 1.5 rounds to even, also 2.
    /// </summary>
    public int GetCardPosIndex(Vector2 screenPos)
    {
        Vector2 localPoint = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(AreaRect, screenPos, Game.Controller.CamDefaultUI, out localPoint);
        float percent = Mathf.Abs(localPoint.x - AreaRect.rect.x) / AreaRect.rect.width;
        int cardIndex = Mathf.RoundToInt(_cardDic.Count * percent);
        return cardIndex;
    }

    public bool CheckCardSelected(BattleCard card)
    {
        return _selectedCardList.Contains(card);
    }

    public virtual void UpdateArea()
    {

    }

    public virtual void OnUpdateAction()
    {

    }



    /// <summary>
    /// A known id reuses its card object and only refreshes its data; either way the card moves to
    /// the given sibling slot with base order plus that slot.
    /// </summary>
    protected virtual BattleCard AddCard(BattleCardInfo cardInfo, int index)
    {
        BattleCard card;

        if (_cardDic.TryGetValue(cardInfo.CardID, out card))
        {
            card.UpdateData(cardInfo);
        }
        else
        {
            card = CreateCard(cardInfo);
            _cardDic.Add(cardInfo.CardID, card);
        }
        card.transform.SetSiblingIndex(index);
        Util.SetWidgetRenderOrder(card.gameObject, BaseCardOrderInLayer + index, BattleAreaCardLayer);
        return card;
    }


    protected virtual bool RemoveCard(int cardID)
    {
        bool remove = false;
        BattleCard card = null;
        if (_cardDic.TryGetValue(cardID, out card))
        {
            _cardDic.Remove(cardID);
            card.DisposeCard();
            remove = true;
        }
        return remove;
    }

    /// <summary>
    /// Null leaves the area unchanged; an empty list removes every card.
    /// </summary>
    protected virtual void UpdateCards(List<BattleCardInfo> cardInfoList)
    {
        if (null == cardInfoList)
        {
            return;
        }

        // Values are copied first because RemoveCard changes the dictionary, which must not be
        // altered while it is enumerated.
        BattleCard[] array = new BattleCard[_cardDic.Count];
        _cardDic.Values.CopyTo(array, 0);

        bool existsInInfoList = false;
        for (int i = 0, count = array.Length; i < count; i++)
        {
            existsInInfoList = false;

            BattleCard card = array[i];

            for (int j = cardInfoList.Count - 1; j >= 0; j--)
            {
                if (card.CardInfo.CardID == cardInfoList[j].CardID)
                {
                    existsInInfoList = true;
                    break;
                }
            }

            if (!existsInInfoList)
            {
                this.RemoveCard(card.CardInfo.CardID);
            }
        }

        // Adding in list order makes sibling index and render order follow the list, e.g. the
        // third info gets slot 2.
        for (int i = 0, count = cardInfoList.Count; i < count; i++)
        {
            AddCard(cardInfoList[i], i);
        }
    }
}
