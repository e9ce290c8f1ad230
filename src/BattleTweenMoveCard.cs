/*
 * Moves a battle card from a source to a destination in up to three chained position tweens: an
 * optional lift by UpZOff, a flat move at a speed picked by whether the card's keeper is the local
 * player, and an optional drop onto the destination. Play only records the time, and
 * UpdateTweening starts the move once StartDelay has passed, reading any stored transforms'
 * current positions at that moment. When the sequence ends, the card's shadow is cleared, the card
 * is optionally reparented with board effects, state is reset and a completion event is
 * dispatched.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

/// <summary>
/// 战场用的弹牌DOTween動画
/// </summary>
public class BattleTweenMoveCard : DOTweenSequence
{
    public DOTweenSequence TweenUp;
    public DOTweenSequence TweenDown;
    /// <summary>
    /// 上抛高度
    /// </summary>
    public float UpZOff;
    /// <summary>
    /// 移动牌的速度
    /// </summary>
    public float MoveSpeed = 2;
    /// <summary>
    /// 移动速度  for Self
    /// </summary>
    public float MoveSpeedSelf;
    [Tooltip("移动牌开始延迟")]
    public float StartDelay = 0.1f;
    public float TweenDownStartDelay;
    public float TweenDownStartDelaySelf;
    Transform        _srcTrans;
    Transform        _descTrans;
    BattleCard3D     _card;

    bool             _reset2Parent;
    float            _cachedStartTime;
    bool             _ready2Play;
    bool             _tweenUpZOffset = true;

    public string EventTag { get; private set; }

    protected override void Awake()
    {
        base.Awake();
        AutoPlayOnEnable = false;
        // A zero self speed falls back to MoveSpeed.
        if (MoveSpeedSelf == 0)
            MoveSpeedSelf = MoveSpeed;
        InitEvent();
    }

    private void InitEvent()
    {
        MainTweenWidget.OnDOTweenComplete.AddListener(OnMainTweenComplete);
    }
    private void RemoveEvent()
    {
        MainTweenWidget.OnDOTweenComplete.RemoveListener(OnMainTweenComplete);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        RemoveEvent();
    }

    protected override void CachedAsyncTweenWidget()
    {
        // Lift, move and drop widgets, in that order.
        AsyncTweenWidgets = new IDOTweenUtil[]
        {
            TweenUp, MainTweenWidget, TweenDown
        };
    }

    /// <summary>
    /// Only stores references; positions are read later in DoPlayMoveCard, so transforms that move
    /// before playback are followed.
    /// </summary>
    public void SetupTweenPlayCard(BattleCard3D card, Transform srcPos, Transform destPos, bool reset2Parent, bool tweenUpZOffset)
    {
        _card = card;
        _srcTrans = srcPos;
        _descTrans = destPos;
        _reset2Parent = reset2Parent;
        _tweenUpZOffset = tweenUpZOffset;

        Target = card.transform;
    }

    public void SetupTweenPlayCard(BattleCard3D card, Vector3 srcPos, Vector3 destPos, bool reset2Parent)
    {
        Target = card.transform;
        var vec = srcPos;
        DOTweenPosition pos;
        if (null != TweenUp)
        {
            pos = TweenUp.MainTweenWidget as DOTweenPosition;
            if (_tweenUpZOffset)
                vec.z += UpZOff;
            pos.From = srcPos;
            pos.To = vec;
        }

        // The move keeps the lifted height, so it travels flat at that z.
        var tz = vec.z;
        
        // Self means the card's keeper equals the local battle player ID, which selects
        // MoveSpeedSelf and TweenDownStartDelaySelf.
        var isSelf = null != card && card.CardInfo.CardKepper == BattleManager.Instance.BattlePlayerIDSelf;
        var speed = isSelf ? MoveSpeedSelf : MoveSpeed;

        pos = MainTweenWidget as DOTweenPosition;
        pos.From = vec;
        vec = destPos;
        vec.z = tz;
        pos.To = vec;
        // Duration is distance over speed, e.g. from (0,0,0) to (3,4,0) with no lift and speed 2
        // gives 5 / 2 = 2.5 seconds.
        pos.Duration = Vector3.Distance(srcPos, vec) / speed;
        if (null != TweenDown)
        {
            pos = TweenDown.MainTweenWidget as DOTweenPosition;
            pos.From = vec;
            pos.To = destPos;
            TweenDown.SequenceStartDelay = isSelf ? TweenDownStartDelaySelf : TweenDownStartDelay;
        }
        else
        {
            // With no drop tween, the move itself ends at destPos, including its z.
            pos.To = destPos;
        }
        UsedData = card;
        _reset2Parent = reset2Parent;
        card.SetShadowEnable(true);
        ResetSequence();
    }

    public void SetEventTag(string tag)
    {
        EventTag = tag;
    }

    protected override void SetupSequence(IDOTweenUtil[] asyncTweens, IDOTweenUtil[] syncTweens, bool isInit)
    {
        base.SetupSequence(asyncTweens, syncTweens, isInit);
        _card = null;
        _srcTrans = null;
        _descTrans = null;
        _tweenUpZOffset = true;
    }

    public override void Play()
    {
        // Playback is deferred; UpdateTweening starts it after StartDelay.
        _ready2Play = true;
        _cachedStartTime = Time.time;
    }

    void DoPlayMoveCard()
    {
        // Without stored transforms, the tweens keep whatever the Vector3 overload already set.
        if (null != _card && null != _srcTrans && null != _descTrans)
        {
            SetupTweenPlayCard(_card, _srcTrans.position, _descTrans.position, _reset2Parent);
        }
        base.Play();
        if (null != _card)
        {
            // The use sound plays only for moves tagged "event_use".
            if(EventTag == "event_use")
                BattleManager.Instance.Controller.AudioController.PlayCardUseAudio(_card.CardInfo.CardTag);
        }
    }

    protected override void UpdateTweening()
    {
        base.UpdateTweening();
        if (!_ready2Play) return;
        // With StartDelay 0.1, a Play at time 5.0 starts the move on the first update after 5.1.
        if (Time.time - _cachedStartTime > StartDelay)
        {
            DoPlayMoveCard();
            _ready2Play = false;
        }
    }

    protected override void OnSequenceCallback()
    {
        base.OnSequenceCallback();
        if (null != UsedData)
        {
            var card = UsedData as BattleCard3D;

            var reSetShadow = true;
            // For "event_use", stratagem cards keep their shadow on.
            if (EventTag == "event_use")
            {
                reSetShadow = !(card.CardInfo.CardType == GameConst.CardType.kStratagem);
            }
            if(reSetShadow) card.SetShadowEnable(false);

            // Reparenting also shows the on-board effect, and gold cards shake the camera.
            if (_reset2Parent)
            {
                card.ResetParent2Pos();
                card.Area.Game.Controller.EffectController.ShowCardOnBoardEffect(card);

                // 金色卡触发震屏
                if (card.CardInfo.PowerRank == GameConst.CardPowerRank.kGold)
                {
                    card.Area.Game.Controller.EffectController.ShakeCam();
                }
            }
        }
        _ready2Play        = false;
        _cachedStartTime   = 0;
        // Reparenting is on by default for the next move.
        _reset2Parent      = true;
        EventDispatcher.Instance.DispatchEvent(GameEventConst.kNotifyTweenMoveCardComplete, null, this);
        // The tag applies to one move only.
        SetEventTag(null);
    }

    void OnMainTweenComplete()
    {
        // The middle move's own completion asks listeners to sync card positions.
        EventDispatcher.Instance.DispatchEvent(GameEventConst.kNotifySyncCardPos);
    }
}
