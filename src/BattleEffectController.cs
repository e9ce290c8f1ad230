/*
 * Turns battle log messages from the server into visual effects, and offers show methods that
 * other battle code calls for card, keyword, weather and round effects. Every effect is created
 * through one BattleEffectContainer. The central ShowEffect overload then either plays it at once,
 * adds it to a caller-supplied batch list, or puts it on the scene controller's animation queue.
 * Inspector arrays keyed by event tag and card tag let specific cards add or replace effects;
 * TryGetEventEffect looks these up. Init(controller) must run before any effect is shown, because
 * it supplies the controller and the container; Start and OnDestroy register and remove the log
 * handlers. Small caches of card IDs, field effects and the round mark keep effects from repeating
 * or stacking.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class BattleEffectController : ImplMonoBehaviour
{

    [Tooltip("战斗特效Container预设")]
    public GameObject                               BattleEffectContainerPrefab;
    [Tooltip("生成的特效父级对象")]
    public Transform                                EffectContainerTrans;
    [Tooltip("领主牌特效位置-己方")]
    public Transform                                LeaderEffectContainerSelf;
    [Tooltip("领主牌特效位置-敌方")]
    public Transform                                LeaderEffectContainerEnemy;

    [Space(10)]
    [Tooltip("指定播放全场buff卡牌tag")]
    public int[]                                    FullBuffCardTagArray;
    [Tooltip("指定播放全场debuff卡牌tag")]
    public int[]                                    FullDebuffCardTagArray;

    [Space(10)]
    [Tooltip("指定播放电特效的卡牌tag")]
    public int[]                                    LightingAttackEffectCardTagArray;

    [Header("特定牌, 播放某结算特效前, 播放的特效")]
    public BattleSpecificEventEffect[]              PrevEventEffects;
    [Header("特定牌, 替换对应常规结算特效")]
    public BattleSpecificEventEffect[]              ReplaceEventEffects;
    [Header("特定牌, 替换对应攻击特效")]
    public BattleSpecificEventEffect[]              ReplaceAttackEffects;
    [Header("特定牌, 替换对应攻击受击特效")]
    public BattleSpecificEventEffect[]              ReplaceUnderAttackEffects;
    [Header("特定牌, 替换场地攻击特效")]
    public BattleSpecificEventEffect[]              PrevEventAttackFieldEffects;

    [Space(10)]
    [Tooltip("最后一轮游戏提示动画特效")]
    public GameObject                               FinalTurnMarkEffectPrefab;

    [Header("摄像机抖动参数")]
    [Tooltip("持续时间")]
    public float                                    ShakeDuration       = 0.3f;
    [Tooltip("各个方向强度(距离)")]
    public Vector3                                  ShakeForce          = new Vector3(0.1f, 0.1f, 0);
    public Vector3                                  ShakeForceRotation  = new Vector3(10, 10, 0);
    [Tooltip("频率")]
    public int                                      ShakeVibrato        = 10;
    [Tooltip("随机角度范围")]
    public float                                    ShakeRandomness     = 90;

    [Header("特殊特效参数")]
    [Tooltip("回合开始特效最大持续时间")]
    public float                                    StartRoundEffectMaxDuration = 0.5f;
    [Tooltip("指定决胜轮特效持续时间")]
    public float                                    FinalTurnMarkEffectDuration = 1.5f;

    /// <summary>
    /// Created by Init(controller); every effect made in ShowEffect comes from this container.
    /// </summary>
    private BattleEffectContainer                   _effectContainer;
    /// <summary>
    /// Set by OnLogStartRound and cleared by OnLogEndRound; while it is set, OnLogEnterIdle does
    /// not queue another start-round effect.
    /// </summary>
    private bool                                    _showStartRoundEffect;
    /// <summary>
    /// The round mark stays alive between rounds, so the next start round or KillStartRoundEffect
    /// can remove it.
    /// </summary>
    private EffectElement                           _cachedStartRoundMarkEffect;
    //持续触发技能特效list, 用于过滤多个技能同时触发的情况
    private List<int>                               _cachedTriggerEffectCardIDList          = new List<int>();
    //派出牌特效列表, 出牌只会播放在第1个派出目标边上, 用于防止重复派出牌播放多次派出特效的问题
    private List<int>                               _cachedAttackFieldEffectList            = new List<int>();
    /// <summary>
    /// Holds one entry per field target that has an active weather effect. Each element's UserData
    /// holds its BattleFieldEffectInfo, which ShowFieldEffect compares. Null entries are pruned
    /// during that method's scan.
    /// </summary>
    private List<BattleEffectElement>               _cachedFieldEffectList                  = new List<BattleEffectElement>(6);

    /// <summary>
    /// Assigned only in Init(controller); queuing, field lookups and the camera all go through it.
    /// </summary>
    private BattleSceneController3D                 _controller { get; set; }

    protected override void Start()
    {
        base.Start();

        Init();
        // Each registration here has a matching entry in RemoveEvent, so no handler stays
        // registered after this object is destroyed.
        InitEvent();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        RemoveEvent();
    }

    public void Init(BattleSceneController3D controller)
    {

        _controller = controller;
        // The container is instantiated under this transform, and IgnoreBundle is set before the
        // container is handed to AssetManager.InitContainer.
        _effectContainer = Util.Instantiate<BattleEffectContainer>(BattleEffectContainerPrefab, this.transform);
        _effectContainer.IgnoreBundle = true;
        AssetManager.Instance.InitContainer(_effectContainer);

    }

    private void Init()
    {

    }

    private void InitEvent()
    {

        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_power_change>(OnLogPowerChange);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_enter_idle>(OnLogEnterIdle);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_startround>(OnLogStartRound);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_endround>(OnLogEndRound);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_startturn>(OnLogStartTurn);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_change_fieldeffect>(OnLogChangeFieldEffect);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_card_preform>(OnLogCardPreform);
        EventDispatcher.Instance.RegistEvent((int)PushEventDefine.NotifyShakeCam, OnNotifyShakeCam);
    }

    private void RemoveEvent()
    {
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_power_change>(OnLogPowerChange);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_enter_idle>(OnLogEnterIdle);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_startround>(OnLogStartRound);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_endround>(OnLogEndRound);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_startturn>(OnLogStartTurn);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_change_fieldeffect>(OnLogChangeFieldEffect);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_card_preform>(OnLogCardPreform);
        EventDispatcher.Instance.RemoveEvent((int)PushEventDefine.NotifyShakeCam, OnNotifyShakeCam);
    }

    /// <summary>
    /// Goes through the blockAnim overload, so the effect is queued (enQueue true) without
    /// blocking. It lands on the controller's queue because enQueueList ends up null.
    /// </summary>
    public BattleEffectElement ShowEffect(BattleEffectName effectName, Transform targetPos)
    {
        return ShowEffect(effectName, targetPos, false);
    }

    /// <summary>
    /// Always enqueues; the caller chooses only the blocking flag.
    /// </summary>
    public BattleEffectElement ShowEffect(BattleEffectName effectName, Transform targetPos, bool blockAnim)
    {
        return ShowEffect(effectName, targetPos, true, blockAnim);
    }

    public BattleEffectElement ShowEffect(BattleEffectName effectName, Transform targetPos, bool enQueue, bool blockAnim)
    {
        return ShowEffect(effectName, targetPos, enQueue, blockAnim, null);
    }

    /// <summary>
    /// Returns null for kUnknow; otherwise it builds and configures the element. With enQueue false
    /// it plays at once; with enQueue true it goes to BattleAnimEnQueue, which appends it to
    /// enQueueList when one is given and to the controller queue otherwise. A caller that passes
    /// its own list must enqueue that list itself.
    /// </summary>
    public BattleEffectElement ShowEffect(BattleEffectName effectName, Transform targetPos, bool enQueue, bool blockAnim, List<IQueueble> enQueueList)
    {
        if(BattleEffectName.kUnknow == effectName)
        {
            return null;
        }

        BattleEffectElement effectElem = _effectContainer.CreateEffect(effectName, EffectContainerTrans);
        // A looping effect may not block the queue; such a request is logged and downgraded to
        // non-blocking instead of being rejected.
        if (effectElem.IsLooping && enQueue && blockAnim)
        {
            DYLogger.LogError("ShowEffect Err! showing a loop effect, but set to enqueue and blockanim!, force to unable blockAnim, effect = " + effectName);
            blockAnim = false;
        }
        // The name, the blocking flag and the target position are all set before the element is
        // played or queued.
        effectElem.InitBattleEffect(effectName);
        effectElem.SetBlockQueue(blockAnim);
        effectElem.SetPreTargetPos(targetPos);
        if (enQueue)
        {
            BattleAnimEnQueue(effectElem, enQueueList);
        }
        else
        {
            effectElem.Play();
        }

        return effectElem;
    }

    public void ShowTriggerEffect(BattleBaseCard3D card, List<IQueueble> animList)
    {
        ShowTriggerEffect(card.CardInfo, card.transform, animList);
    }

    /// <summary>
    /// Shows one trigger effect per card ID at a time. A card whose effect is still running is
    /// skipped until the effect's FinishEffectEvent releases its ID. The effect is a
    /// ReplaceEventEffects match for event_preform on the card tag, the leader passive effect for
    /// leader cards, or kTriggerEffect for any other card.
    /// </summary>
    public void ShowTriggerEffect(BattleCardInfo cardInfo, Transform targetPos, List<IQueueble> animList)
    {
        if(_cachedTriggerEffectCardIDList.Contains(cardInfo.CardID))
        {
            return;
        }

        BattleSpecificCardEffect effectCardData;
        BattleEffectElement effectElem;
        // The card's tag is matched against channel entries, and 0 is given as the target tag.
        if (TryGetEventEffect("event_preform", cardInfo.CardTag, 0, ReplaceEventEffects, out effectCardData))
        {
            effectElem = ShowEffect(effectCardData.EffectName, targetPos, true, effectCardData.BlockAnim, animList);
        }
        else if(cardInfo.CardType == GameConst.CardType.kLeader)
        {
            effectElem = ShowEffect(BattleEffectName.kLeaderCardEffect_passive, targetPos, true, false, animList);
            // The leader passive effect is cast to its own type so it can be told whether the
            // card's keeper is the local player.
            BattleLeaderCardEffectPassive chargeEffect = effectElem as BattleLeaderCardEffectPassive;
            chargeEffect.SetupEffect(cardInfo.CardKepper == BattleManager.Instance.BattlePlayerIDSelf);
        }
        else
        {
            effectElem = ShowEffect(BattleEffectName.kTriggerEffect, targetPos, true, false, animList);
        }

        // UserData carries the card ID so the finish callback knows which ID to release.
        effectElem.UserData = cardInfo.CardID;
        _cachedTriggerEffectCardIDList.Add(cardInfo.CardID);
        // Declared before it is assigned so the lambda can remove itself from the event after it
        // runs once.
        UnityAction<EffectElement> callbackFunc = null;
        callbackFunc = (callbackEffect) => {
            if(null == callbackEffect)
            {
                return;
            }
            _cachedTriggerEffectCardIDList.Remove((int)(callbackEffect as BattleEffectElement).UserData);
            callbackEffect.FinishEffectEvent.RemoveListener(callbackFunc);
        };
        effectElem.FinishEffectEvent.AddListener(callbackFunc);
    }

    public void ShowGlobalBuffEffect(int cardTag)
    {
    }

    /// <summary>
    /// Maps a keyword to its effect; an unmatched keyword returns null and queues nothing. For a
    /// matched keyword, a 0.5 second empty animation is queued first, then the effect is queued
    /// non-blocking with the keyword stored in UserData.
    /// </summary>
    public BattleEffectElement ShowKeywordEffect(GameConst.CardKeyWord keyword, Transform target)
    {
        BattleEffectElement resultEffectElem = null;
        BattleEffectName showEffectName = BattleEffectName.kUnknow;
        switch (keyword)
        {
            case GameConst.CardKeyWord.kDu:
                showEffectName = BattleEffectName.kDu;
                break;
            case GameConst.CardKeyWord.kResilience:
                showEffectName = BattleEffectName.kResilience;
                break;
            case GameConst.CardKeyWord.kSpy:
                showEffectName = BattleEffectName.kSpy;
                break;
            case GameConst.CardKeyWord.kWeatherresist:
                showEffectName = BattleEffectName.kWeatherresist;
                break;
            case GameConst.CardKeyWord.kShield:
                showEffectName = BattleEffectName.kSheild;
                break;
            case GameConst.CardKeyWord.kLock:
                showEffectName = BattleEffectName.kLock;
                break;
            case GameConst.CardKeyWord.kRelegate:
                showEffectName = BattleEffectName.kRelegate;
                break;
            case GameConst.CardKeyWord.kResilienceAndWeatherresist:
                showEffectName = BattleEffectName.kResilienceAndWeatherresist;
                break;
        }

        if (BattleEffectName.kUnknow != showEffectName)
        {

            _controller.AnimateController.BattleEmptyAnimEnQueue(0.5f, null, null);
            resultEffectElem = ShowEffect(showEffectName, target, true, false);
            resultEffectElem.UserData = keyword;
        }

        return resultEffectElem;
    }

    /// <summary>
    /// Keeps at most one weather effect per field target. Scanning from the end, it finds the
    /// cached element whose target equals the incoming one. Then: not found with setup creates and
    /// caches a new effect; found without setup kills it, uncaches it and queues a clear effect;
    /// found with setup and a different tag replaces it in place; found with setup and the same tag
    /// keeps the existing element.
    /// </summary>
    public BattleEffectElement ShowFieldEffect(BattleFieldEffectInfo fieldEffectInfo, bool isSetup)
    {
        BattleEffectElement fieldEffectElem = null;
        BattleFieldEffectInfo lastFieldInfo = new BattleFieldEffectInfo();
        //查找已生成的目标位置上对应的特效, 不同的天气情况格子, 编组为一个对象
        int findCacheIndex = _cachedFieldEffectList.Count - 1;
        for(; findCacheIndex >= 0; findCacheIndex--)
        {
            fieldEffectElem = _cachedFieldEffectList[findCacheIndex];
            if(null == fieldEffectElem)
            {
                // Null entries come from CreateFieldEffect returning null for an unknown tag.
                // Removing while iterating backward keeps the indices still to be visited valid.
                _cachedFieldEffectList.RemoveAt(findCacheIndex);
                continue;
            }
            lastFieldInfo = (BattleFieldEffectInfo)fieldEffectElem.UserData;
            //寻找到同一个场地
            if(lastFieldInfo.FieldTargetInfo == fieldEffectInfo.FieldTargetInfo)
            {
                break;
            }
        }

        if(findCacheIndex < 0 && isSetup)
        {
            fieldEffectElem = CreateFieldEffect(fieldEffectInfo);
            _cachedFieldEffectList.Add(fieldEffectElem);
            return fieldEffectElem;
        }

        // When a found effect is cleared, the clear effect is queued blocking on the same field
        // transform that carried the weather.
        if(findCacheIndex >= 0 && !isSetup)
        {
            fieldEffectElem.KillEffect();
            _cachedFieldEffectList.RemoveAt(findCacheIndex);

            // An unknown tag is logged in GetFieldEffectClearName, and then no clear effect is
            // shown.
            BattleEffectName clearEffectName = GetFieldEffectClearName(fieldEffectInfo.FieldEffectTag, fieldEffectInfo.SidePlayerID);
            if (BattleEffectName.kUnknow != clearEffectName)
            {
                Transform fieldEffectTrans = _controller.GetBattleGame(fieldEffectInfo.SidePlayerID).GetField(fieldEffectInfo.FieldType).EffectTrans;
                ShowEffect(clearEffectName, fieldEffectTrans, true, true);
            }

            return fieldEffectElem;
        }

        if (findCacheIndex >= 0 && isSetup && lastFieldInfo.FieldEffectTag != fieldEffectInfo.FieldEffectTag)
        {
            //有旧天气记录, 但是天气种类ID不同, 再创建新的天气
            fieldEffectElem.KillEffect();
            fieldEffectElem = CreateFieldEffect(fieldEffectInfo);
            // Written back at the same index, so the list still holds one element for this target.
            _cachedFieldEffectList[findCacheIndex] = fieldEffectElem;
        }

        return fieldEffectElem;
    }

    /// <summary>
    /// Returns null for an unknown weather tag. Otherwise it plays the effect on the side's field
    /// transform through the two-argument ShowEffect (queued, non-blocking) and stores the info in
    /// UserData for later matching.
    /// </summary>
    private BattleEffectElement CreateFieldEffect(BattleFieldEffectInfo fieldEffectInfo)
    {
        BattleEffectElement newFieldEffectElem = null;

        BattleEffectName newEffectName = GetFieldEffectName(fieldEffectInfo.FieldEffectTag, fieldEffectInfo.SidePlayerID);
        if (BattleEffectName.kUnknow == newEffectName)
        {
            return null;
        }
        Transform fieldEffectTrans = _controller.GetBattleGame(fieldEffectInfo.SidePlayerID).GetField(fieldEffectInfo.FieldType).EffectTrans;
        newFieldEffectElem = ShowEffect(newEffectName, fieldEffectTrans);
        newFieldEffectElem.UserData = fieldEffectInfo;
        return newFieldEffectElem;
    }

    /// <summary>
    /// Builds and returns a new list, so none of these effects play until the caller enqueues it.
    /// The list holds an optional PrevEventEffects match, then the destroy effect. The destroy
    /// effect is a ReplaceEventEffects match, or kBannishCard if the card has kBannish, or
    /// kDestroyCard otherwise. The card is disposed from the destroy effect's BeforeFinsihEvent.
    /// </summary>
    public List<IQueueble> ShowDestroyCardEffect(BattleCard3D card, int channelTag, string eventTag)
    {
        List<IQueueble> animList = new List<IQueueble>();
        BattleSpecificCardEffect effectData;
        if(TryGetEventEffect(eventTag, channelTag, card.CardInfo.CardTag, PrevEventEffects, out effectData))
        {
            ShowEffect(effectData.EffectName, card.transform, true, effectData.BlockAnim, animList);
        }

        BattleEffectName destroyEffectName;
        bool blockDestroyEffect = false;
        if (TryGetEventEffect(eventTag, channelTag, card.CardInfo.CardTag, ReplaceEventEffects, out effectData))
        {
            destroyEffectName = effectData.EffectName;
            blockDestroyEffect = effectData.BlockAnim;
        }
        else
        {
            destroyEffectName = card.CardInfo.KeywordList.Contains(GameConst.CardKeyWord.kBannish) ?
                BattleEffectName.kBannishCard : BattleEffectName.kDestroyCard;

        }

        BattleEffectElement effectElem = ShowEffect(destroyEffectName, card.transform, true, blockDestroyEffect, animList);
        UnityAction<EffectElement> callback = null;
        callback = (callbackEffect) => {
            // The card is checked before it is disposed, and the listener then detaches itself so
            // it runs only once.
            if(null != card)
            {
                card.DisposeCard(true);
            }
            (callbackEffect as BattleEffectElement).BeforeFinsihEvent.RemoveListener(callback);
        };

        effectElem.BeforeFinsihEvent.AddListener(callback);

        return animList;
    }

    /// <summary>
    /// Returns true only when a PrevEventEffects entry for event_use matches the used card's tag.
    /// The effect is centred on EffectContainerTrans instead of on a card.
    /// </summary>
    public bool ShowUseCardEffect(BattleLogUseCardInfo logUseCardInfo, List<IQueueble> enQueueList)
    {

        BattleSpecificCardEffect effectData;
        if (TryGetEventEffect("event_use", logUseCardInfo.CardInfo.CardTag, 0, PrevEventEffects, out effectData))
        {
            ShowEffect(effectData.EffectName, EffectContainerTrans, true, effectData.BlockAnim, enQueueList);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only one specific card tag triggers this effect, played through the two-argument ShowEffect,
    /// so it is queued without blocking.
    /// </summary>
    public void ShowSunDayEffect(BattleLogUseCardInfo logUseCardInfo)
    {
        if(logUseCardInfo.CardInfo.CardTag == 4011)
        {
            ShowEffect(BattleEffectName.kWeatherSunDay, EffectContainerTrans);
        }
    }

    /// <summary>
    /// Queues the blocking kUseStratageCard effect on the card and disposes the card from
    /// BeforeFinsihEvent. The card is stored in UserData and read back from the element in the
    /// callback.
    /// </summary>
    public BattleEffectElement ShowUseStratagemCardEffect(BattleCard3D card, List<IQueueble> enQueueList = null)
    {
        BattleEffectElement effectElem = _controller.EffectController.ShowEffect(BattleEffectName.kUseStratageCard, card.transform, true, true, enQueueList);
        effectElem.UserData = card;

        UnityAction<EffectElement> callback = null;
        callback = (callbackEffect) =>
        {
            BattleEffectElement elem = callbackEffect as BattleEffectElement;
            card = elem.UserData as BattleCard3D;
            if (null != card)
            {
                card.DisposeCard(true);
            }
            elem.BeforeFinsihEvent.RemoveListener(callback);
        };

        effectElem.BeforeFinsihEvent.AddListener(callback);

        return effectElem;
    }

    /// <summary>
    /// Chooses the appear effect by the area the card comes from: kUnused gives kAppearFromDeck,
    /// kDiscard gives kAppearFromCemetery, and any other area gives kAppear. The element is cast to
    /// BattleCardAppearEffect to be bound to the card, and it is queued blocking.
    /// </summary>
    public BattleEffectElement ShowCardAppearEffect(GameConst.CardArea cardArea, BattleCard3D card, Transform targetPos, List<IQueueble> animList)
    {
        BattleEffectElement appearEffectElem = null;

        BattleEffectName appearEffectName = BattleEffectName.kUnknow;
        if (cardArea == GameConst.CardArea.kUnused)
        {
            appearEffectName = BattleEffectName.kAppearFromDeck;
        }
        else if (cardArea == GameConst.CardArea.kDiscard)
        {
            appearEffectName = BattleEffectName.kAppearFromCemetery;
        }
        else
        {
            appearEffectName = BattleEffectName.kAppear;
        }
        appearEffectElem = ShowEffect(appearEffectName, targetPos, true, true, animList);
        BattleCardAppearEffect appearEffect = appearEffectElem as BattleCardAppearEffect;
        appearEffect.SetupEffect(card);

        return appearEffectElem;
    }

    /// <summary>
    /// Convenience form that builds the field target from the target card's side and field.
    /// </summary>
    public bool CheckShowAttackFieldEffect(string eventTag, int channelCardTag, int channelCardID, BattleCardInfo targetCardInfo, List<IQueueble> animList)
    {
        return CheckShowAttackFieldEffect(eventTag, channelCardTag, channelCardID, targetCardInfo.CardTag, new BattleFieldTargetInfo(targetCardInfo.SidePlayerID, targetCardInfo.CardField), animList);
    }

    /// <summary>
    /// Returns true whenever a PrevEventAttackFieldEffects entry matches, even when no effect is
    /// shown, so OnLogPowerChange skips its other pre-effects for that event. The effect is shown
    /// only the first time a channel card ID is seen and only when the side player ID is not 0. For
    /// example, a channel card hitting three targets plays it once, on the first target's field.
    /// </summary>
    public bool CheckShowAttackFieldEffect(string eventTag, int channelCardTag, int channelCardID, int targetCardTag, BattleFieldTargetInfo fieldTargetInfo, List<IQueueble> animList)
    {

        BattleSpecificCardEffect effectData;
        if (TryGetEventEffect(eventTag, channelCardTag, targetCardTag, PrevEventAttackFieldEffects, out effectData))
        {
            if (!_cachedAttackFieldEffectList.Contains(channelCardID) && fieldTargetInfo.SidePlayerID != 0)
            {
                Transform fieldEffectTrans = _controller.GetBattleGame(fieldTargetInfo.SidePlayerID).GetField(fieldTargetInfo.Field).EffectTrans;
                ShowEffect(effectData.EffectName, fieldEffectTrans, true, effectData.BlockAnim, animList);
                _cachedAttackFieldEffectList.Add(channelCardID);
            }
            return true;
        }

        return false;

    }

    /// <summary>
    /// Gold-rank cards get kImprovedEffect and all others get kDeployEffect; the effect is queued
    /// blocking at the card's RectTrans.
    /// </summary>
    public BattleEffectElement ShowCardOnBoardEffect(BattleCard3D card)
    {
        BattleEffectName effectName = card.CardInfo.PowerRank == GameConst.CardPowerRank.kGold ? 
                                        BattleEffectName.kImprovedEffect : 
                                        BattleEffectName.kDeployEffect;
        BattleEffectElement effectElem = ShowEffect(effectName, card.RectTrans, true, true);
        return effectElem;
    }

    /// <summary>
    /// Does nothing when no mark has been shown yet. The reference is kept after the kill and
    /// replaced on the next start round.
    /// </summary>
    public void KillStartRoundEffect()
    {
        if(null != _cachedStartRoundMarkEffect)
        {
            _cachedStartRoundMarkEffect.KillEffect();
        }
    }

    private bool IsGlobalBuffCardEffect(int cardTag)
    {
        return CheckContainedCard(FullBuffCardTagArray, cardTag) || CheckContainedCard(FullDebuffCardTagArray, cardTag);
    }

    /// <summary>
    /// Scans linearly from the end; a null array counts as containing nothing.
    /// </summary>
    private bool CheckContainedCard(int[] cardTagList, int cardTag)
    {
        if (null != cardTagList)
        {
            for (int i = cardTagList.Length - 1; i >= 0; i--)
            {
                if (cardTagList[i] == cardTag)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Both increase events share kPowerIncrease. Any other tag is logged and yields kUnknow, which
    /// CheckShowPowerEffect then refuses.
    /// </summary>
    private BattleEffectName GetPowerChangeEffectName(string eventTag)
    {
        BattleEffectName effectName = BattleEffectName.kUnknow;
        switch (eventTag)
        {
            case "event_increase_power":
            case "event_increase_base_power":
                effectName = BattleEffectName.kPowerIncrease;
                break;
            case "event_reduce_power":
                effectName = BattleEffectName.kPowerReduce;
                break;
            case "event_reset_power":
                effectName = BattleEffectName.kPowerReset;
                break;
            case "event_update_power_rank":
                effectName = BattleEffectName.kPowerRankChange;
                break;
        }

        if (BattleEffectName.kUnknow == effectName)
        {
            DYLogger.LogError("GetPowerChangeEffectName fail, eventTag=" + eventTag);
        }

        return effectName;
    }

    /// <summary>
    /// Only rain has separate self and enemy effects; fog and frost use one effect for both sides.
    /// An unknown tag is logged and returns kUnknow, which makes CreateFieldEffect return null.
    /// </summary>
    private BattleEffectName GetFieldEffectName(string fieldEffectTag, int sidePlayerID)
    {
        BattleEffectName effectName = BattleEffectName.kUnknow;
        switch (fieldEffectTag)
        {
            case "field_baoyu":
                effectName = sidePlayerID == BattleManager.Instance.BattlePlayerIDSelf ?
                    BattleEffectName.kWeatherRain : BattleEffectName.kWeatherRainEnemy;
                break;
            case "field_nongwu":
                effectName = BattleEffectName.kWeatherFog;
                break;
            case "field_hanshuang":
                effectName = BattleEffectName.kWeatherFrost;
                break;
        }

        if (BattleEffectName.kUnknow == effectName)
        {
            DYLogger.LogError("GetFieldEffectName fail!, " + fieldEffectTag);
        }

        return effectName;
    }

    /// <summary>
    /// Counterpart of GetFieldEffectName for the clearing effects. A tag handled there but missing
    /// here would leave that weather with no clear effect.
    /// </summary>
    private BattleEffectName GetFieldEffectClearName(string fieldEffectTag, int sidePlayerID)
    {
        BattleEffectName effectName = BattleEffectName.kUnknow;
        switch (fieldEffectTag)
        {
            case "field_baoyu":
                effectName = sidePlayerID == BattleManager.Instance.BattlePlayerIDSelf ?
                    BattleEffectName.kWeatherRainClear : BattleEffectName.kWeatherRainClearEnemy;
                break;
            case "field_nongwu":
                effectName = BattleEffectName.kWeatherFogClear;
                break;
            case "field_hanshuang":
                effectName = BattleEffectName.kWeatherFrostClear;
                break;
        }

        if (BattleEffectName.kUnknow == effectName)
        {
            DYLogger.LogError("GetFieldEffectName fail!, " + fieldEffectTag);
        }

        return effectName;
    }

    /// <summary>
    /// Returns false for kUnknow. A reset effect is also suppressed when both players' IsPassed
    /// flags are set; any other effect, or a reset while either player has not passed, returns
    /// true.
    /// </summary>
    private bool CheckShowPowerEffect(BattleEffectName effectName, int channelId)
    {
        if(BattleEffectName.kUnknow == effectName)
        {
            return false;
        }

        if(BattleEffectName.kPowerReset == effectName)
        {
            //无视领主和天气的影响, 一方pass时不播放reset
            BattleInfo battleInfo = BattleManager.Instance.CurBattleInfo;
            if (battleInfo.PlayerInfoSelf.IsPassed && battleInfo.PlayerInfoEnemy.IsPassed)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Ignores null. With a list, the item is only collected for a later batch; without one, it
    /// goes onto the controller queue at once with insert false.
    /// </summary>
    private void BattleAnimEnQueue(IQueueble queueData, List<IQueueble> enQueueList)
    {
        if (null == queueData)
        {
            return;
        }
        //传入了动画列表, 用于批量播放
        if (null != enQueueList)
        {
            enQueueList.Add(queueData);
        }
        else
        {
            _controller.AnimateController.BattleAnimEnQueue(queueData, false);
        }
    }

    /// <summary>
    /// Passes a whole batch to the controller in one call.
    /// </summary>
    private void BattleAnimEnQueue(List<IQueueble> queueDataList, bool insert)
    {
        _controller.AnimateController.BattleAnimEnQueue(queueDataList, insert);
    }
    //取回一条特效事件记录
    private bool TryGetEventEffect(string eventTag, int channelTag, int targetTag, BattleSpecificEventEffect[] eventEffectArray, out BattleSpecificCardEffect effectCardData)
    {
        // Entries are searched in array order, and only those whose EventTag equals eventTag are
        // considered. Within an entry, channel matches are tried before target matches, and the
        // first hit returns. For example, for an entry with channel tag 5 and target tag 9, a call
        // with channelTag 5 and targetTag 9 returns the channel record. On false, effectCardData
        // is a default value.
        effectCardData = new BattleSpecificCardEffect();
        if (null == eventEffectArray)
        {
            return false;
        }

        for (int index = 0, length = eventEffectArray.Length; index < length; index++)
        {
            BattleSpecificEventEffect eventEffect = eventEffectArray[index];
            if (eventEffect.EventTag != eventTag)
            {
                continue;
            }

            for (int index2 = 0, length2 = eventEffect.ChannelCardEffects.Length; index2 < length2; index2++)
            {
                if (eventEffect.ChannelCardEffects[index2].CardTag != channelTag)
                {
                    continue;
                }
                effectCardData = eventEffect.ChannelCardEffects[index2];
                return true;
            }
            for (int index2 = 0, length2 = eventEffect.TargetCardEffects.Length; index2 < length2; index2++)
            {
                if (eventEffect.TargetCardEffects[index2].CardTag != targetTag)
                {
                    continue;
                }
                effectCardData = eventEffect.TargetCardEffects[index2];
                return true;
            }

        }

        return false;
    }

    public void ShakeCam()
    {
        // Uses the controller's default camera, so Init(controller) must have run first.
        Util.ShakeCam(_controller.CamDefault, ShakeDuration, ShakeForce, ShakeVibrato, ShakeRandomness, ShakeForceRotation);
    }

    /// <summary>
    /// Builds the final-turn mark without activating it and wraps it in a blocking empty animation.
    /// The play action shows the mark and switches the background music; the done action kills the
    /// mark. The element is passed as the action data and is null-checked in both actions.
    /// </summary>
    private void ShowFinalTurnMarkEffect()
    {
        EffectElement finalRoundEffect = Util.CreateEffect(FinalTurnMarkEffectPrefab, this.transform);
        finalRoundEffect.AutoActive = false;
        finalRoundEffect.KeepAttachObj = false;
        finalRoundEffect.Init();
        BattleEmptyAnimInfo animInfo = new BattleEmptyAnimInfo(FinalTurnMarkEffectDuration);
        animInfo.SetBlockQueue(true);
        animInfo.SetPlayAction((data) => {
            EffectElement effectData = data as EffectElement;
            if(null != effectData)
            {
                effectData.ShowEffect();
            }
            _controller.AudioController.PlayBGM(3, false);
        }, finalRoundEffect);

        animInfo.SetDoneAction((data) => {
            EffectElement effectData = data as EffectElement;
            if(null != effectData)
            {
                effectData.KillEffect();
            }
        }, finalRoundEffect);

        // Queued directly on the controller because no batch list is given.
        BattleAnimEnQueue(animInfo, null);
    }

    /// <summary>
    /// Handles one power change. When the target card exists, it collects into a local list at most
    /// one pre-effect, optional attack and under-attack effects, and then the power-change effect;
    /// the list is handed to the controller as one batch. If the target card is not found, nothing
    /// is collected and an empty batch is passed.
    /// </summary>
    private object OnLogPowerChange(string eventName, params object[] args)
    {
        List<IQueueble> animList = new List<IQueueble>();
        SprotoType.s2c.gameplay_log_power_change.request request = args[0] as SprotoType.s2c.gameplay_log_power_change.request;
        BattleLogPowerChangeInfo logInfo = new BattleLogPowerChangeInfo(request);
        string eventTag = logInfo.EventTag;
        int channelID = logInfo.ChannelID;
        int targetID = logInfo.TargetID;
        int channelTag = logInfo.ChannelTag;
        BattleCard3D targetCard;
        if (_controller.GetCard(targetID, out targetCard))
        {

            BattleSpecificCardEffect effectData;
            BattleCard3D channelCard = null;
            // A channel ID of 0 or less means there is no channel card, which rules out the attack
            // branch. The pre-effect chain below is exclusive: only the first of these that
            // applies is shown: field attack, prev-event, lightning, then the attack pair.
            if (channelID > 0)
            {
                _controller.GetCard(channelID, out channelCard);
            }

            //战场特效, 当派出牌不为数值0时显示特效
            if (CheckShowAttackFieldEffect(eventTag, channelTag, channelID, targetCard.CardInfo, animList)){
            }
            //先显示派出目标前事件特效
            else if (TryGetEventEffect(eventTag, channelTag, targetCard.CardInfo.CardTag, PrevEventEffects, out effectData))
            {
                ShowEffect(effectData.EffectName, targetCard.transform, true, effectData.BlockAnim, animList);
            }
            //其次显示造成伤害前事件特效
            else if (CheckContainedCard(LightingAttackEffectCardTagArray, channelTag))
            {
                ShowEffect(BattleEffectName.kAttackLighting, targetCard.transform, true, false, animList);
            }
            //然后显示攻击与被攻击特效, 只有派出牌不为空, 物理机制为派出才会播放
            else if (null != channelCard)
            {
                // Attack effects play only when the target is in the process area and is not its
                // own channel. For example, a card reducing its own power gets no attack or
                // under-attack effect.
                if (targetCard.CardInfo.CardArea == GameConst.CardArea.kProcessArea && channelID != targetID)
                {
                    BattleEffectElement attackEffectElem = null;
                    if (TryGetEventEffect(eventTag, channelTag, targetCard.CardInfo.CardTag, ReplaceAttackEffects, out effectData))
                    {
                        attackEffectElem = ShowEffect(effectData.EffectName, channelCard.transform, true, effectData.BlockAnim, animList);
                    }
                    else if (eventTag == "event_reduce_power")
                    {
                        // Without a configured replacement, only power reductions get the default
                        // wave and hit effects; other events show neither.
                        attackEffectElem = ShowEffect(BattleEffectName.kAttackWave, channelCard.transform, true, true, animList);
                    }
                    if (null != attackEffectElem && attackEffectElem is BattleAttackEffect)
                    {
                        BattleAttackEffect attackEffect = attackEffectElem as BattleAttackEffect;
                        // Only BattleAttackEffect elements are given both the channel and the
                        // target transforms.
                        attackEffect.SetUpEffect(channelCard.transform, targetCard.transform);
                    }

                    // As in the other lookups, ReplaceUnderAttackEffects entries keyed by channel
                    // are matched against the channel card's tag.
                    if (TryGetEventEffect(eventTag, channelTag, targetCard.CardInfo.CardTag, ReplaceUnderAttackEffects, out effectData))
                    {
                        ShowEffect(effectData.EffectName, targetCard.transform, true, effectData.BlockAnim, animList);
                    }
                    else if (eventTag == "event_reduce_power")
                    {
                        ShowEffect(BattleEffectName.kUnderAttack, targetCard.transform, true, false, animList);
                    }

                }
            }

            //点数变化特效
            BattleEffectName effectName = GetPowerChangeEffectName(eventTag);
            // The power-change effect is decided independently of the pre-effect chain above.
            if (CheckShowPowerEffect(effectName, channelID))
            {
                if (TryGetEventEffect(eventTag, channelTag, targetCard.CardInfo.CardTag, ReplaceEventEffects, out effectData))
                {
                    ShowEffect(effectData.EffectName, targetCard.transform, true, effectData.BlockAnim, animList);
                }
                else
                {
                    BattleEffectElement powerChangeEffect;
                    bool blockPowerEffect = true;
                    //全局buff卡不受队列控制, 否则需要受队列控制
                    blockPowerEffect = !IsGlobalBuffCardEffect(channelTag);
                    //多段伤害的特效不受队列控制
                    if (blockPowerEffect)
                    {
                        // Consecutive hits from one channel are handled here. When the
                        // controller's last queued item is the same power effect with this channel
                        // ID in its UserData, this effect is queued without blocking.
                        powerChangeEffect = _controller.AnimateController.GetLastQueueData() as BattleEffectElement;
                        if(null != powerChangeEffect && powerChangeEffect.EffectName == effectName 
                                                     && powerChangeEffect.UserData is int && (int)powerChangeEffect.UserData == channelID)
                        {
                            blockPowerEffect = false;
                        }
                        
                    }
                    
                    powerChangeEffect = ShowEffect(effectName, targetCard.transform, true, blockPowerEffect, animList);
                    // Storing the channel ID lets the next event from the same channel recognise
                    // this element.
                    powerChangeEffect.UserData = channelID;
                }
            }
        }

        // The collected order is reversed before the list is passed to the controller's list
        // overload with insert false.
        animList.Reverse();
        BattleAnimEnQueue(animList, false);
        return null;
    }

    /// <summary>
    /// Enqueues an empty slot lasting StartRoundEffectMaxDuration. When the slot plays, it shows
    /// the self or enemy start-round effect at once, replaces the previous round mark with a new
    /// one, and dispatches HideRoundArrow. isSelf is passed as the slot's data and read back as a
    /// bool.
    /// </summary>
    private void ShowStartRoundEffect(int playerID)
    {
        bool isSelf = playerID == BattleManager.Instance.BattlePlayerIDSelf;
        _controller.AnimateController.BattleEmptyAnimEnQueue(StartRoundEffectMaxDuration, (data)=> {
            bool isSelfData = (bool)data;
            ShowEffect(isSelfData ? BattleEffectName.kStartRound : BattleEffectName.kStartRound_enemy, this.transform, false, false);
            //kill last round effect, show new mark effect
            KillStartRoundEffect();
            _cachedStartRoundMarkEffect = ShowEffect(isSelfData ? BattleEffectName.kStartRoundMark : BattleEffectName.kStartRoundMarkEnemy, this.transform, false, false);

            EventDispatcher.Instance.DispatchEvent((int)ComEvent.HideRoundArrow);
        }, isSelf);

    }

    /// <summary>
    /// Covers idle states that come without a start-round log in the current round, using the
    /// current round player's ID.
    /// </summary>
    private object OnLogEnterIdle(string eventName, params object[] args)
    {
        if(_showStartRoundEffect)
        {
            return null;
        }
        ShowStartRoundEffect(BattleManager.Instance.CurBattleInfo.CurRoundPlayerID);

        return null;
    }

    private object OnLogStartRound(string eventName, params object[] args)
    {
        SprotoType.s2c.gameplay_log_startround.request request = args[0] as SprotoType.s2c.gameplay_log_startround.request;

        // The flag is set after the effect is queued, so an idle that follows in the same round
        // does not show it twice.
        ShowStartRoundEffect((int)request.player_id);
        _showStartRoundEffect = true;

        return null;
    }

    private object OnLogStartTurn(string eventName, params object[] args)
    {
        SprotoType.s2c.gameplay_log_startturn.request request = args[0] as SprotoType.s2c.gameplay_log_startturn.request;
        // On turn 1, the order-first effect is queued without blocking, but only when the local
        // player's IsController is set. On turn 3, the final-turn mark is queued.
        if (request.turncount == 1 && BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.IsController)
        {
            ShowEffect(BattleEffectName.kOrderFirst, this.transform, true);
        }

        if(request.turncount == 3)
        {
            ShowFinalTurnMarkEffect();
        }

        return null;
    }

    private object OnLogEndRound(string eventName, params object[] args)
    {
        // Clears the flag so the next idle can show a start-round effect again.
        _showStartRoundEffect = false;
        return null;
    }

    private object OnLogChangeFieldEffect(string eventName, params object[] args)
    {

        SprotoType.s2c.gameplay_log_change_fieldeffect.request request = args[0] as SprotoType.s2c.gameplay_log_change_fieldeffect.request;
        // Converts the log into a BattleFieldEffectInfo and lets ShowFieldEffect decide whether to
        // create, replace, clear or keep the effect.
        BattleFieldEffectInfo fieldEffectInfo = new BattleFieldEffectInfo(request.field_effect);
        bool isSetup = request.is_setup;
        ShowFieldEffect(fieldEffectInfo, isSetup);
        return null;
    }

    private object OnLogCardPreform(string eventName, params object[] args)
    {
        SprotoType.s2c.gameplay_log_card_preform.request request = args[0] as SprotoType.s2c.gameplay_log_card_preform.request;
        BattleCardInfo triggerCardInfo = new BattleCardInfo(request.channel);
        BattleCard3D channelCard;
        // A trigger effect is shown only if the controller knows the channel card. With no batch
        // list, the effect goes straight onto the controller queue.
        if (_controller.GetCard(triggerCardInfo.CardID, out channelCard))
        {
            ShowTriggerEffect(channelCard, null);
        }
        return null;
    }

    private object OnNotifyShakeCam(string eventName, params object[] args)
    {

        // Every NotifyShakeCam push shakes the default camera with the inspector parameters.
        ShakeCam();
        return null;
    }
}
