/*
 * Drives the 3D battle HUD: round power numbers, win-point marks, turn indicators, quit and pass
 * buttons, and a rope countdown. Server messages relayed by EventDispatcher and three numeric
 * notifications trigger UpdatePanel and UpdateRound, which read
 * BattleManager.Instance.CurBattleInfo rather than the message payloads. Update counts
 * _updateLeftTimeCounter down every frame; each round refresh resets it from RoundLeftTime, and
 * the rope counter is visible only while the remaining time lies between zero and
 * ShowTimeLeftSecond. The rope counter and the turn marks take turns on screen, so toggling the
 * rope also refreshes the marks. Round powers are cached between updates to decide whether the
 * winning-point animation plays.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

using System.Collections.Generic;

// 3D的战斗界面
public class BattleInfoPanel3D : BaseUI
{
    public TextMeshPro TextGamePowerEnemy; // 留给对方显示回合战力数值
    public TextMeshPro TextGamePowerSelf; // 留给自己显示回合战力数值
    public TMP_ColorGradient WinningColor; // 胜利
    public TMP_ColorGradient LossingColor; // 落后
    [Space(5)]
    public GameObject RoundRemindMarkGOSelf; // 己方回合提示符
    public GameObject RoundRemindMarkGOEnemy; // 敌方回合提示符
    public GameObject RoundLeftTimeTextGO; // 回合结束倒计时
    public GameObject PassTextGO; // 回合结束倒计时开始数字
    public TextMeshPro TextRoundLeftTime; // 回合结束倒计时数值
    public Selectable[] WinPointMarks_Enemy; // 敌方赢牌点数，一侧三张
    public Selectable[] WinPointMarks_Self; // 己方赢牌点数，一侧三张
    public GameObject BtnQuitRound; // 弃牌按钮
    public GameObject CircleSelfNormal; // 己方回合等待时显示的倒计时圆
    public GameObject CircleSelfPlaying; // 己方回合时显示的倒计时圆
    public GameObject CircleEnemyNormal; // 敌方回合等待时显示的倒计时圆
    public GameObject CircleEnemyPlaying; // 敌方回合时显示的倒计时圆
    public GameObject RoundEffectGOSelf; // 己方回合开始时的特效
    public GameObject RoundEffectGOEnemy; // 敌方回合开始时的特效
    public GameObject PassBtnGO; // pass按钮
    public GameObject BattleRopeCounterGO; // 绳索计数器
    public DOTweenSequence TweenWiningPointWidget; // 赢回合加分的动画
    public Transform TweenTargetSelf; // 赢回合加分
    public Transform TweenTargetEnemy; // 赢回合加分
    public GameObject WiningPointEffectPrefab; // 赢回合加分  
    [Tooltip("剩余时间小于多少时显示具体秒数")]
    public int ShowTimeLeftSecond = 30;
    /// <summary>
    /// Font sizes for the trailing and leading power text; a tie uses the trailing size for both.
    /// </summary>
    public float TextSizeDisadvantage = 4; // 劣势大小
    public float TextSizeAdvantage = 4.5f; // 优势大小

    /// <summary>
    /// Seconds left in the round: set from RoundLeftTime and reduced by Time.deltaTime each frame.
    /// </summary>
    float _updateLeftTimeCounter = 0f; // 每秒计数器
    BattleRopeCounter _ropeCounter; // 绳索计数器机械组件
    /// <summary>
    /// Set on round end and cleared on idle; while true, the rope counter is forced hidden.
    /// </summary>
    bool _isEndRound = false; // 回合是否结束
    /// <summary>
    /// Win-point marks refresh from UpdatePanel only on its first run; later changes come through
    /// notification 11014.
    /// </summary>
    bool _isFirstUpdateWinPointStat = true; // 是否第一次更新胜利押注信息
    EffectElement _winningPointEffect; // 胜利押注特效
    /// <summary>
    /// Powers seen by the last PlayWiningPointAnim call, updated on every call whether or not the
    /// tween played.
    /// </summary>
    int _cachedPrevPointForEffectSelf = 0; // 缓存的之前的数值，用于决定特效触发与否
    int _cachedPrevPointForEffectEnemy = 0; // 缓存的之前的数值，用于决定特效触发与否

    protected override void InitUI()
    {
        base.InitUI();
        // BattleRopeCounterGO must carry a BattleRopeCounter, since ShowCounter and
        // UpdateRoundRemindMarkStat use it directly.
        _ropeCounter = BattleRopeCounterGO.GetComponent<BattleRopeCounter>();
        _ropeCounter.SetDuration(ShowTimeLeftSecond);

        // Battle info may not exist yet when the UI is built; the counter then stays 0 until the
        // first round refresh.
        if (null != BattleManager.Instance.CurBattleInfo)
        {
            _updateLeftTimeCounter = BattleManager.Instance.CurBattleInfo.RoundLeftTime;
        }
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIEventTrigger.Get(BtnQuitRound).OnClick += OnBtnQuitRound;
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_update_profile>(OnGameplayUpdateProfile);
        // Game start reuses the profile handler, so the panel and round state are fully refreshed
        // at the start too.
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_gamestart>(OnGameplayUpdateProfile);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_enter_idle>(OnEnterIdle);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_endround>(OnEndRound);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_response_to_event>(OnResponseToEvent);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_startround>(OnStartRound);
        // 11013 carries a bool for the quit and pass buttons, 11014 refreshes the win points, and
        // 11015 refreshes the round state.
        EventDispatcher.Instance.RegistEvent(11013, OnNotifyQuitRoundStat);
        EventDispatcher.Instance.RegistEvent(11014, OnNotigyUpdateWinPoint);
        EventDispatcher.Instance.RegistEvent(11015, OnNotifyUpdateRoundStat);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_update_profile>(OnGameplayUpdateProfile);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_gamestart>(OnGameplayUpdateProfile);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_enter_idle>(OnEnterIdle);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_endround>(OnEndRound);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_response_to_event>(OnResponseToEvent);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_startround>(OnStartRound);
        EventDispatcher.Instance.RemoveEvent(11013, OnNotifyQuitRoundStat);
        EventDispatcher.Instance.RemoveEvent(11014, OnNotigyUpdateWinPoint);
        EventDispatcher.Instance.RemoveEvent(11015, OnNotifyUpdateRoundStat);
    }

    // 更新界面
    void UpdatePanel()
    {
        var curBattleInfo = BattleManager.Instance.CurBattleInfo;

        int powerSelf = curBattleInfo.PlayerInfoSelf.RoundPower;
        int powerEnemy = curBattleInfo.PlayerInfoEnemy.RoundPower;

        // 更新数值
        TextGamePowerSelf.text = powerSelf.ToString();
        TextGamePowerEnemy.text = powerEnemy.ToString();

        // 更新字体效果
        TextGamePowerSelf.colorGradientPreset = (powerSelf > powerEnemy ? WinningColor : LossingColor);
        TextGamePowerEnemy.colorGradientPreset = (powerEnemy > powerSelf ? WinningColor : LossingColor);

        TextGamePowerSelf.fontSize = (powerSelf > powerEnemy ? TextSizeAdvantage : TextSizeDisadvantage);
        TextGamePowerEnemy.fontSize = (powerEnemy > powerSelf ? TextSizeAdvantage : TextSizeDisadvantage);

        PlayWiningPointAnim();
        // 延迟判断显示提示框
        Loom.QueueOnMainThreadWithDely(() =>
        {
            CheckIfShowEndDialog();
        }, 1.5f);


        if (_isFirstUpdateWinPointStat)
        {
            UpdateWinPointStat();
            _isFirstUpdateWinPointStat = false;
        }
    }

    // 更新赢牌状态
    void UpdateWinPointStat()
    {
        var curBattleInfo = BattleManager.Instance.CurBattleInfo;

        // Each side's marks follow its own TotalPoint.
        UpdateWinPointGO(WinPointMarks_Self, curBattleInfo.PlayerInfoSelf.TotalPoint, curBattleInfo.PlayerInfoSelf.WinRound);
        UpdateWinPointGO(WinPointMarks_Enemy, curBattleInfo.PlayerInfoEnemy.TotalPoint, curBattleInfo.PlayerInfoEnemy.WinRound);
    }

    // 更新回合状态
    void UpdateRound()
    {
        var battleInfo = BattleManager.Instance.CurBattleInfo;
        // Turn visuals come from the current round player; the countdown is then reset and the
        // rope state rechecked at once.
        UpdateRound(battleInfo.CurRoundPlayerID);
        UpdateRoundLeftTime();
    }

    // 更新回合状态
    void UpdateRound(int roundPlayerID)
    {
        UpdateRoundStat(roundPlayerID);
        UpdateRoundRemindMarkStat(roundPlayerID);
        UpdateBtnQuitStat(roundPlayerID); // 更新离开按钮状态
    }

    // 更新回合剩余时间的状态
    void UpdateRoundLeftTime()
    {
        _updateLeftTimeCounter = BattleManager.Instance.CurBattleInfo.RoundLeftTime;
        UpdateCheckShowRopeCounter();
    }

    // 更新回合状态
    void UpdateRoundStat(int playerID)
    {
        // Exactly one circle per side is active: the playing circle and the round effect follow
        // whose turn it is, and the other side shows its normal circle.
        bool isSelfRound = (playerID == BattleManager.Instance.BattlePlayerIDSelf);
        CircleSelfNormal.SetActive(!isSelfRound);
        CircleSelfPlaying.SetActive(isSelfRound);
        CircleEnemyNormal.SetActive(isSelfRound);
        CircleEnemyPlaying.SetActive(!isSelfRound);

        RoundEffectGOSelf.SetActive(isSelfRound);
        RoundEffectGOEnemy.SetActive(!isSelfRound);
    }

    // 胜利点数的动画
    void PlayWiningPointAnim()
    {
        var curBattleInfo = BattleManager.Instance.CurBattleInfo;
        int powerSelf = curBattleInfo.PlayerInfoSelf.RoundPower;
        int powerEnemy = curBattleInfo.PlayerInfoEnemy.RoundPower;

        // do/while(false) lets each guard jump straight to the cache update at the end, so the
        // cached powers are refreshed on every call.
        do
        {
            // 双方战力都没有增加时，不播放
            if (powerSelf <= _cachedPrevPointForEffectSelf &&
                powerEnemy <= _cachedPrevPointForEffectEnemy)
            {
                break;
            }
            // 战力相等时，不播放
            if (powerSelf == powerEnemy)
            {
                break;
            }

            // 战力变化没增加数值
            if (powerSelf > powerEnemy && powerSelf == _cachedPrevPointForEffectSelf)
            {
                break;
            }
            if (powerEnemy > powerSelf && powerEnemy == _cachedPrevPointForEffectEnemy)
            {
                break;
            }

            // 动画已经在播放中
            if (TweenWiningPointWidget.IsPlaying)
            {
                break;
            }

            Transform target = powerSelf > powerEnemy ? TweenTargetSelf : TweenTargetEnemy;
            TweenWiningPointWidget.ResetTween();
            TweenWiningPointWidget.SetTarget(target);
            TweenWiningPointWidget.Play();

            if (null == WiningPointEffectPrefab)
            {
                break;
            }

            // The effect is created once under the first target and reused; auto activation is
            // turned off so that ShowEffect alone controls it.
            if (null == _winningPointEffect)
            {
                GameObject eff = Util.Instantiate(WiningPointEffectPrefab, target);
                _winningPointEffect = Util.GetComponent<EffectElement>(eff, true);
                _winningPointEffect.AutoActive = false;
                _winningPointEffect.AutoUnActive = false;
            }

            // An effect still alive from an earlier play is left running.
            if (!_winningPointEffect.IsAlive())
            {
                _winningPointEffect.Init();
                _winningPointEffect.ShowEffect(target);
            }
        } while (false);

        _cachedPrevPointForEffectSelf = powerSelf;
        _cachedPrevPointForEffectEnemy = powerEnemy;
    }

    // 检查提示框
    void CheckIfShowEndDialog()
    {
        // CanTipsShowEnd is cleared once the hint appears, so it shows at most once until
        // something sets the flag again.
        var isCanShow = BattleManager.Instance.CanTipsShowEnd;
        // 不能弹出提示时返回
        if ( isCanShow == false)
        {
            return;
        }

        var curBattleInfo = BattleManager.Instance.CurBattleInfo;
        var selfInfo = curBattleInfo.PlayerInfoSelf;
        int powerSelf = curBattleInfo.PlayerInfoSelf.RoundPower;
        int powerEnemy = curBattleInfo.PlayerInfoEnemy.RoundPower;
        bool isPassSelf = selfInfo.IsPassed;
        bool isPassEnemy = curBattleInfo.PlayerInfoEnemy.IsPassed;
        var selfLeaderCard = selfInfo.UnusedLeaderCardList; // 当前玩家可使用领导牌记录
        // Needs at least one unused leader card and LastCardNum above zero.
        bool isTrue = selfLeaderCard.Count > 0 && selfInfo.LastCardNum > 0; // 是否还有可用的统帅牌和剩余卡牌

        // 自己Pass了
        if (isPassSelf)
        {
            return;
        }

        // 提示框
        if (isPassEnemy && !isPassSelf && powerSelf > powerEnemy && isCanShow && isTrue)
        {
            string text = GameMsgManager.GetMsg("common", "battle_scene_pass_hint");
            UIManager.Instance.ShowPassHintPanel(text, true);
            BattleManager.Instance.CanTipsShowEnd = false;
        }
    }

    // 显示/隐藏 绳计数器
    void ShowCounter(bool show)
    {
        // The turn marks are hidden while the rope shows, so each toggle refreshes them.
        _ropeCounter.Show(show);
        UpdateRoundRemindMarkStat(); //刷新回合提示符
    }

    // 刷新 回合提示符
    void UpdateRoundRemindMarkStat()
    {
        UpdateRoundRemindMarkStat(BattleManager.Instance.CurBattleInfo.CurRoundPlayerID);
    }
    // 刷新 回合提示符
    void UpdateRoundRemindMarkStat(int roundPlayerID)
    {
        bool isSelf = roundPlayerID == BattleManager.Instance.BattlePlayerIDSelf;
        bool showRope = _ropeCounter.IsShowing; // 绳索计数器正在显示
        RoundRemindMarkGOSelf.SetActive(isSelf && !showRope);
        RoundRemindMarkGOEnemy.SetActive(!isSelf && !showRope);
        // While the rope is visible, the start-of-round effect is stopped as well.
        if (showRope)
        {
            BattleManager.Instance.Controller.EffectController.KillStartRoundEffect();
        }
    }

    // 检查是否显示绳索计数器
    void UpdateCheckShowRopeCounter()
    {
        if (null == BattleManager.Instance.CurBattleInfo)
        {
            return;
        }
        if (null == _ropeCounter)
        {
            return;
        }

        // During show time the countdown is frozen rather than reduced.
        if (BattleManager.Instance.ShowTimeMgr.IsBeginPlayShowTime)
        {
            return;
        }

        // 刷新剩余倒计时
        _updateLeftTimeCounter -= Time.deltaTime;
        if (_isEndRound)
        {
            if (_ropeCounter.IsShowing)
            {
                ShowCounter(false);
            }
            return;
        }

        // With ShowTimeLeftSecond 30: 45 s left hides the rope; 29.9 s shows it once with duration
        // 29.9; below 0 hides it again.
        if (_updateLeftTimeCounter < 0 || _updateLeftTimeCounter > ShowTimeLeftSecond)
        {// 大于绳索计数器显示时间，则隐藏
            if (_ropeCounter.IsShowing)
            {
                ShowCounter(false);
            }
        }
        else
        {
            if (!_ropeCounter.IsShowing)
            {
                // The duration is the time left when the rope first appears, so it can be below
                // ShowTimeLeftSecond if it appears mid-round.
                _ropeCounter.SetDuration(_updateLeftTimeCounter);
                ShowCounter(true);
            }
        }
    }

    void Update()
    {
        UpdateCheckShowRopeCounter();
    }

    void UpdateWinPointGO(Selectable[] winPointGOs, int point, List<bool> winRound)
    {
        // Every mark is shown, and only the first point marks are interactable; point 2 with three
        // marks enables indices 0 and 1.
        int len = winPointGOs.Length;
        for (int index = 0; index < len; index++)
        {
            (winPointGOs[index]).gameObject.SetActive(true);
            winPointGOs[index].interactable = index < point;
        }
    }

    // 更新留下按钮状态
    void UpdateBtnQuitStat(int roundPlayerID)
    {
        // The quit button shows only on the local player's turn before passing; in every other
        // case the pass button shows.
        bool isCurrRound = roundPlayerID == BattleManager.Instance.BattlePlayerIDSelf &&
                            !BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.IsPassed;
        UpdateBtnQuitStat(!isCurrRound);
    }

    // 更新留下按钮状态
    void UpdateBtnQuitStat(bool pass)
    {
        // The two buttons are always in opposite states.
        BtnQuitRound.SetActive(!pass);
        PassBtnGO.SetActive(pass);
    }

    // 弃牌按钮按下
    void OnBtnQuitRound(PointerEventData eventData)
    {
        if (BattleManager.Instance.CurBattleInfo.CurRoundPlayerID != BattleManager.Instance.BattlePlayerIDSelf)
        {
            return; // 不是自己的回合，不做回应
        }
        // The pass hint, if open, is closed after the quit request is raised.
        EventDispatcher.Instance.DispatchEvent(11001);
        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnQuitQound);
        UIManager.Instance.ClosePassHintPanel();
    }

    /************************************************************************/
    /*  game events                                                                                     */
    /************************************************************************/
    // 更新信息
    object OnGameplayUpdateProfile(string eventName, params object[] args)
    {
        // Power texts and the win animation come first, then the turn state and countdown.
        UpdatePanel();
        UpdateRound();
        return null;
    }

    // 进入出牌轮次
    object OnEnterIdle(string eventName, params object[] args)
    {
        // Clearing the round-end flag lets the rope show again once the reset countdown drops
        // under the threshold.
        _isEndRound = false;
        UpdateRoundLeftTime(); // 重置绳计数器
        return null;
    }

    // 本轮结束
    object OnEndRound(string eventName, params object[] args)
    {
        _isEndRound = true;
        return null;
    }

    // 在事件中的响应
    object OnResponseToEvent(string eventName, params object[] args)
    {
        UpdateRound();
        return null;
    }

    // 本轮开始
    object OnStartRound(string eventName, params object[] args)
    {
        SprotoType.s2c.gameplay_log_startround.request startRound = args[0] as SprotoType.s2c.gameplay_log_startround.request;
        int playerId = (int)startRound.player_id;
        return null;
    }

    // 更新离开按钮状态
    object OnNotifyQuitRoundStat(string eventName, params object[] args)
    {
        // args[0] must be a bool: true shows the pass button, false the quit button.
        bool pass = (bool)args[0];
        UpdateBtnQuitStat(pass);

        return null;
    }

    // 更新赢牌状态
    object OnNotigyUpdateWinPoint(string eventName, params object[] args)
    {
        UpdateWinPointStat();
        return null;
    }

    object OnNotifyUpdateRoundStat(string eventName, params object[] args)
    {
        UpdateRound();
        return null;
    }
}
