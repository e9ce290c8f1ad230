/*
 * Maintains the cards shown in one battle area, such as a hand or a field. Each card sits in a
 * reusable position anchor under CardContainer, and the layout group arranges those anchors.
 * UpdateCards brings the area in line with a list of card infos: it removes cards whose IDs are
 * missing, then adds or reuses the rest through AddCard, GetBattleCard and CreateCard, and finally
 * schedules a delayed sync of card positions to their anchors. The area tracks one focused card,
 * one dragged card, one card showing its description and a list of selected cards. Input is
 * forwarded to the scene controller and its animate controller, and event listeners are added in
 * Start and removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 战斗区域
/// </summary>
public class BattleArea3D : ImplMonoBehaviour
{
    #region UI_PROPERTY
    /// <summary>
    /// Parent of every anchor made by GetEmptyCardPosAnchor; Init also reads the layout group from
    /// it when LayoutGroupWidget is unset.
    /// </summary>
    public Transform CardContainer;
    public GameObject CardPosAnchorPrefab;
    [Tooltip("区域范围")]
    public RectTransform AreaRect;
    public Transform EffectTrans;
    
    [Tooltip("基础区域卡牌显示基础层级")]
    public int BaseCardOrderInLayer;
    [Tooltip("取得焦点卡牌渲染层级")]
    public int FocusCardOrderInLayer = 99;
    [Tooltip("取得焦点卡牌渲染层")]
    public string FocusCardLayer = "BattleFocusCardLayer";
    public string BattleAreaCardLayer = "BattleAreaCardLayer";

    [Space(5)]
    public DYDirectionLayoutGroup LayoutGroupWidget;
    #endregion

    #region PROPERTY
    /// <summary>
    /// 区域类型
    /// </summary>
	private BattleAreaType _areaType;
    public BattleAreaType AreaType
    {
        get { return _areaType; }
    }
    /// <summary>
    /// 游戏接口
    /// </summary>
    private BattleGame3D _game;
    public BattleGame3D Game
    {
        get { return _game; }
    }
    
    /// <summary>
    /// 当前取得焦点卡牌
    /// </summary>
    private BattleCard3D _focusingCard;
    public bool IsFocusingCard
    {
        get { return null != _focusingCard; }
    }
    public BattleCard3D FocusingCard
    {
        get { return _focusingCard; }
    }

    /// <summary>
    /// 当前显示了描述的卡牌
    /// </summary>
    private BattleCard3D _showingDescCard;
    public bool IsShowingDescCard
    {
        get { return null != _showingDescCard; }
    }
    public BattleCard3D ShowingDescCard
    {
        get { return _showingDescCard; }
    }

    /// <summary>
    /// 选中牌列表
    /// </summary>
    private List<BattleCard3D> _selectedCardList = new List<BattleCard3D>(1);
    public bool IsSelectedCard
    {
        get { return _selectedCardList.Count > 0; }
    }
    /// <summary>
    /// Looked up from the current battle info on every access using the game's owner player ID; it
    /// is not cached.
    /// </summary>
    public BattlePlayerInfo AreaPlayerInfo
    {
        get
        {
            return BattleManager.Instance.CurBattleInfo.GetPlayerInfo(Game.OwnerPlayerID);
        }
    }
    /// <summary>
    /// Only the first entry of the selected list is exposed, and SelectCard appends, so this is the
    /// earliest card that is still selected.
    /// </summary>
    public BattleCard3D SelectedCard
    {
        get
        {
            return IsSelectedCard ? _selectedCardList[0] : null;
        }
    }

    /// <summary>
    /// 当前拖动卡牌
    /// </summary>
    private BattleCard3D _dragingCard;
    public bool IsDragingCard
    {
        get { return null != _dragingCard; }
    }
    public BattleCard3D DragingCard
    {
        get { return _dragingCard; }
    }

    /// <summary>
    /// 场上卡牌列表
    /// </summary>
    protected Dictionary<int, BattleCard3D> _cardDic = new Dictionary<int, BattleCard3D>();

    /// <summary>
    /// 目标箭头
    /// </summary>
    protected BattleTargetArrow _targetArrow;

    /// <summary>
    /// 区域范围缓存
    /// </summary>
    private Rect _areaRectInWorldSpace = new Rect(0, 0, 0, 0);

    /// <summary>
    /// Pool of every anchor this area has created; empty anchors are handed out again, entries are
    /// never removed, and SetCardPosAnchorAsLast only reorders them.
    /// </summary>
    private List<BattleCard3DPosAnchor> _cachedCardPosAnchorList = new List<BattleCard3DPosAnchor>();

    public float StepZOffset = -0.02f;
    /// <summary>
    /// Seconds DelaySyncCardPosToAnchor waits before calling SyncCardPosToAnchor; 0.2 by default.
    /// </summary>
    public float DelaySyncCardPosSec = 0.2f;
    #endregion

    protected override void Start()
    {
        base.Start();
        // Effects fall back to the area rect when no dedicated transform is assigned.
        if (null == EffectTrans)
        {
            EffectTrans = this.AreaRect;
        }
        // init event
        this.InitEvent();
    }

    /// <summary>
    /// init battle area
    /// </summary>
    /// <param name="area">area type</param>
    /// <param name="game">battle game</param>
    protected void Init(BattleAreaType area, BattleGame3D game)
    {
        this._game = game;
        this._areaType = area;

        // InitEvent, called from Start, dereferences LayoutGroupWidget, so either Init runs before
        // Start or the widget is assigned in the inspector.
        if (null == LayoutGroupWidget)
        {
            LayoutGroupWidget = CardContainer.GetComponent<DYDirectionLayoutGroup>();
        }
    }

    /// <summary>
    /// init battle area event
    /// </summary>
	protected virtual void InitEvent()
    {
        // Every listener added here is removed again in RemoveEvent, which OnDestroy calls.
        LayoutGroupWidget.SpringController.OnDOTweenComplete.AddListener(OnLayoutTweenCallback);
        EventDispatcher.Instance.RegistEvent(GameEventConst.kNotifySyncCardPos, OnNotifySyncCardPos);
        EventDispatcher.Instance.RegistEvent<bool>(GameEventConst.kOnApplicationFocus, OnApplicationFocusHandler);
    }

    /// <summary>
    /// remove battle area event
    /// </summary>
    protected virtual void RemoveEvent()
    {
        LayoutGroupWidget.SpringController.OnDOTweenComplete.RemoveListener(OnLayoutTweenCallback);
        EventDispatcher.Instance.RemoveEvent(GameEventConst.kNotifySyncCardPos, OnNotifySyncCardPos);
        EventDispatcher.Instance.RemoveEvent<bool>(GameEventConst.kOnApplicationFocus, OnApplicationFocusHandler);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        this.RemoveEvent();
    }

    /// <summary>
    /// Resolves a card for this area by ID. A card the controller already holds, for example one
    /// arriving from another area, is reused and rebound. Otherwise a new card is created on a
    /// fresh shown anchor.
    /// </summary>
    protected virtual BattleCard3D GetBattleCard(BattleCardInfo cardInfo)
    {
        BattleCard3D card;
        BattleCard3DPosAnchor cardAnchor;
        BattleSceneController3D controllder = Game.Controller;
        if (!controllder.GetCard(cardInfo.CardID, out card))
        {
            cardAnchor = this.GetEmptyCardPosAnchor(true);
            card = this.CreateCard(cardInfo, cardAnchor);
        }
        else
        {
            // The old anchor is kept only while it belongs to this area; a card moving in from
            // another area gets an empty anchor here.
            if (null == card.CardPosAnchor || card.CardPosAnchor.OwnedArea != this)
            {
                cardAnchor = this.GetEmptyCardPosAnchor(true);
            }
            else
            {
                cardAnchor = card.CardPosAnchor;
            }
            // The card is taken off the controller's in-process list before it is rebound to this
            // area and refreshed with the new info.
            controllder.RemoveProcessCard(cardInfo.CardID);
            card.SetCardArea(this);
            card.UpdateData(cardInfo);
            cardAnchor.UpdateCard(card, false);
        }

        return card;
    }

    /// <summary>
    /// create a card and use cardinfo to init data
    /// </summary>
    /// <param name="cardInfo">card info</param>
    /// <param name="anchor">postion agent</param>
    /// <returns></returns>
    protected virtual BattleCard3D CreateCard(BattleCardInfo cardInfo, BattleCard3DPosAnchor anchor)
    {
        // The new card is parented under the anchor's offset container and then attached to that
        // anchor.
        BattleCard3D card = this.Game.CreateCard(cardInfo, anchor.OffsetContainer, this);
        anchor.UpdateCard(card, true, true);
        
        return card;
    }

    protected virtual BattleCard3DPosAnchor CreateCardPosAnchor(Transform parent)
    {
        // Anchors are created from the prefab and bound to this area, so OwnedArea checks in
        // GetBattleCard can recognise them.
        BattleCard3DPosAnchor anchor = UIManager.Instance.CreateUI<BattleCard3DPosAnchor>(this.CardPosAnchorPrefab, parent);
        anchor.Init(this);
        return anchor;
    }

    /// <summary>
    /// begin drag a card
    /// </summary>
    /// <param name="card">search card</param>
    public virtual void BeginDragCard(BattleCard3D card)
    {
        // Only one card drags at a time: starting a drag on a different card ends the previous
        // card's drag first.
        if ( this.IsDragingCard && this.DragingCard != card)
        {
            this.DragingCard.EndDragCard();
        }
        Game.Controller.AnimateController.BeginDragCard(card);
        this._dragingCard = card;
    }

    /// <summary>
    /// end drag a card
    /// </summary>
    public virtual void EndDragCard()
    {
        if (this.IsDragingCard)
        {
            // The animate controller is told only when a drag is actually in progress; the field
            // is cleared either way.
            Game.Controller.AnimateController.EndDragCard(DragingCard);
        }
        this._dragingCard = null;
    }

    /// <summary>
    /// trigger drag card
    /// </summary>
    /// <param name="delta">drag delta</param>
    public virtual void DragCardUpdate(Vector2 delta)
    {
        // Drag deltas arriving without an active drag are ignored.
        if (!this.IsDragingCard)
        {
            return;
        }

        Game.Controller.AnimateController.DragCard(delta);
    }

    /// <summary>
    /// a card pressup handle
    /// </summary>
    /// <param name="card"></param>
    public virtual void DoCardPressRelease(BattleCard3D card, Vector2 pos)
    {
        // When a card is selected, the release acts on that selected card rather than on the
        // pressed one, then ends its drag.
        BattleCard3D tCard = (IsSelectedCard) ? SelectedCard : card;
        tCard.CheckPlayCard(pos);
        tCard.EndDragCard();
    }

    /// <summary>
    /// card focus call back
    /// </summary>
    /// <param name="card">focus card</param>
    public virtual void FocusCard(BattleCard3D card, bool focus)
    {
        // Unfocusing while nothing is focused does nothing. Example: A is focused and FocusCard(B,
        // true) is called, so A loses focus and B becomes the focus. Calling FocusCard(B, false)
        // then clears the field.
        if (!focus && !IsFocusingCard)
        {
            return;
        }

        if(null != _focusingCard && card != _focusingCard)
        {
            _focusingCard.OnFocus(false);
        }

        card.OnFocus(focus);
        this._focusingCard = focus ? card : null;
    }

    /// <summary>
    /// set card as select status
    /// if select need wait battle controller call back
    /// but select card effect would change at once
    /// </summary>
    /// <param name="card">cur card</param>
    /// <param name="isSelect"></param>
    public virtual void SelectCard(BattleCard3D card, bool isSelect)
    {
        // Deselecting when no card is selected returns early; the Contains check keeps a card from
        // being listed twice.
        if (!isSelect && !this.IsSelectedCard)
        {
            return;
        }

        if (isSelect && !this._selectedCardList.Contains(card))
        {
            this._selectedCardList.Add(card);
        }
        else if(!isSelect)
        {
            this._selectedCardList.Remove(card);
        }

        if (isSelect)
        {
            // The controller is notified on every select call, even when the card was already in
            // the list.
            Game.Controller.SelectCard(card.CardInfo);
        }
        else
        {
            Game.Controller.UnSelectCard(card.CardInfo);
        }

        // A selected or deselected card always drops its focus highlight.
        card.OnFocus(false);
    }

    /// <summary>
    /// select a card as target
    /// </summary>
    /// <param name="card">select card</param>
    /// <param name="isSelect">true for select, false for cancel</param>
    public virtual void SelectForTarget(BattleCard3D card, bool isSelect)
    {
        Game.Controller.SelectCardForTarget(card.CardInfo, isSelect);
    }

    /// <summary>
    /// unselect all card
    /// </summary>
    public virtual void UnSelectCardAll()
    {
        // Clears both normal selection and target selection on every card in the area, then ends
        // any drag in progress.
        foreach (BattleCard3D card in _cardDic.Values)
        {
            card.SelectCard(false);
            card.SelectForTarget(false);
        }
        
        if(this.IsDragingCard)
        {
            this.DragingCard.EndDragCard();
        }
    }
    /// <summary>
    /// play card 
    /// </summary>
    /// <param name="card"></param>
    /// <param name="playArea"></param>
    /// <param name="cardPosIndex"></param>
    public virtual void PlayCard(BattleCard3D card, BattleArea3D playArea, int cardPosIndex = 0)
    {
        DYLogger.Log("PlayCard " + card + " " + playArea);
        BattleFieldTargetInfo fieldInfo;
        // Only a BattleField3D target supplies real field info; any other area sends
        // BattleFieldTargetInfo.Empty.
        if (playArea is BattleField3D)
        {
            fieldInfo = (playArea as BattleField3D).FieldInfo;
        }
        else
        {
            fieldInfo = BattleFieldTargetInfo.Empty;
        }

        // The card is marked as in process before the use request is sent; if the result reports
        // failure, it is unmarked and animated back to the hand.
        Game.Controller.AddProcessCard(card);
        Game.Controller.BattleUseCard(card.CardInfo, fieldInfo, cardPosIndex, (useRet) =>
        {
            if (!useRet)
            {
                Game.Controller.RemoveProcessCard( card.CardInfo.CardID );
                Game.Controller.AnimateController.ReturnToHand(card);
            }
        });
    }


    public bool CheckPointInArea(Vector3 worldPos)
    {
        // The world-space rect is computed lazily on first use and cached; a zero-size result is
        // recomputed on every call.
        if (_areaRectInWorldSpace.width == _areaRectInWorldSpace.height && _areaRectInWorldSpace.height == 0)
        {
            _areaRectInWorldSpace = Util.GetWorldSpaceRect(AreaRect);
        }

        return _areaRectInWorldSpace.Contains(worldPos);
    }

    /// <summary>
    /// get card pos index by screenPos
    /// </summary>
    /// <param name="screenPos"></param>
    /// <returns></returns>
    public int GetCardPosIndex(Vector2 screenPos)
    {
        Vector2 localPosition = Vector2.zero;
        // The screen point is turned into AreaRect local space, and its distance from the rect's
        // left edge, as a fraction of the width, is scaled by the card count. Example: with 4
        // cards, rect.x -400 and width 800, local x 0 gives 400/800 = 0.5 and index 2. Points
        // outside the rect can yield values below 0 or above the count.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(this.AreaRect, screenPos, Game.Controller.CamDefault, out localPosition);
        
        // 计算当前打出点在 区域范围占比
        float percentPos = Mathf.Abs(localPosition.x - this.AreaRect.rect.x) / this.AreaRect.rect.width;
        // 根据多少张卡牌 计算出插入到第几个位置
        int index = Mathf.RoundToInt(this._cardDic.Count * percentPos);
        return index;
    }


    /// <summary>
    /// check card status
    /// </summary>
    /// <param name="card">cur cark</param>
    /// <returns></returns>
    public bool CheckCardSelected(BattleCard3D card)
    {
        return _selectedCardList.Contains(card);
    }


    public virtual void UpdateArea()
    {
    }
    public virtual void OnUpdateAction()
    {
        UpdateCardSelection();
    }

    /// <summary>
    /// 取得card 详细信息展示面板
    /// </summary>
    /// <param name="show"></param>
    /// <param name="card"></param>
    public virtual void ShowCardDescPanel(bool show, BattleCard3D card)
    {
        // The same call shows or hides the panel; the passive description is filled in only when
        // showing, and the tracked card is cleared on hide.
        CardDescPanel panel = UIManager.Instance.ShowUI<CardDescPanel>(show, card.CardInfo.BaseInfo, card.RectTrans, true, true);

        if (show)
        {
            // 展示卡牌的被动技能
            panel.ShowCardPassiveDesc(BattleManager.Instance.CurBattleInfo.IsMainLeaderCard(card.CardInfo));
        }

        this._showingDescCard = show ? card : null;
    }

    public bool GetCard(int cardID, out BattleCard3D card)
    {
        // A dictionary hit counts only while the stored card and its GameObject are still alive; a
        // destroyed card reports false even though its key remains.
        bool exist = _cardDic.TryGetValue(cardID, out card);
        if(exist)
        {
            exist = null != card && null != card.gameObject;
        }
        return exist;
    }

    public BattleCard3DPosAnchor GetEmptyCardPosAnchor(bool show)
    {
        BattleCard3DPosAnchor anchor = null;
        // Returns the first pooled anchor without a card, or creates and pools a new one. When it
        // is shown, the horizontal layout is recalculated so the layout group includes it.
        for (int i = 0, count = _cachedCardPosAnchorList.Count; i < count; ++i)
        {
            if(!_cachedCardPosAnchorList[i].ContainedCard)
            {
                anchor = _cachedCardPosAnchorList[i];
                break;
            }
        }
        if(null == anchor)
        {
            anchor = CreateCardPosAnchor(CardContainer);
            _cachedCardPosAnchorList.Add(anchor);
        }

        anchor.Show(show);
        if(show)
        {
            LayoutGroupWidget.CalculateLayoutInputHorizontal();
        }
        return anchor;
    }

    public bool SetCardPosAnchorAsLast(BattleCard3DPosAnchor anchor)
    {
        bool setAsLast = false;
        // Moves the anchor to the end of the pool, which GetEmptyCardPosAnchor scans from the
        // front. Returns false when the anchor is not pooled here.
        for (int i = _cachedCardPosAnchorList.Count - 1; i >= 0; --i)
        {
            if(_cachedCardPosAnchorList[i] == anchor)
            {
                _cachedCardPosAnchorList.RemoveAt(i);
                _cachedCardPosAnchorList.Add(anchor);
                setAsLast = true;
                break;
            }
        }

        return setAsLast;
    }

    public void ShowBattleTargetArrow(BattleCard3D card)
    {
        // The arrow effect is created once and reused; later calls replay it and retarget it to
        // the new card.
        if (null == _targetArrow)
        {
            this._targetArrow = Game.Controller.EffectController.ShowEffect(BattleEffectName.kTargetArrow, card.transform, false, false) as BattleTargetArrow;
        }
        this._targetArrow.KeepAttachObj = false;
        this._targetArrow.Play();
        this._targetArrow.SetTarget(card.transform);
        // The card is stored on the arrow so HideBattleTargetArrow can return it to the hand.
        this._targetArrow.UserData = card;

        Game.Controller.AnimateController.TweenCardUpToFocus(card);
        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnShowBattleTargetArrow);
    }

    public void HideBattleTargetArrow()
    {
        if (null != _targetArrow)
        {
            // Hiding kills the effect but keeps the reference, so the next ShowBattleTargetArrow
            // replays the same arrow. The guide event fires even when no arrow exists.
            BattleCard3D card = _targetArrow.UserData as BattleCard3D;
            if (null != card)
            {
                Game.Controller.AnimateController.ReturnToHand(card, false);
            }
            this._targetArrow.KillEffect();
        }
        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnHideBattleTargetArrow);
    }

    public void GetAdjacentCard(BattleCard3D centerCard, out BattleCard3D left, out BattleCard3D right)
    {
        left = right = null;
        // Neighbours are taken from the order in which the dictionary enumerates its values, not
        // from anchor or layout order.
        BattleCard3D[] cards = new BattleCard3D[_cardDic.Count];
        _cardDic.Values.CopyTo(cards, 0);
        for (int i = 0, count = cards.Length; i < count; ++i)
        {
            if(cards[i] == centerCard)
            {
                if(i - 1 >= 0)
                {
                    left = cards[i - 1];
                }
                if(i + 1 < count)
                {
                    right = cards[i + 1];
                }
                return;
            }
        }
    }

    /// <summary>
    /// 清理对战数据（战斗结束）
    /// </summary>
    public void ClearBattleData()
    {
        // Cards are copied out first because disposing may touch the dictionary; null entries are
        // skipped. Pooled anchors are left in place.
        BattleCard3D[] cards = new BattleCard3D[this._cardDic.Count];
        this._cardDic.Values.CopyTo(cards, 0);
        for (int i = cards.Length - 1; i >= 0; --i)
        {
            BattleCard3D card = cards[i];
            if (null == card)
            {
                continue;
            }
            card.DisposeCard(true);
        }
        this._cardDic.Clear();
    }
    #region FOR INTERNAL OPERATE
    /// <summary>
    /// add a battle card to battle area
    /// </summary>
    /// <param name="cardInfo"></param>
    protected virtual BattleCard3D AddCard(BattleCardInfo cardInfo, int index)
    {
        BattleCard3D card;
        BattleCard3DPosAnchor anchor = null;
        // A live card already in this area is only refreshed with the new data; otherwise it is
        // resolved through GetBattleCard and stored.
        if(GetCard(cardInfo.CardID, out card))
        {
            card.UpdateData(cardInfo);
            anchor = card.CardPosAnchor;
        }
        else
        {
            card = this.GetBattleCard(cardInfo);
            anchor = card.CardPosAnchor;
            // update card dic
            if (this._cardDic.ContainsKey(cardInfo.CardID))
            {
                // A key can remain for a destroyed card, since GetCard returns false for it, so
                // the entry is overwritten rather than added.
                this._cardDic[cardInfo.CardID] = card;
            }
            else
            {
                this._cardDic.Add(cardInfo.CardID, card);
            }
        }
        // The anchor's sibling position is refreshed on both paths, whether the card was reused or
        // newly stored.
        anchor.SetSiblingIndex();
        return card;
    }
    
    /// <summary>
    /// 移除卡牌
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    public virtual bool RemoveCard(BattleCard3D card)
    {
        bool ret = false;
        if (null != card)
        {
            // A null card removes nothing and returns false.
            ret = RemoveCard(card.CardInfo.CardID);
        }
        return ret;
    }

    /// <summary>
    /// 移除卡牌
    /// </summary>
    /// <param name="cardID"></param>
    /// <returns></returns>
    protected virtual bool RemoveCard(int cardID)
    {
        bool ret = false;
        BattleCard3D card = null;
        // Returns true only when the ID was present; the card object itself is not destroyed here.
        if(this._cardDic.TryGetValue(cardID, out card))
        {
            _cardDic.Remove(cardID);
            if(card.Area == this)// 不是回手牌 则播消失动画
            {
                Game.Controller.AddProcessCard(card);
            }
            ret = true;
        }
        return ret;
    }

    /// <summary>
    /// 更新 游戏卡牌
    /// </summary>
    /// <param name="cardInfoList"></param>
    /// <returns></returns>
    protected virtual void UpdateCards(List<BattleCardInfo> cardInfoList)
    {
        if (null == cardInfoList)
        {
            return;
        }

        // 移除不存在的牌
        BattleCard3D[] cards = new BattleCard3D[this._cardDic.Count];
        // The values are copied to an array because RemoveCard changes the dictionary while this
        // loop runs.
        this._cardDic.Values.CopyTo(cards, 0);
        bool exist = false;
        BattleCard3D card = null;
        for (int i = 0, count = cards.Length; i < count; i++)
        {
            exist = false;
            card = cards[i];
            for (int j = cardInfoList.Count - 1; j >= 0; --j)
            {
                if (card.CardInfo.CardID == cardInfoList[j].CardID)
                {
                    exist = true;
                    break;
                }
            }
            // A card whose ID is absent from the incoming list is removed; an empty list therefore
            // removes every card.
            if (!exist)
            {
                this.RemoveCard(card.CardInfo.CardID);
            }
        }

        // add new created card
        for (int i = 0, count = cardInfoList.Count; i < count; ++i)
        {
            // Cards are added in list order, so reused and new cards both get their anchors'
            // sibling positions refreshed.
            this.AddCard(cardInfoList[i], i);
        }

        // Positions are synced after a delay rather than at once, giving anchors time to settle in
        // the layout.
        this.DelaySyncCardPosToAnchor();
    }

    /// <summary>
    /// 更新选择状态
    /// </summary>
    protected virtual void UpdateCardSelection()
    {
        BattleInfo battleInfo = BattleManager.Instance.CurBattleInfo;
        foreach (BattleCard3D card in _cardDic.Values)
        {
            // A card counts as selectable when the battle rules allow it or when it is a valid
            // target for the currently selected card; this runs on every OnUpdateAction.
            card.SetSelectable(battleInfo.CheckCardAvailable(card.CardInfo) || this.Game.Controller.CheckSelectedCardAvailableCardTarget(card.CardInfo.CardID));
        }
    }

    protected virtual void ClearCardSelectableEffect()
    {
        foreach(BattleCard3D card in _cardDic.Values)
        {
            card.ShowSelectableEffect(false);
            card.ShowGoldCardAppearBGEffect(false);
        }
    }

    public virtual void SyncCardPosToAnchor()
    {
        // Asks every pooled anchor, walking from the end, to move its card to the anchor's
        // position.
        for (int i = _cachedCardPosAnchorList.Count - 1; i >= 0; --i)
        {
            _cachedCardPosAnchorList[i].UpdateSyncCardPos();
        }
    }

    /// <summary>
    /// 延迟同步卡牌位置
    /// </summary>
    protected virtual void DelaySyncCardPosToAnchor()
    {
        // Queues SyncCardPosToAnchor on the main thread to run after DelaySyncCardPosSec seconds.
        Loom.QueueOnMainThreadWithDely(SyncCardPosToAnchor, DelaySyncCardPosSec);
    }

    /// <summary>
    /// 重置卡牌闲置状态
    /// </summary>
    private void ResetCardIdleStat()
    {
        foreach (BattleCard3D card in _cardDic.Values)
        {
            ResetCardIdleStat(card);
        }
    }

    private void ResetCardIdleStat(BattleCard3D card)
    {
        if (null == card)
        {
            return;
        }
        // Called when the application regains focus: a card still marked as long-pressed is
        // released, and the focused card is unfocused.
        if (card.IsLongPressing)
        {
            card.DoLongPressRelease();
        }

        if (this.FocusingCard == card)
        {
            card.FocusCard(false);
        }
    }
    #endregion

    #region CALL BACK HANDLE
    private void OnLayoutTweenCallback()
    {
    }
    #endregion

    #region EVENT HANDLER
    private object OnNotifySyncCardPos(string eventName, params object[] args)
    {
        SyncCardPosToAnchor();
        return null;
    }
    /// <summary>
    /// Only regaining focus resets card states; losing focus is ignored.
    /// </summary>
    private object OnApplicationFocusHandler(string eventName, bool focus)
    {
        if (focus)
        {
            ResetCardIdleStat();
        }
        return null;
    }
    #endregion
}
