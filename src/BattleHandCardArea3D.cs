/*
 * Keeps the local hand-card row of a 3D battle in step with the player's hand info and drives its
 * scroll rect. UpdateArea and the kNotifyUpdateHandCards event both end in UpdateHandCards. That
 * method raises _newCard2Center only while the base UpdateCards runs, so the AddCard and
 * DelaySyncCardPosToAnchor overrides called during it can start new cards at CenterTrans and hold
 * back their snap to anchors. Every refresh or fetched card restarts a countdown, and Update keeps
 * re-laying out the scroll content until it runs out. Event handlers toggle drag permission, clear
 * selection effects around drags, and empty the controller's process-card set at game start or
 * initial-hand confirmation.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleHandCardArea3D : BattleArea3D
{
    public DYScrollRect AreaScrollRect;
    public Transform CenterTrans;
    /// <summary>
    /// Seconds that UpdateAreaScroll keeps refreshing child transforms after each
    /// BeginUpdateAreaScroll; at 2.0 and 60 frames per second that is about 120 refreshes.
    /// </summary>
    public float UpdateAreaScrollDuration = 2.0f;

    /// <summary>
    /// Remaining relayout time; while positive, Update calls UpdateChildTransform every frame.
    /// </summary>
    float _updateAreaScrollTime = 0;
    /// <summary>
    /// True only inside UpdateHandCards(true) while UpdateCards runs; AddCard and
    /// DelaySyncCardPosToAnchor read it to choose the center-entry path.
    /// </summary>
    bool _newCard2Center = false;
    /// <summary>
    /// Pointer position at the last show request, or zero after a hide; lets ShowCardDescPanel
    /// ignore a repeated show while the pointer has not moved.
    /// </summary>
    Vector3 _showCardDescPanelPos = Vector2.zero;

    // 初始化
    public void Init(BattleGame3D game)
    {
        // Registers this area with the base class as the hand type before the CenterTrans fallback
        // below.
        Init(BattleAreaType.kHand, game);

        // Without an assigned CenterTrans, cards brought in to the center start from the scroll
        // content's position.
        if (null == CenterTrans)
        {
            CenterTrans = AreaScrollRect.content;
        }
    }

    /************************************************************************/
    /*  重载                                                                                     */
    /************************************************************************/
    protected override void InitEvent()
    {
        base.InitEvent();
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_enter_idle>(OnEnterIdleHandler); // 进入牌局的太极状态
        EventDispatcher.Instance.RegistEvent<BattleCard3D>(GameEventConst.kOnCardBeginDrag, OnCardBeginDrag); // 卡牌开始拖动回调
        EventDispatcher.Instance.RegistEvent<BattleCard3D>(GameEventConst.kOnCardEndDrag, OnCardEndDrag); // 卡牌结束拖动回调
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_require_confirm_init_card>(OnRequireConfirmInitCard); // 手牌请求确认
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_gamestart>(OnLogGameStart); // 游戏开始
        // The bool payload is passed through as toCenter to UpdateHandCards.
        EventDispatcher.Instance.RegistEvent<bool>(GameEventConst.kNotifyUpdateHandCards, OnNotifyUpdateHandCards);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        // Mirrors InitEvent handler by handler so that no registration outlives this area.
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_enter_idle>(OnEnterIdleHandler);
        EventDispatcher.Instance.RemoveEvent<BattleCard3D>(GameEventConst.kOnCardBeginDrag, OnCardBeginDrag);
        EventDispatcher.Instance.RemoveEvent<BattleCard3D>(GameEventConst.kOnCardEndDrag, OnCardEndDrag);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_require_confirm_init_card>(OnRequireConfirmInitCard);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_gamestart>(OnLogGameStart);
        EventDispatcher.Instance.RemoveEvent<bool>(GameEventConst.kNotifyUpdateHandCards, OnNotifyUpdateHandCards);
    }

    // 更新战斗区域所有卡牌
    public override void UpdateArea()
    {
        base.UpdateArea();
        // 没有游戏开始message 或者挥发牌的时候不更新手牌
        if (BattleManager.Instance.CurBattleInfo.LogGameStart || !BattleManager.Instance.RequireConfirmInitCard)
        {
            if (!Game.Controller.IsPlayingInitHandCardAnim())
            {
                UpdateHandCards(false);
            }
        }
        BeginUpdateAreaScroll();
    }

    // 更新手牌
    void UpdateHandCards(bool toCenter)
    {
        // Set before UpdateCards and cleared right after, so only the AddCard and delay-sync calls
        // made during this update take the center path.
        _newCard2Center = toCenter;
        List<BattleCardInfo> showCards = AreaPlayerInfo.HandCardInfoList;
        UpdateCards(showCards);
        _newCard2Center = false;
    }

    // 延时设置卡牌的位置至目标位置
    protected override void DelaySyncCardPosToAnchor()
    {
        // Normal case snaps after DelaySyncCardPosSec; the center case also waits for the spring
        // layout plus 0.5 s, e.g. spring 0.3 s and delay 0.2 s gives 1.0 s.
        float delay = DelaySyncCardPosSec;
        if (_newCard2Center)
        {
            delay = LayoutGroupWidget.SpringController.Duration + DelaySyncCardPosSec + 0.5f; // 额外增加0.5s的时间
            Loom.QueueOnMainThreadWithDely(() =>
            {
                // After the cards have travelled from the center, each one leaves the process set
                // and its anchor takes it immediately, before the general position sync.
                foreach (var kvp in _cardDic)
                {
                    Game.Controller.RemoveProcessCard(kvp.Value.CardInfo.CardID); // 去除过程状态
                    kvp.Value.CardPosAnchor.UpdateCard(kvp.Value, true, true); // 更新坑位的卡牌，立即替换，更新
                }
                SyncCardPosToAnchor();
                // Raised only after anchors and positions have been synced.
                EventDispatcher.Instance.DispatchEvent(12001);
            }, delay);
        }
        else
        {
            Loom.QueueOnMainThreadWithDely(SyncCardPosToAnchor, delay);
        }
    }

    // 添加战斗卡牌
    protected override BattleCard3D AddCard(BattleCardInfo cardInfo, int index)
    {
        BattleCard3D cardGo = base.AddCard(cardInfo, index);
        // Cards added in center mode start at CenterTrans and are marked as in process, which
        // keeps ShowCardDescPanel from returning them to the hand until the delayed sync removes
        // the mark.
        if (_newCard2Center)
        {
            Game.Controller.AddProcessCard(cardGo); // 添加手牌动画状态
            cardGo.RectTrans.position = CenterTrans.position; // 设置为起始位置
        }

        return cardGo;
    }

    protected override BattleCard3D GetBattleCard(BattleCardInfo cardInfo)
    {
        BattleCard3D card = base.GetBattleCard(cardInfo);
        // Any fetched card restarts the scroll relayout window.
        BeginUpdateAreaScroll();

        return card;
    }

    // 显示手牌区域信息面板
    public override void ShowCardDescPanel(bool show, BattleCard3D card)
    {
        // 更新画面时，鼠标未移动，且为show时，不更新
        if (show && _showCardDescPanelPos == Util.GetPointerPos())
        {
            return;
        }

        _showCardDescPanelPos = show ? Util.GetPointerPos() : Vector3.zero;
        // 换了面前展示的卡牌
        if (null != ShowingDescCard && ShowingDescCard != card)
        {
            ShowingDescCard.ShowFocusingEffect(false);
            if (Game.OwnerPlayerID == InfoManager.Instance.PlayerID && null != ShowingDescCard.CardPosAnchor) // 将上一个卡牌插入
            {
                Game.Controller.AnimateController.ReturnToHand(ShowingDescCard, false);
            }
        }
        base.ShowCardDescPanel(show, card);

        // 设置使其朝向摄像机
        card.ShowFocusingEffect(show);

        // Only anchored cards in the local player's own area move: a show lifts the card to focus,
        // and a hide returns it unless it is selected or still a process card.
        if (Game.OwnerPlayerID == InfoManager.Instance.PlayerID && null != card.CardPosAnchor)
        {
            if (show)
            {
                Game.Controller.AnimateController.TweenCardUpToFocus(card);
            }
            else if (!card.IsSelected)
            {
                BattleCard3D processCard;
                if (!Game.Controller.GetProcessCard(card.CardInfo.CardID, out processCard))
                {
                    Game.Controller.AnimateController.ReturnToHand(card, false);
                }
            }
        }
    }

    /************************************************************************/
    /*  update                                                                                                       */
    /************************************************************************/
    // 开始刷新手牌的scrollRect
    void BeginUpdateAreaScroll()
    {
        // Child items are cached before the countdown starts, so UpdateChildTransform works on the
        // current set.
        AreaScrollRect.CachedChildItem();
        _updateAreaScrollTime = UpdateAreaScrollDuration;
    }

    // 刷新手牌的scrollRect
    void UpdateAreaScroll()
    {
        // The last frame can take the countdown below zero, which simply ends the refresh.
        if (_updateAreaScrollTime > 0)
        {
            _updateAreaScrollTime -= Time.deltaTime;
            AreaScrollRect.UpdateChildTransform();
        }
    }

    void Update()
    {
        UpdateAreaScroll();
    }

    /************************************************************************/
    /*  Event                                                                                                     */
    /************************************************************************/
    // 进入战斗太极状态刷新卡牌点击状态
    object OnEnterIdleHandler(string eventName, params object[] args)
    {
        // Only the owner's own area changes drag state; every card becomes draggable exactly when
        // the current round belongs to the owner.
        if (Game.OwnerPlayerID != InfoManager.Instance.PlayerID)
        {
            return null;
        }

        int curRoundPlayerID = BattleManager.Instance.CurBattleInfo.CurRoundPlayerID; // 当前回合玩家ID
        foreach (var kvp in _cardDic)
        {
            kvp.Value.SetDragEnable(curRoundPlayerID == Game.OwnerPlayerID);
        }
        return null;
    }

    // 卡牌开始拖动，则去除可操作的特效
    object OnCardBeginDrag(string eventName, BattleCard3D card)
    {
        ClearCardSelectableEffect();
        return null;
    }

    // 卡牌拖动结束，刷新可操作状态
    object OnCardEndDrag(string eventName, BattleCard3D card)
    {
        UpdateCardSelection();
        return null;
    }

    object OnRequireConfirmInitCard(string eventName, params object[] args)
    {
        Game.Controller.ClearProcessCard(); // 清空所有卡牌的中间状态
        return null;
    }

    // 游戏开始
    object OnLogGameStart(string eventName, params object[] args)
    {
        Game.Controller.ClearProcessCard(); // 清空所有卡牌的中间状态
        return null;
    }

    object OnNotifyUpdateHandCards(string eventName, bool toCenter)
    {
        // toCenter true brings newly added cards in from CenterTrans.
        UpdateHandCards(toCenter);
        return null;
    }

}
