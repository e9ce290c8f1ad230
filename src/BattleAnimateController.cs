/*
 * Turns server gameplay log events into card animations for the 3D battle scene and plays them
 * through one queue looper that Update ticks every frame. Each log handler builds a list of
 * queueable entries (tweens, effects, timed empty entries), reverses it and hands it to the
 * looper. Queued tweens are clones of the inspector templates, pooled per tween group by
 * GetTweenWidget, while drag and long-press lifts play the templates directly. Shared lists track
 * cards mid-tween, processing cards that are raised, banished card IDs and stratagem cards waiting
 * to show their effect. Almost every path uses the scene controller, so Init(controller) has to
 * run before log events arrive.
 */
using DG.Tweening;
using LitJson;
using static SprotoType.s2c;

using System;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
using System.Reflection;

/// <summary>
/// The inspector tween references act as templates: queued animations play pooled clones of them,
/// and only the drag lift, the focus lift and the processing raise configure a template or its
/// clone directly.
/// </summary>
public class BattleAnimateController : ImplMonoBehaviour
{
    /// <summary>
    /// Template for generic card moves between areas; CreateMoveAnim clones it through
    /// GetTweenWidget unless another template is passed.
    /// </summary>
    [Space(10)]
    [Tooltip("移动牌动画(如区域间移动)")]
    public BattleTweenMoveCard TweenMoveWidget;
    [Space(10)]
    [Tooltip("拖拽牌拉起位移动画")]
    public DOTweenSequence TweenHandCardUp;
    [Tooltip("返回手牌位置动画")]
    public DOTweenSequence TweenHandCardDown;
    [Tooltip("拖拽牌控制动画")]
    public BattleCard3DDragItem DragHandCardWidget;
    [Space(10)]
    [Tooltip("使用牌到场上动画")]
    public BattleTweenMoveCard TweenPlayCard;
    [Tooltip("牌被摧毁进入弃牌堆动画")]
    public DOTweenSequence TweenDestroyCard;
    [Tooltip("长按手牌时, 卡牌弹起的高度偏移")]
    public float ZOffset = -1f;
    [Tooltip("长按手牌时, 卡牌弹起的竖直方向上的偏移")]
    public float UpToFocusYOffset = 0.8f;
    [Space(10)]
    [Tooltip("长按手牌弹起动画")]
    public DOTweenSequence TweenHandCardUpToFocus;
    [Space(10)]
    [Tooltip("弃置手牌动画")]
    public DOTweenSequence TweenDiscardHandCard;
    [Tooltip("从手牌弃置牌时, 动画偏移")]
    public Vector3 DiscardCardUpOffset = new Vector3(0, 1f, 0);
    [Space(10)]
    [Tooltip("使用计策牌移动动画")]
    public BattleTweenMoveCard TweenUseStratagemCard;
    [Tooltip("使用计策牌移动动画停留位置(敌方)")]
    public Transform UseStragateEffectPosEnemy;
    [Tooltip("使用计策牌移动动画停留位置(我方)")]
    public Transform UseStragateEffectPosSelf;
    [Tooltip("使用计策牌移动动画播放完毕后, 牌最少停留时间")]
    public float StratagemCardShowingDuration = 1f;

    [Space(10)]
    [Tooltip("当前正在处理牌弹起动画")]
    public DOTweenSequence TweenProcessingCardUp;
    [Tooltip("需要响应操作时, 焦点牌(如给闪电选择目标时, 将要作为目标的卡牌)弹起偏移")]
    public Vector3 ProcessingCardUpOffset = new Vector3(0, 0.5f, -0.5f);

    #region 全局动画控制

    /// <summary>
    /// One blocking empty entry per key, kept only while that key holds the block; IsBlockAllAnim
    /// is true while at least one key is stored.
    /// </summary>
    private Dictionary<BlockAllAnimKey, BattleEmptyAnimInfo> _blockAnimInfoDic = new Dictionary<BlockAllAnimKey, BattleEmptyAnimInfo>();

    public bool IsBlockAllAnim
    {
        get
        {
            return _blockAnimInfoDic.Count > 0;
        }
    }

    #endregion

    #region 动画队列

    // 记录使用过的弹出框, 记录它们都可以重用该框体
    private Dictionary<string, List<DOTweenSequence>> _cachedTweenWidgetDic = new Dictionary<string, List<DOTweenSequence>>();

    #endregion


    #region 生命周期

    protected override void Start()
    {
        base.Start();
        Init();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Mirrors InitEvent handler for handler so the dispatcher and the lift template keep no
        // callback into a destroyed component.
        RemoveEvent();
    }

    public void Init(BattleSceneController3D controller)
    {
        // Sets the scene controller; this is separate from the private Init that Start calls,
        // which only registers events.
        _controller = controller;
    }

    private void Init()
    {
        InitEvent();
    }

    #endregion

    #region 事件监听

    private void InitEvent()
    {
        // Subscribed on the template instance only, because TweenCardUp plays the template itself;
        // completion hands the card to the drag widget.
        TweenHandCardUp.OnDoTweenCommpleteAction += OnTweenHandCardUpComplete;

        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_use_card>(OnLogUseCard);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_move_card>(OnLogMoveCard);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_draw_card>(OnLogDrawCard);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_endround>(OnLogEndRound);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_startround>(OnLogStartRound);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_response_to_event>(OnResponseToEvent);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_finish_operation>(OnFinishOperation);
        // Raised with a BattleTweenMoveCard argument; the handler uses its event tag to decide
        // whether to check pending stratagem effects.
        EventDispatcher.Instance.RegistEvent<BattleTweenMoveCard>(GameEventConst.kNotifyTweenMoveCardComplete, OnNotifyTweenMoveCardComplete);
    }

    private void RemoveEvent()
    {
        TweenHandCardUp.OnDoTweenCommpleteAction -= OnTweenHandCardUpComplete;
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_use_card>(OnLogUseCard);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_move_card>(OnLogMoveCard);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_draw_card>(OnLogDrawCard);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_endround>(OnLogEndRound);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_startround>(OnLogStartRound);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_response_to_event>(OnResponseToEvent);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_finish_operation>(OnFinishOperation);
        EventDispatcher.Instance.RemoveEvent<BattleTweenMoveCard>(GameEventConst.kNotifyTweenMoveCardComplete, OnNotifyTweenMoveCardComplete);
    }
    #endregion

    #region 设置时动画开关

    /// <summary>
    /// With value true and a new key, a blocking empty entry with no duration is queued and stored
    /// under the key; with value false and a known key, that entry is marked done and the key is
    /// dropped. Setting true twice for one key, or false for an unknown key, only logs an error and
    /// changes nothing.
    /// </summary>
    public void SetBlockAllAnim(bool value, BlockAllAnimKey blockKey)
    {
        BattleEmptyAnimInfo blockEmptyAnimInfo = null;
        if (_blockAnimInfoDic.TryGetValue(blockKey, out blockEmptyAnimInfo))
        {
            if (!value)
            {
                blockEmptyAnimInfo.SetDone();
                _blockAnimInfoDic.Remove(blockKey);
            }
            else
            {
                DYLogger.LogError("SetBlockAllAnim fail, cannot set the same blockKey twice!");
            }
        }
        else
        {
            if (value)
            {
                blockEmptyAnimInfo = new BattleEmptyAnimInfo();
                blockEmptyAnimInfo.SetBlockQueue(value);
                // Goes through the one-argument overload, so the block entry is queued with insert
                // set to true.
                BattleAnimEnQueue(blockEmptyAnimInfo);
                _blockAnimInfoDic.Add(blockKey, blockEmptyAnimInfo);
            }
            else
            {
                DYLogger.LogError("SetBlockAllAnim fail, blockKey not found! " + blockKey);
            }
        }
    }

    #endregion

    #region 共享方法
    /// <summary>
    /// Returns whatever the looper currently has at its head, which may be an entry that is already
    /// playing.
    /// </summary>
    public IQueueble GetLastQueueData()
    {
        return _animQueueLooper.Peek();
    }

    /// <summary>
    /// Convenience form that queues with insert set to false.
    /// </summary>
    public void BattleEmptyAnimEnQueue(float duration, System.Action<object> playAction = null, object userData = null)
    {
        BattleEmptyAnimEnQueue(duration, playAction, userData, false);
    }
    public void BattleEmptyAnimEnQueue(float duration, System.Action<object> playAction, object userData, bool insert)
    {
        BattleEmptyAnimInfo anim = CreateEmptyAnimEnQueue(duration, playAction, userData);
        BattleAnimEnQueue(anim, insert);
    }
    /// <summary>
    /// 创建一个只等待 duration 时间的空动画, playAction 会在真正播放时执行
    /// </summary>
    /// <param name="duration"></param>
    /// <param name="playAction"></param>
    /// <param name="userData"></param>
    /// <returns></returns>
    public BattleEmptyAnimInfo CreateEmptyAnimEnQueue(float duration, System.Action<object> playAction, object userData)
    {
        // Negative durations are clamped, so -0.3 becomes a zero-length wait.
        if (duration < 0f)
        {
            duration = 0f;
        }
        BattleEmptyAnimInfo anim = new BattleEmptyAnimInfo(duration);
        // Every entry made here starts as blocking; ResetProcessingCardUp switches it off
        // afterwards for its per-card resets.
        anim.SetBlockQueue(true);
        anim.SetPlayAction(playAction, userData);
        return anim;
    }

    /// <summary>
    /// Note that the one-argument overload passes insert = true, which queues the entry after what
    /// is already queued, while callers that want the entry to play next pass false.
    /// </summary>
    public void BattleAnimEnQueue(IQueueble anim) 
    {
        BattleAnimEnQueue(anim, true);
    }
    /// <summary>
    /// A null list is logged and dropped without reaching the looper.
    /// </summary>
    public void BattleAnimEnQueue(List<IQueueble> animList, bool insert)
    {
        if(null == animList)
        {
            DYLogger.LogError("BattleAnimEnQueue fail!, try to enqueue a null list");
            return;
        }
        _animQueueLooper.Enqueue(animList, insert);
    }
    public void BattleAnimEnQueue(IQueueble anim, bool insert)
    {
        if (null == anim)
        {
            DYLogger.LogError("BattleAnimEnQueue fail!, try to enqueue a null data");
            return;
        }
        _animQueueLooper.Enqueue(anim, insert);
    }
    /// <summary>
    /// Returns the list so a null destination can be replaced by a new one; the callers here always
    /// pass an existing list and ignore the return value.
    /// </summary>
    private List<IQueueble> BattleAppendAnim(IQueueble srcAnim, List<IQueueble> destAnimList)
    {
        if (null == srcAnim)
        {
            DYLogger.LogError("BattleAppendAnim fail, srcAnim can not be null");
            return destAnimList;
        }
        if (null == destAnimList)
        {
            destAnimList = new List<IQueueble>();
        }
        destAnimList.Add(srcAnim);
        return destAnimList;
    }
    /// <summary>
    /// 用于将 srcAnimList 中的动画顺序插入到 destAnimList 中
    /// </summary>
    /// <param name="srcAnimList"></param>
    /// <param name="destAnimList"></param>
    /// <returns></returns>
    private List<IQueueble> BattleAppendAnim(List<IQueueble> srcAnimList, List<IQueueble> destAnimList)
    {
        if (null == srcAnimList)
        {
            DYLogger.LogError("BattleAppendAnim fail, srcAnimList can not be null");
            return destAnimList;
        }
        if (null == destAnimList)
        {
            destAnimList = new List<IQueueble>();
        }
        destAnimList.AddRange(srcAnimList);
        return destAnimList;
    }

    private BattleAnimInfo CreateBattleAnimQueue(DOTweenSequence tween)
    {
        return CreateBattleAnimQueue(tween, null, true);
    }
    private BattleAnimInfo CreateBattleAnimQueue(DOTweenSequence tween, System.Action completeCallback)
    {
        return CreateBattleAnimQueue(tween, completeCallback, true);
    }
    /// <summary>
    /// The two shorter overloads both pass blockAnim = true; only the processing-card raise builds
    /// a non-blocking tween entry.
    /// </summary>
    private BattleAnimInfo CreateBattleAnimQueue(DOTweenSequence tween, System.Action completeCallback, bool blockAnim)
    {
        BattleAnimInfo anim = new BattleAnimInfo(tween, completeCallback, blockAnim);
        return anim;
    }

    /// <summary>
    /// When exactly one entry is left, it is captured before the looper advances, so IsPlayingAnim
    /// can still inspect the final entry after the looper moves on.
    /// </summary>
    private void UpdateBattleAnim()
    {
        if (_animQueueLooper.QueueDataCount == 1)
        {
            _lastQueueData = _animQueueLooper.Peek();
        }
        _animQueueLooper.UpdateLooper();
    }
    public bool IsPlayingAnim
    {
        get
        {
            // True when the looper holds data and either no final entry has been captured yet or
            // the captured one reports done.
            return _animQueueLooper.HasQueueData && (null == _lastQueueData || _lastQueueData.IsDone());
        }
    }
    /// <summary>
    /// Written only by UpdateBattleAnim, when the queue is down to a single entry.
    /// </summary>
    IQueueble _lastQueueData;
    BattleSceneController3D _controller;

    #endregion

    #region 动画调用方法

    #region  移动

    public void Move(BattleCard3D card, Vector3 fromPos, Vector3 toPos, bool reset2Parent = false)
    {
        // Queued with insert set to false, the same way the log handlers queue their lists.
        BattleAnimEnQueue(CreateMoveAnim(card, fromPos, toPos, reset2Parent), false);
    }
    /// <summary>
    /// Shared core of the move builders: it takes an idle clone of the given template, and the
    /// entry's completion callback drops the card from the tweening list. The card is added to that
    /// list when the entry is built, not when it starts playing, so IsTweeningCard is already true
    /// while the entry waits in the queue.
    /// </summary>
    private BattleAnimInfo CreateMoveAnim(BattleCard3D card, BattleTweenMoveCard originTween, out BattleTweenMoveCard newTween)
    {
        BattleAnimInfo anim = null;

        DOTweenSequence widget = GetTweenWidget(originTween);
        BattleTweenMoveCard tweenWidget = widget as BattleTweenMoveCard;
        anim = CreateBattleAnimQueue(tweenWidget, () =>
        {
            RemoveTweenCard(card);
        });
        AddTweenCard(card);
        newTween = tweenWidget;
        return anim;
    }
    private BattleAnimInfo CreateMoveAnim(BattleCard3D card, Transform fromTrans, Transform toTrans, bool reset2Parent, bool tweenUpOffset)
    {
        return CreateMoveAnim(card, fromTrans, toTrans, reset2Parent, tweenUpOffset, TweenMoveWidget);
    }
    /// <summary>
    /// 用于创建将卡牌从 fromTrans 位置 移动到 toTrans 位置的动画, 若 reset2Parent 为 true, 则会调整动画结束时卡牌挂载的位置, 规格化旋转和缩放
    /// </summary>
    /// <param name="card"></param>
    /// <param name="fromTrans"></param>
    /// <param name="toTrans"></param>
    /// <param name="reset2Parent"></param>
    /// <returns></returns>
    private BattleAnimInfo CreateMoveAnim(BattleCard3D card, Transform fromTrans, Transform toTrans, bool reset2Parent, bool tweenUpOffset, BattleTweenMoveCard originTween)
    {
        BattleTweenMoveCard tweenWidget;
        // The clone comes back through the out parameter so it can be configured after the entry
        // wrapping it exists.
        BattleAnimInfo anim = CreateMoveAnim(card, originTween, out tweenWidget);

        tweenWidget.SetupTweenPlayCard(card, fromTrans, toTrans, reset2Parent, tweenUpOffset);

        return anim;
    }

    private BattleAnimInfo CreateMoveAnim(BattleCard3D card, Vector3 fromPos, Vector3 toPos, bool reset2Parent)
    {
        return CreateMoveAnim(card, fromPos, toPos, reset2Parent, TweenMoveWidget);
    }
    private BattleAnimInfo CreateMoveAnim(BattleCard3D card, Vector3 fromPos, Vector3 toPos, bool reset2Parent, BattleTweenMoveCard originTween)
    {
        BattleAnimInfo anim = null;

        BattleTweenMoveCard tweenWidget;
        anim = CreateMoveAnim(card, originTween, out tweenWidget);
        tweenWidget.SetupTweenPlayCard(card, fromPos, toPos, reset2Parent);

        return anim;
    }

    #endregion

    #region 放牌上场
    public void PlayCard(BattleCard3D card, GameConst.CardArea srcPlayArea)
    {
        BattleAnimEnQueue(CreatePlayCardAnim(card, srcPlayArea), false);
    }

    /// <summary>
    /// 创建将卡牌从手牌区动画移动到偏移容器的动画并构建卡牌到最终位置动画加入动画队列等待播放
    /// </summary>
    /// <param name="card"></param>
    /// <param name="srcPlayArea"></param>
    private BattleAnimInfo CreatePlayCardAnim(BattleCard3D card, GameConst.CardArea srcPlayArea)
    {
        // Expects card.CardPosAnchor to point at the destination already; OnLogUseCard updates the
        // anchor before calling this, and the tween ends in that anchor's OffsetContainer.
        BattleAnimInfo anim = null;

        bool needScaleUp;
        // Two cases depend on whether the show-time manager has begun: the local player's card
        // played from hand while it is the dragged card, and an opponent's card played from
        // outside the hand. Every other case always scales up. For example, an own card dragged
        // from hand while show time has not begun moves without scaling up.
        if ((card.CardInfo.CardKepper == InfoManager.Instance.PlayerID && srcPlayArea == GameConst.CardArea.kHand && DragHandCardWidget.Card == card) || (card.CardInfo.CardKepper != InfoManager.Instance.PlayerID && srcPlayArea != GameConst.CardArea.kHand))
        {
            needScaleUp = BattleManager.Instance.ShowTimeMgr.IsBegin;
        }
        else
        {
            needScaleUp = true;
        }

        BattleTweenMoveCard tweenWidget = GetTweenWidget(TweenPlayCard) as BattleTweenMoveCard;
        card.CardPosAnchor.SetSiblingIndex();
        tweenWidget.SetupTweenPlayCard(card, card.RectTrans, card.CardPosAnchor.OffsetContainer, true, needScaleUp);
        // The "event_use" tag is compared in OnNotifyTweenMoveCardComplete, which then runs the
        // stratagem check for this card.
        tweenWidget.SetEventTag("event_use");
        anim = CreateBattleAnimQueue(tweenWidget, () =>
        {
            this.RemoveTweenCard(card);
        });
        AddTweenCard(card);
        return anim;
    }
    #endregion

    #region 返回手牌区

    /// <summary>
    /// 创建归位卡牌只到手牌最终位置动画并加入动画队列等待播放
    /// </summary>
    /// <param name="card"></param>
    public void ReturnToHand(BattleCard3D card)
    {
        ReturnToHand(card, true);
    }
    /// <summary>
    /// Disposed cards are skipped, and a null entry means the card is already at its hand slot.
    /// With enqueue false the entry is played at once, outside the queue, which is how the
    /// draw-card wait entries use it.
    /// </summary>
    public void ReturnToHand(BattleCard3D card, bool enqueue)
    {
        if (card.IsDisposed)
        {
            return;
        }
        var anim = CreateReturnToHandAnim(card);
        if (null == anim)
        {
            return;
        }
        if (enqueue)
        {
            BattleAnimEnQueue(anim);
        }
        else
        {
            anim.Play();
        }
    }

    /// <summary>
    /// 创建将卡牌归位到手牌区动画
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    private BattleAnimInfo CreateReturnToHandAnim(BattleCard3D card)
    {
        var cardPosAnchor = card.CardPosAnchor;
        // 如果卡牌的拥有者挂载的地点不在手牌区, 则进行变更
        if (cardPosAnchor.OwnedArea.AreaType != BattleAreaType.kHand)
        {
            _controller.AddProcessCard(card);

            // A side player ID of 0 falls back to the keeper, so with SidePlayerID 0 and
            // CardKepper 7 the card goes to player 7's hand.
            var sourcePlayerID = card.CardInfo.SidePlayerID == 0 ? card.CardInfo.CardKepper : card.CardInfo.SidePlayerID;
            var handArea = _controller.GetBattleGame(sourcePlayerID).HandCardArea;
            card.SetCardArea(handArea);
            cardPosAnchor = handArea.GetEmptyCardPosAnchor(true);
            cardPosAnchor.UpdateCard(card, true, true);
        }

        // Unity's Vector3 equality tolerates tiny differences, so a card already sitting on its
        // slot gets no animation, and callers must handle the null result.
        if (card.RectTrans.position == cardPosAnchor.OffsetContainer.position)
        {
            return null;
        }

        BattleAnimInfo anim = null;

        DOTweenSequence tweenShrinkWidget = GetTweenWidget(TweenHandCardDown);
        var posTween = tweenShrinkWidget.MainTweenWidget as DOTweenPosition;
        posTween.From = card.RectTrans.position;
        // Reads card.CardPosAnchor, which UpdateCard has already pointed at the new hand slot when
        // the card was re-homed above.
        posTween.To = card.CardPosAnchor.OffsetContainer.position;
        tweenShrinkWidget.Target = card.transform;

        // The pooled clone may already carry this handler from an earlier use, so it is removed
        // before being added to keep exactly one subscription.
        tweenShrinkWidget.OnDoTweenCommpleteAction -= OnTweenHandCardDownComplete;
        tweenShrinkWidget.OnDoTweenCommpleteAction += OnTweenHandCardDownComplete;
        // The completion handler reads the card from UsedData, and it clears Target so the clone
        // becomes idle in the pool again.
        tweenShrinkWidget.UsedData = card;
        tweenShrinkWidget.ResetSequence();
        anim = CreateBattleAnimQueue(tweenShrinkWidget);
        AddTweenCard(card);

        return anim;
    }
    /// <summary>
    /// Plays the template instance directly, outside the queue. Only z changes, to
    /// DragHandCardWidget.ZOffset, and x and y stay put; completion triggers
    /// OnTweenHandCardUpComplete.
    /// </summary>
    public void TweenCardUp(BattleCard3D card)
    {
        TweenHandCardUp.Target = card.transform;
        var tween = TweenHandCardUp.MainTweenWidget as DOTweenPosition;
        tween.From = card.RectTrans.position;
        var endPos = card.RectTrans.position;
        endPos.z = DragHandCardWidget.ZOffset;
        tween.To = endPos;

        TweenHandCardUp.ResetSequence();
        TweenHandCardUp.Play();
    }
    #endregion

    #region 摧毁卡牌

    /// <summary>
    /// 创建将卡牌从场上摧毁的动画
    /// </summary>
    /// <param name="card"></param>
    /// <param name="discardPlayerID"></param>
    public void DestroyCard(BattleCard3D card, int discardPlayerID, int channelTag, string eventTag)
    {
        // The built list is reversed in place before it reaches the looper, as every list-building
        // path here does, and then queued with insert set to true.
        var animList = CreateDestroyCardAnim(card, discardPlayerID, channelTag, eventTag);
        animList.Reverse();
        BattleAnimEnQueue(animList, true);
    }
    private List<IQueueble> CreateDestroyCardAnim(BattleCard3D card, int discardPlayerID, int channelTag, string eventTag)
    {
        // Recording the ID here stops OnLogMoveCard from showing the banish effect a second time
        // when the same card later moves to the abandon area.
        if (card.CardInfo.KeywordList.Contains(GameConst.CardKeyWord.kBannish))
        {
            AddBannishCard(card.CardInfo.CardID);
        }

        return _controller.EffectController.ShowDestroyCardEffect(card, channelTag, eventTag);
    }
    #endregion

    #region 拖拽牌
    /// <summary>
    /// Long-press lift that plays the template at once. Disposed cards and cards the controller is
    /// processing are ignored. For example, with the anchor at y 2.0 and the defaults, the card
    /// goes to y 2.8 and z -1 with its x unchanged.
    /// </summary>
    public void TweenCardUpToFocus(BattleCard3D card)
    {
        if (card.IsDisposed)
        {
            return;
        }
        if (_controller.IsProcessingCard(card.CardInfo.CardID))
        {
            return;
        }
        var upTween = TweenHandCardUpToFocus;
        var posTween = upTween.MainTweenWidget as DOTweenPosition;
        upTween.Target = card.transform;
        posTween.WorldSpace = true;
        posTween.From = card.RectTrans.position;
        var endPos = card.RectTrans.position;
        endPos.z = ZOffset;
        endPos.y = card.CardPosAnchor.transform.position.y + UpToFocusYOffset;
        posTween.To = endPos;

        upTween.ResetSequence();
        upTween.Play();
    }
    #endregion

    #region 弃牌

    /// <summary>
    /// 创建将卡牌从手牌弃牌的动画
    /// </summary>
    /// <param name="card"></param>
    private List<IQueueble> CreateDiscardHandCardAnim(BattleCard3D card)
    {
        // Builds a two-step list. First a pop tween in local anchored space, from the card's
        // current anchoredPosition3D to the mirrored discard offset. Then the discard effect,
        // which ShowEffect appends to the same list. The card is disposed just before that effect
        // finishes, not when the pop tween ends.
        var animList = new List<IQueueble>();
        BattleAnimInfo anim = null;

        // 用一个弹出动画表现抛弃这张牌的过程
        var upTween = GetTweenWidget(TweenDiscardHandCard);
        var posTween = upTween.MainTweenWidget as DOTweenPosition;
        posTween.From = card.RectTrans.anchoredPosition3D;
        posTween.To = DiscardCardUpOffset;
        posTween.To.y *= (card.CardInfo.CardKepper == BattleManager.Instance.BattlePlayerIDSelf ? 1 : -1);
        upTween.Target = card.transform;
        upTween.UsedData = card;
        upTween.ResetSequence();
        anim = CreateBattleAnimQueue(upTween, () =>
        {
            RemoveTweenCard(card);
        });
        AddTweenCard(card);
        animList.Add(anim);

        // 卡牌动画播放完毕之后将它置于弃牌堆中
        BattleEffectElement effect = _controller.EffectController.ShowEffect(BattleEffectName.kCardDiscard, card.transform, true, true, animList);
        // Declared before it is assigned so the lambda can refer to itself and unsubscribe after
        // one call, which matters if the effect element is reused.
        UnityEngine.Events.UnityAction<EffectElement> callback = null;
        callback = (callbackEffect) =>
        {
            // Unity's null check also catches a card whose object was already destroyed before the
            // effect finished.
            if (null != card)
            {
                card.DisposeCard(true);
            }
            (callbackEffect as BattleEffectElement).BeforeFinsihEvent.RemoveListener(callback);
        };
        effect.BeforeFinsihEvent.AddListener(callback);
        return animList;
    }
    #endregion

    #region 处理中牌
    /// <summary>
    /// The raise entry is queued and the card is recorded, so a later ResetProcessingCardUp can
    /// lower it again.
    /// </summary>
    public void TweenProcessingCardUpAnim(BattleCard3D card)
    {
        BattleAnimEnQueue(CreateTweenProcessingCardUpAnim(card));
        AddProcessingCardUp(card);
    }
    /// <summary>
    /// 创建当前正在处理牌弹起的动画
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    private BattleAnimInfo CreateTweenProcessingCardUpAnim(BattleCard3D card)
    {
        BattleAnimInfo anim = null;

        var upTween = GetTweenWidget(TweenProcessingCardUp);
        var posTween = upTween.MainTweenWidget as DOTweenPosition;

        // If the anchor's sync tweener is still playing, the raise waits for that tweener's full
        // Duration, not the time it has left. For example, a running 0.3 s sync delays the raise
        // by 0.3 s.
        float offsetTime = 0f;
        if (null != card.CardPosAnchor && card.CardPosAnchor.SyncCardPosTweener != null && card.CardPosAnchor.SyncCardPosTweener.IsPlaying())
        {
            offsetTime = card.CardPosAnchor.SyncCardPosTweener.Duration();
        }
        posTween.StartDelay = offsetTime;
        posTween.From = card.CardPosAnchor.OffsetContainer.position;
        posTween.To = posTween.From + ProcessingCardUpOffset;
        upTween.Target = card.transform;
        upTween.UsedData = card;
        upTween.ResetSequence();
        // Built as non-blocking, and the play action turns the card's shadow on; the reset path
        // turns it off again.
        anim = CreateBattleAnimQueue(upTween, null, false);
        anim.SetPlayAction((object userData) => {
            if (null == card)
            {
                return;
            }
            card.SetShadowEnable(true);
        }, null);
        return anim;
    }
    #endregion


    /// <summary>
    /// 开始对卡牌进行拖动操作
    /// </summary>
    /// <param name="card"></param>
    public void BeginDragCard(BattleCard3D card)
    {
        // The lift tween starts first. Drag position and rotation are allowed, but the widget
        // itself stays disabled until OnTweenHandCardUpComplete enables it once the lift ends.
        TweenCardUp(card);
        DragHandCardWidget.DragPositionEnable = true;
        DragHandCardWidget.DragRotateEnable = true;
        DragHandCardWidget.enabled = false;
        DragHandCardWidget.Init(card);
        AddTweenCard(card);
    }
    /// <summary>
    /// 对卡牌拖动操作结束
    /// </summary>
    /// <param name="card"></param>
    public void EndDragCard(BattleCard3D card)
    {
        DragHandCardWidget.DoEndDrag();
        DragHandCardWidget.DragPositionEnable = false;
        DragHandCardWidget.DragRotateEnable = false;

        // A card that is neither processing nor disposed was not played and goes back to its hand
        // slot. Otherwise it counts as used, and gold unit or stratagem cards show their use
        // effect on the card.
        if (!_controller.IsProcessingCard(card.CardInfo.CardID) && !card.IsDisposed)
        {
            ReturnToHand(card);
        }
        else
        {
            if (card.CardInfo.PowerRank == GameConst.CardPowerRank.kGold)
            {
                if (card.CardInfo.CardType == GameConst.CardType.kUnit)
                {
                    _controller.EffectController.ShowEffect(BattleEffectName.kGoldUnitCardUse, card.OtherEffectContainer);
                }
                else if (card.CardInfo.CardType == GameConst.CardType.kStratagem)
                {
                    _controller.EffectController.ShowEffect(BattleEffectName.kGoldStraCardUse, card.OtherEffectContainer);
                }
            }
        }
        // Runs on both branches, after any return-to-hand entry has been built.
        RemoveTweenCard(card);
    }
    /// <summary>
    /// 对拖拽中卡牌移动位置的控制, 由于线控制是否有必须是鼠标按下(即不用鼠标移动上浮, BeginDragCard 已经控制了), 所以拖拽的操作放在鼠标按下的事件里
    /// </summary>
    /// <param name="delta"></param>
    public void DragCard(Vector2 delta)
    {
        DragHandCardWidget.DoDraging(delta);
    }

    /// <summary>
    /// Runs only when the template lift finishes, so the drag only begins after the card has
    /// reached the raised height.
    /// </summary>
    private void OnTweenHandCardUpComplete(DOTweenSequence tween)
    {
        DragHandCardWidget.DoBeginDrag();
        DragHandCardWidget.enabled = true;
        DragHandCardWidget.SetTargetPosBaseOnCamera();
    }

    #region 牌移动动画数据管理
    /// <summary>
    /// Cards whose animation has been built but not finished; AddTweenCard skips duplicates.
    /// </summary>
    List<BattleCard3D> _tweeningCardList = new List<BattleCard3D>();
    private void AddTweenCard(BattleCard3D card)
    {
        if (!_tweeningCardList.Contains(card))
        {
            _tweeningCardList.Add(card);
        }
    }

    private bool RemoveTweenCard(BattleCard3D card)
    {
        // Goes backwards so RemoveAt does not shift entries not yet checked; the loop drops
        // entries that compare null because their Unity object was destroyed.
        for (int cardIndex = _tweeningCardList.Count - 1; cardIndex >= 0; cardIndex--)
        {
            if (null == _tweeningCardList[cardIndex])
            {
                _tweeningCardList.RemoveAt(cardIndex);
            }
        }
        // Returns whether the card was in the list, after the destroyed entries have been pruned.
        return _tweeningCardList.Remove(card);
    }
    public bool IsTweeningCard(BattleCard3D card)
    {
        return _tweeningCardList.Contains(card);
    }
    #endregion

    #region 处理中牌动画数据管理
    List<BattleCard3D> _processingCardUpList = new List<BattleCard3D>();
    private void AddProcessingCardUp(BattleCard3D card)
    {
        if (!_processingCardUpList.Contains(card))
        {
            _processingCardUpList.Add(card);
        }
    }

    /// <summary>
    /// Returns false for null or for cards that are not raised. Otherwise a non-blocking wait as
    /// long as the anchor's SyncCardDuration (0.2 s without an anchor) is queued. When it plays, it
    /// kills the card's transform tweens, snaps the card back to its synced anchor position and
    /// hides the shadow.
    /// </summary>
    public bool ResetProcessingCardUp(BattleCard3D card)
    {
        if (null == card)
        {
            return false;
        }
        bool result = _processingCardUpList.Remove(card);
        if (result)
        {
            float syncDuration = null != card.CardPosAnchor ? card.CardPosAnchor.SyncCardDuration : 0.2f;
            var anim = CreateEmptyAnimEnQueue(syncDuration, (userData) =>
            {
                if (null == card)
                {
                    return;
                }
                card.transform.DOKill(false);
                if (null != card.CardPosAnchor)
                {
                    card.CardPosAnchor.UpdateSyncCardPos();
                }
                card.SetShadowEnable(false);
            }, null);
            anim.SetBlockQueue(false);
            BattleAnimEnQueue(anim);
        }
        return result;
    }
    public void ResetProcessingCardUp()
    {
        if (_processingCardUpList.Count == 0)
        {
            return;
        }
        BattleCard3D card;
        float syncDuration = 0.2f;
        // Goes backwards because the per-card overload removes the current entry from this list
        // during the loop.
        for (int cardIndex = _processingCardUpList.Count - 1; cardIndex >= 0; cardIndex--)
        {
            card = _processingCardUpList[cardIndex];
            if(null == card)
            {
                _processingCardUpList.RemoveAt(cardIndex);
                continue;
            }
            ResetProcessingCardUp(card);
            if (null != card.CardPosAnchor)
            {
                // Keeps the longest sync time, starting from 0.2. For example, anchors with 0.1
                // and 0.35 give 0.35.
                syncDuration = Mathf.Max(syncDuration, card.CardPosAnchor.SyncCardDuration);
            }
        }

        // A single blocking wait of that length is queued after the non-blocking per-card resets,
        // so queued work behind it waits until every card has settled.
        BattleEmptyAnimEnQueue(syncDuration, null, null, true);
    }
    public bool IsProcessingCardUp(BattleCard3D card)
    {
        return _processingCardUpList.Contains(card);
    }
    #endregion


    #region 放逐牌数据管理
    /// <summary>
    /// Card IDs that have already had the banish treatment; nothing in this class removes an ID.
    /// </summary>
    List<int> _bannishCardIDList = new List<int>();
    private void AddBannishCard(int cardID)
    {
        if (!IsBannishedCard(cardID))
        {
            _bannishCardIDList.Add(cardID);
        }
    }
    private bool IsBannishedCard(int cardID)
    {
        return _bannishCardIDList.Contains(cardID);
    }
    #endregion

    /// <summary>
    /// Subscribed on each return-to-hand clone. It re-parents the card to its anchor, updates its
    /// flip, and clears Target so GetTweenWidget can hand out the clone again.
    /// </summary>
    private void OnTweenHandCardDownComplete(DOTweenSequence tween)
    {
        if (null == tween.UsedData)
        {
            return;
        }
        BattleCard3D card = tween.UsedData as BattleCard3D;
        RemoveTweenCard(card);
        card.ResetParent2Pos(true);
        card.UpdateFlip(true);
        tween.Target = null;
    }
    private void OnTweenDestroyCardComplete(DOTweenSequence tween)
    {
        if (null == tween.UsedData)
        {
            return;
        }
        (tween.UsedData as BattleCard3D).DisposeCard();
        tween.Target = null;
    }
    /// <summary>
    /// 根据 originTween的 tweenGroup 获得一个可用的新动画
    /// </summary>
    /// <param name="originTween"></param>
    /// <returns></returns>
    private DOTweenSequence GetTweenWidget(DOTweenSequence originTween)
    {
        // Pools clones by the template's TweenGroup string, so templates that share a group share
        // one pool.
        List<DOTweenSequence> tweenWidgetList;
        if (!_cachedTweenWidgetDic.TryGetValue(originTween.TweenGroup, out tweenWidgetList))
        {
            tweenWidgetList = new List<DOTweenSequence>();
            _cachedTweenWidgetDic.Add(originTween.TweenGroup, tweenWidgetList);
        }

        DOTweenSequence currentTween = null;
        for (int i = 0, iMax = tweenWidgetList.Count; i < iMax; ++i)
        {
            if (null == tweenWidgetList[i])
            {
                continue;
            }

            // A clone counts as free when it has no target and is not playing; destroyed entries
            // are skipped but stay in the list.
            if (null == tweenWidgetList[i].Target && !tweenWidgetList[i].IsPlaying)
            {
                currentTween = tweenWidgetList[i];
                break;
            }
        }

        if (null == currentTween)
        {
            // When no clone is free, a new one is made under this transform and added to the pool
            // for later reuse.
            currentTween = Util.Instantiate<DOTweenSequence>(originTween.gameObject, this.transform);
            tweenWidgetList.Add(currentTween);
        }

        currentTween.enabled = true;

        return currentTween;
    }


    #region 计策牌表现创建动画
    /// <summary>
    /// Stratagem cards that have been moved to a show position but have not yet shown their use
    /// effect.
    /// </summary>
    private List<BattleStratagemCardAnimInfo> _showingStratagemCardAnimInfo = new List<BattleStratagemCardAnimInfo>(2);
    private List<IQueueble> CreateUseStratagemCardEffect(BattleCard3D card)
    {
        var animList = new List<IQueueble>();
        card.DisposeCard(false);
        // The show position depends on whether the card's keeper is the local battle player.
        var targetCardContainerTrans = (card.CardInfo.CardKepper == BattleManager.Instance.BattlePlayerIDSelf) ? UseStragateEffectPosSelf : UseStragateEffectPosEnemy;
        // Uses the stratagem template without resetting to a parent, so the card stays at the show
        // position after the move.
        var anim = CreateMoveAnim(card, card.transform, targetCardContainerTrans, false, true, TweenUseStratagemCard);
        (anim.TweenWidget as BattleTweenMoveCard).SetEventTag("event_use");
        animList.Add(anim);
        AddShowingStratagemCard(card);
        return animList;
    }

    public BattleCard3D CreateGeneratedCard(int sourcePlayerID, BattleCardInfo cardInfo, int sidePlayerID, GameConst.BattleFieldType row, List<IQueueble> animList = null)
    {
        // The card's own area counts as its source only when the source player keeps the card. For
        // example, with source 3 and keeper 5 the area becomes unknown and the card spawns at
        // player 3's processing position.
        GameConst.CardArea sourceArea = sourcePlayerID == cardInfo.CardKepper ? cardInfo.CardArea : GameConst.CardArea.kUnknow;
        return CreateGeneratedCard(sourcePlayerID, cardInfo, sourceArea, sidePlayerID, row, animList);
    }
    public BattleCard3D CreateGeneratedCard(int sourcePlayerID, BattleCardInfo cardInfo, GameConst.CardArea cardArea, int sidePlayerID, GameConst.BattleFieldType row, List<IQueueble> animList)
    {
        BattleCard3D card;
        Transform generatePosTrans = _controller.GetProcessingCardPos(sourcePlayerID);
        Transform originCardContainter = generatePosTrans;
        // Cards spawn at the source player's processing position unless they come from the
        // keeper's unused deck or discard pile, which spawn at those piles.
        if (cardArea == GameConst.CardArea.kUnused)
        {
            originCardContainter = _controller.GetPersonalDeckPos(cardInfo.CardKepper);
        }
        else if (cardArea == GameConst.CardArea.kDiscard)
        {
            originCardContainter = _controller.GetDiscardDeckPos(cardInfo.CardKepper);
        }
        
        // Always created through BattleGameSelf, but attached to the source player's hand area.
        card = _controller.BattleGameSelf.CreateCard(cardInfo, originCardContainter, _controller.GetBattleGame(sourcePlayerID).HandCardArea);

        _controller.AddProcessCard(card);
        // The appear effect adds its entries to animList, so they play before any entries the
        // caller appends afterwards.
        _controller.EffectController.ShowCardAppearEffect(cardArea, card, originCardContainter, animList);

        // With a known row, the card also takes an empty slot in that row of the side player's
        // field; unknown rows leave it at the hand area.
        if (GameConst.BattleFieldType.kUnknow != row)
        {
            var place = _controller.GetBattleGame(sidePlayerID).GetField(row);
            BattleCard3DPosAnchor posAnchor = place.GetEmptyCardPosAnchor(true);
            posAnchor.UpdateCard(card, false);
        }

        return card;
    }
    /// <summary>
    /// With force set, every pending stratagem card shows its effect at once, which happens on
    /// round start and round end. Otherwise each pending entry is queued with
    /// StratagemCardShowingDuration and a done action that shows the effect. The list is cleared in
    /// both cases.
    /// </summary>
    private void CheckShowStratagemCardEffect(bool force)
    {
        var count = _showingStratagemCardAnimInfo.Count;
        if (count > 0)
        {
            BattleCard3D card;
            BattleStratagemCardAnimInfo cardAnimInfo;
            for (int cardAnimInfoIndex = 0; cardAnimInfoIndex < count; cardAnimInfoIndex++)
            {
                cardAnimInfo = _showingStratagemCardAnimInfo[cardAnimInfoIndex];
                card = cardAnimInfo.StratagemCard;
                if (null == card)
                {
                    continue;
                }
                if (force)
                {
                    _controller.EffectController.ShowUseStratagemCardEffect(card);
                }
                else
                {
                    cardAnimInfo.SetDuration(StratagemCardShowingDuration);
                    cardAnimInfo.SetDoneAction((callbackCard) =>
                    {
                        var myCard = callbackCard as BattleCard3D;
                        _controller.EffectController.ShowUseStratagemCardEffect(myCard);
                    }, card);
                    BattleAnimEnQueue(cardAnimInfo, false);
                }
            }
        }
        _showingStratagemCardAnimInfo.Clear();
    }
    private void CheckShowStratagemCardEffect(BattleCard3D usedCard)
    {
        if(null == usedCard)
        {
            return;
        }
        // Only cards kept by the player whose round it is take part.
        if (usedCard.CardInfo.CardKepper != BattleManager.Instance.CurBattleInfo.CurRoundPlayerID)
        {
            return;
        }
        if (usedCard.CardInfo.CardType == GameConst.CardType.kStratagem)
        {
            // A stratagem card starts hovering its own pending entry. Any other pending stratagem
            // of the same keeper is disposed and dropped, so each keeper has at most one showing
            // card.
            var curStratagemCardAnimInfo = GetShowingStratagemCardAnimInfo(usedCard);
            if (null != curStratagemCardAnimInfo)
            {
                curStratagemCardAnimInfo.BeginHovering();
            }
            // Goes backwards because entries are removed during the loop, including ones whose
            // card was destroyed.
            for (int cardAnimInfoIndex = _showingStratagemCardAnimInfo.Count - 1; cardAnimInfoIndex >= 0; cardAnimInfoIndex--)
            {
                var showingCardAnimInfo = _showingStratagemCardAnimInfo[cardAnimInfoIndex];
                if (null == showingCardAnimInfo.StratagemCard)
                {
                    _showingStratagemCardAnimInfo.RemoveAt(cardAnimInfoIndex);
                    continue;
                }
                if (showingCardAnimInfo.StratagemCard == usedCard)
                {
                    continue;
                }
                if (showingCardAnimInfo.StratagemCard.CardInfo.CardKepper != usedCard.CardInfo.CardKepper)
                {
                    continue;
                }
                showingCardAnimInfo.StratagemCard.DisposeCard(true);
                _showingStratagemCardAnimInfo.RemoveAt(cardAnimInfoIndex);
            }
        }
        else
        {
            // Any non-stratagem "event_use" completion flushes the pending stratagem cards through
            // the timed queue.
            CheckShowStratagemCardEffect(false);
        }
    }
    private void AddShowingStratagemCard(BattleCard3D card)
    {
        if (null == card)
        {
            return;
        }
        var showingCardAnimInfo = GetShowingStratagemCardAnimInfo(card);
        if (null == showingCardAnimInfo)
        {
            _showingStratagemCardAnimInfo.Add(new BattleStratagemCardAnimInfo(card));
        }
    }
    private BattleStratagemCardAnimInfo GetShowingStratagemCardAnimInfo(BattleCard3D card)
    {
        BattleStratagemCardAnimInfo showingCardAnimInfo = null;
        if (null != card)
        {
            // Linear search that returns the first match from the end, or null when the card is
            // null or not pending.
            for (int cardAnimInfoIndex = _showingStratagemCardAnimInfo.Count - 1; cardAnimInfoIndex >= 0; cardAnimInfoIndex--)
            {
                if (_showingStratagemCardAnimInfo[cardAnimInfoIndex].StratagemCard == card)
                {
                    showingCardAnimInfo = _showingStratagemCardAnimInfo[cardAnimInfoIndex];
                    break;
                }
            }
        }
        return showingCardAnimInfo;
    }
    #endregion

    #endregion

    #region 动画队列
    /// <summary>
    /// The single queue behind every queued animation in this class; its order is set by the insert
    /// flag given to each enqueue call.
    /// </summary>
    private BaseQueueLooper _animQueueLooper = new BaseQueueLooper();

    private void Update()
    {
        UpdateBattleAnim();
    }
    #endregion

    #region 动画监听回调
    /// <summary>
    /// Collects use effects into one list, then adds the card's own animation. A card already on
    /// screen is updated and marked as processing, while a missing card is generated unless it was
    /// expected in hand, which only logs an error. Non-ambush stratagems go to their show position,
    /// cards heading to discard or abandon get destroy animations, and the rest take an empty slot
    /// in the target row and play there.
    /// </summary>
    private object OnLogUseCard(string eventName, params object[] args)
    {
        var animList = new List<IQueueble>();
        BattleLogUseCardInfo data = new BattleLogUseCardInfo(args[0] as gameplay_log_use_card.request);
        _controller.EffectController.ShowUseCardEffect(data, animList);
        _controller.EffectController.ShowSunDayEffect(data);
        if(GameConst.CardType.kLeader == data.CardInfo.CardType)
        {
            EventDispatcher.Instance.DispatchEvent(GameEventConst.kNotifyPlayLeaderCardEffect, null, data.CardInfo.CardID);
        }
        BattleCard3D card;
        if (_controller.GetCard(data.CardInfo.CardID, out card))
        {
            card.UpdateData(data.CardInfo);
            _controller.AddProcessCard(card);
            if (data.CardInfo.CardType == GameConst.CardType.kStratagem && !data.CardInfo.KeywordList.Contains(GameConst.CardKeyWord.kAmbush))
            {
                BattleAppendAnim(CreateUseStratagemCardEffect(card), animList);
            }
            else
            {
                if (data.TargetArea == GameConst.CardArea.kDiscard || data.TargetArea == GameConst.CardArea.kAbandon)
                {
                    BattleAppendAnim(CreateDestroyCardAnim(card, data.SourcePlayerID, data.CardInfo.CardTag, "event_use"), animList);
                }
                else
                {
                    var field = _controller.GetBattleGame(data.SidePlayerID).GetField(data.UseRow);
                    BattleCard3DPosAnchor posAnchor = field.GetEmptyCardPosAnchor(true);
                    posAnchor.UpdateCard(card, false);
                    BattleAppendAnim(CreatePlayCardAnim(card, data.CardInfo.CardArea), animList);
                }
            }
        }
        else
        {
            if (data.CardInfo.CardType == GameConst.CardType.kStratagem && !data.CardInfo.KeywordList.Contains(GameConst.CardKeyWord.kAmbush))
            {
                card = CreateGeneratedCard(data.SourcePlayerID, data.CardInfo, data.SidePlayerID, data.UseRow, animList);
                BattleAppendAnim(CreateUseStratagemCardEffect(card), animList);
            }
            else if (data.CardInfo.CardArea != GameConst.CardArea.kHand
                && data.CardInfo.CardType != GameConst.CardType.kLeader
                && data.TargetArea != GameConst.CardArea.kDiscard
                && data.TargetArea != GameConst.CardArea.kAbandon)
            {
                // 打出生成牌时
                card = CreateGeneratedCard(data.SourcePlayerID, data.CardInfo, data.SidePlayerID, data.UseRow, animList);
                BattleAppendAnim(CreatePlayCardAnim(card, data.CardInfo.CardArea), animList);
            }
            else if (data.CardInfo.CardArea == GameConst.CardArea.kHand)
            {
                DYLogger.LogError("use hand , but card not found: " + data.CardInfo.CardID);
            }
        }

        // Happens for any card resolved above, before the queued animations reach it.
        if (card != null)
        {
            card.ShowGoldCardAppearBGEffect(false);
            card.ShowSelectedEffect(false);
        }

        BattleFieldTargetInfo targetInfo;
        if (null != data.TargetRowList && data.TargetRowList.Count > 0)
        {
            // Only the first target row feeds the attack field effect; without one, a default
            // target info is used.
            targetInfo = data.TargetRowList[0];
        }
        else
        {
            targetInfo = new BattleFieldTargetInfo();
        }
        _controller.EffectController.CheckShowAttackFieldEffect("event_use", data.CardInfo.CardTag, data.CardInfo.CardID, 0, targetInfo, animList);
        animList.Reverse();
        BattleAnimEnQueue(animList, false);
        return null;
    }

    /// <summary>
    /// Builds discard or destroy animations for cards sent to discard or abandon, a return
    /// animation for cards sent to hand, and a move to the card's current anchor for other moves. A
    /// hand-to-discard card gets the pop-and-discard sequence, while cards from other areas get
    /// destroy effects.
    /// </summary>
    private object OnLogMoveCard(string eventName, params object[] args)
    {
        var animList = new List<IQueueble>();
        BattleLogMoveCardInfo data = new BattleLogMoveCardInfo(args[0] as gameplay_log_move_card.request);
        BattleCard3D card;
        if (_controller.GetCard(data.CardInfo.CardID, out card))
        {
            if (data.TargetArea == GameConst.CardArea.kDiscard || data.TargetArea == GameConst.CardArea.kAbandon)
            {
                // 若卡牌归属方是中立方(当赤尔时是地方中立,而不是自己的), 则挂载位置找挂载者
                var discardPlayerID = card.CardInfo.SidePlayerID == 0 ? card.CardInfo.CardKepper : card.CardInfo.SidePlayerID;
                if (data.SourceArea == GameConst.CardArea.kHand)
                {
                    card.UpdateData(data.CardInfo);
                    BattleAppendAnim(CreateDiscardHandCardAnim(card), animList);
                }
                else
                {
                    BattleAppendAnim(CreateDestroyCardAnim(card, discardPlayerID, data.ChannelTag, data.EventTag),animList);
                }
            }
            else if (data.TargetArea == GameConst.CardArea.kHand)
            {
                BattleAnimInfo anim = CreateReturnToHandAnim(card);
                if (null != anim)
                {
                    BattleAppendAnim(anim, animList);
                }
            }
            else
            {
                if (data.SourceArea != data.TargetArea || data.TargetRow == data.SourceRow)
                {
                    BattleAppendAnim(CreateMoveAnim(card, card.transform, card.CardPosAnchor.OffsetContainer, true, true), animList);
                }
            }
        }

        // The banish effect at the keeper's discard pile is added once per card ID, even when the
        // card is not on screen.
        if (data.TargetArea == GameConst.CardArea.kAbandon && !IsBannishedCard(data.CardInfo.CardID))
        {
            _controller.EffectController.ShowEffect(BattleEffectName.kBannishCard, _controller.GetDiscardDeckPos(data.CardInfo.CardKepper), true, false, animList);
            AddBannishCard(data.CardInfo.CardID);
        }
        animList.Reverse();
        BattleAnimEnQueue(animList, false);
        // Moves also flush pending stratagem cards through the timed queue.
        CheckShowStratagemCardEffect(false);
        return null;
    }

    private object OnLogDrawCard(string eventName, params object[] args)
    {
        var animList = new List<IQueueble>(2);
        gameplay_log_draw_card.request data = args[0] as gameplay_log_draw_card.request;
        if (data.HasCard_list)
        {
            BattleCard3D card;
            for (int cardListIndex = 0, cardListCount = data.card_list.Count; cardListIndex < cardListCount; cardListIndex++)
            {
                BattleCardInfo cardInfo = new BattleCardInfo(data.card_list[cardListIndex]);
                if (!_controller.GetCard(cardInfo.CardID, out card))
                {
                    // A drawn card that is not yet on screen is generated at its keeper's deck,
                    // given an empty hand slot and marked as tweening, so it is not treated as
                    // settled before its entry plays.
                    card = CreateGeneratedCard(cardInfo.CardKepper, cardInfo, GameConst.CardArea.kUnused, 0, GameConst.BattleFieldType.kUnknow, animList);
                    BattleCard3DPosAnchor generalRowAnchor = _controller.GetBattleGame(cardInfo.CardKepper).HandCardArea.GetEmptyCardPosAnchor(true);
                    generalRowAnchor.SetSiblingIndex();
                    generalRowAnchor.UpdateCard(card, false);
                    AddTweenCard(card);
                }
                // Every drawn card, new or existing, gets a blocking 0.5 s wait whose play action
                // sends the card to its slot at once and clears its tweening mark. Three cards
                // therefore take about 1.5 s.
                BattleAppendAnim(CreateEmptyAnimEnQueue(0.5f, (userData) => 
                {
                    var myCard = userData as BattleCard3D;
                    ReturnToHand(myCard, false);
                    RemoveTweenCard(myCard);
                }, card), animList);
            }
        }
        animList.Reverse();
        BattleAnimEnQueue(animList, false);
        return null;
    }
    private object OnLogEndRound(string eventName, params object[] args)
    {
        CheckShowStratagemCardEffect(true);
        return null;
    }
    private object OnLogStartRound(string eventName, params object[] args)
    {
        CheckShowStratagemCardEffect(true);
        return null;
    }
    private object OnResponseToEvent(string eventName, params object[] args)
    {
        BattleCard3D card = null;
        // Reads the card from the current event channel; only a card in the process area is
        // raised.
        var processingCardInfo = BattleManager.Instance.CurBattleInfo.EventInfo.EventChannel;
        if (_controller.GetCard(processingCardInfo.CardID, out card) && processingCardInfo.CardArea == GameConst.CardArea.kProcessArea)
        {
            TweenProcessingCardUpAnim(card);
        }
        return null;
    }
    private object OnFinishOperation(string eventName, params object[] args)
    {
        // Lowers every raised processing card when the operation ends.
        ResetProcessingCardUp();
        return null;
    }
    private object OnNotifyTweenMoveCardComplete(string eventName, BattleTweenMoveCard tweenWidget)
    {
        // The card comes from the widget's UsedData, and the check runs only for moves tagged
        // "event_use" by the play-card or stratagem paths.
        var card = tweenWidget.UsedData as BattleCard3D;
        if(tweenWidget.EventTag == "event_use")
        {
            CheckShowStratagemCardEffect(card);
        }
        return null;
    }
    #endregion
}
