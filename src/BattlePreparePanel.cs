/*
 * Runs the pre-battle UI between loading and the first turn: the initial hand-card confirmation
 * panel, then the leader selection panel, plus a countdown slider attached to whichever of them is
 * visible. Server messages reach EventDispatcher handlers, which are registered once
 * InitBattleSceneController supplies a controller. Each handler re-checks BattleManager state and
 * opens a child panel only after FinsihLoading has set the standby flag. _showingPanel records
 * which child is up; it chooses the timeout that feeds the slider and decides how a
 * finish-operation message is routed. Slider show and hide requests are queued and drained in
 * Update.
 */
using DG.Tweening;
using static Protocol.s2c;
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattlePreparePanel : BaseUI
{
    public GameObject PlayerLoadingPanelGO;
    public GameObject ConfirmHandCardPanelGO;
    public GameObject ConfirmHeroPanelGO;
    public GameObject WaitTipGO;
    public Text TextWaitTip;
    public GameObject SliderConfirmGO;
    public Slider SliderConfirmOperation;
    public Text TextSliderTimeout;
    //赛前延迟确认卡牌显示
    public float DelayShowSliderTimeout = 30f;
    //选择领导人延迟显示
    public float DelayShowConfirmHeroPanel = 1.0f;
    //延迟自动确认卡牌时间
    float _showSliderTime;
    //是否触发显示
    bool _triggerShowSlider;
    //三局两胜 true 为显示滑动条，false为影藏滑动条
    Queue<bool> _showSlider = new Queue<bool>();
    BattleConfirmHandCardPanel _confirmHandCardPanel;
    BattleConfirmHeroPanel _confirmHeroPanel;
    IBattleSceneController _controller;
    //已经点击确定换卡的玩家ID列表
    List<int> _confirmedInitHandCardPlayerIDList = new List<int>(2);
    //当前显示的UI
    BaseUI _showingPanel;
    /// <summary>
    /// 初始化发牌阶段换牌动画中
    /// </summary>
    public bool IsPlayingInitHandCardAnim
    {
        // True only while the hand-card panel exists and is running its close animation; the
        // leader-selection path and the game-start handler use it to wait until that animation is
        // over.
        get { return null != _confirmHandCardPanel && _confirmHandCardPanel.IsPlayingCloseAnim; }
    }
    public IBattleSceneController Controller
    {
        get { return _controller; }
    }
    /// <summary>
    /// Set by FinsihLoading; until then both CheckShow methods return false, so requests that
    /// arrive during loading are only shown when a later check finds them still stored in
    /// BattleManager.
    /// </summary>
    bool _standbyReady;

    #region 界面按钮事件

    protected override void InitUI()
    {
        base.InitUI();
        // Resolves both child panels and gives each a back-reference to this panel; the slider
        // starts hidden through DoShowSlider directly, bypassing the request queue.
        _confirmHandCardPanel = ConfirmHandCardPanelGO.GetComponent<BattleConfirmHandCardPanel>();
        _confirmHandCardPanel.InitPreparePanel(this);
        _confirmHeroPanel = ConfirmHeroPanelGO.GetComponent<BattleConfirmHeroPanel>();
        _confirmHeroPanel.InitPreparePanel(this);
        DoShowSlider(false);
    }
    protected override void InitEvent()
    {
        base.InitEvent();
        EventDispatcher.Instance.RegistEvent<gameplay_require_confirm_init_card>(OnGameplayRequireConfirmInitCard);
        EventDispatcher.Instance.RegistEvent<gameplay_require_select_leader>(OnGameplayRequireSelectLeader);
        EventDispatcher.Instance.RegistEvent<gameplay_finish_operation>(OnGameplayFinishOperation);
        EventDispatcher.Instance.RegistEvent<gameplay_log_gamestart>(OnGameplayLogGameStart);
        EventDispatcher.Instance.RegistEvent<gameplay_game_complete>(OnGameplayGameComplete);
        EventDispatcher.Instance.RegistEvent(GameEventConst.kNotifyFinishMatchmakingWaitingPanel, OnFinishMatchmakingWaitingPanel);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<gameplay_require_confirm_init_card>(OnGameplayRequireConfirmInitCard);
        EventDispatcher.Instance.RemoveEvent<gameplay_require_select_leader>(OnGameplayRequireSelectLeader);
        EventDispatcher.Instance.RemoveEvent<gameplay_finish_operation>(OnGameplayFinishOperation);
        EventDispatcher.Instance.RemoveEvent<gameplay_log_gamestart>(OnGameplayLogGameStart);
        EventDispatcher.Instance.RemoveEvent<gameplay_game_complete>(OnGameplayGameComplete);
        EventDispatcher.Instance.RemoveEvent(GameEventConst.kNotifyFinishMatchmakingWaitingPanel, OnFinishMatchmakingWaitingPanel);
    }

    /// <summary>
    /// Must run before the panel is used: it stores the controller that ShowConfirmHeroPanel tests
    /// for the 3D animation path, then runs base initialisation and registers the server event
    /// handlers.
    /// </summary>
    public void InitBattleSceneController(IBattleSceneController controller)
    {
        _controller = controller;
        base.Init();
        InitEvent();
    }

    public override void Show(bool show, params object[] args)
    {
        if (show)
        {
            // Show(true) with no args, or with true as the first arg, counts as loading finished;
            // passing false opens the panel without setting the standby flag, so the child panels
            // stay closed until FinsihLoading is called.
            bool playStandbyAnim = true;
            if(args.Length > 0)
            {
                playStandbyAnim = (bool)args[0];
            }
            if (playStandbyAnim)
            {
                FinsihLoading();
            }
        }
        base.Show(show, args);
    }

    public void FinsihLoading()
    {
        _standbyReady = true;
        // On reconnect the && short-circuits, so leader selection is only tried when the hand-card
        // panel could not be shown, and the panel closes itself when neither can be shown. On a
        // normal start both are tried; if both requests are stored, the leader check runs second
        // and hides the hand-card panel again.
        if(Kernel.Instance.IsReconnectBattle)
        {
            //断线重连显示发牌或者选领导人
            if(!CheckShowConfirmHandCardPanel() && !CheckShowSelectLeaderPanel(false))
            {
                Show(false);
            }
        }
        else
        {
            CheckShowConfirmHandCardPanel();
            CheckShowSelectLeaderPanel(false);
        }
    }

    /// <summary>
    /// 是否所有玩家已经确定手牌
    /// </summary>
    public bool IsAllPlayerConfirmInitHandCard
    {
        get
        {
            return _isAllPlayerConfirmInitHandCard;
        }
    }

    bool _isAllPlayerConfirmInitHandCard
    {
        get
        {
            // Two entries mean both players confirmed; the list holds no duplicates because
            // FinishConfirmHandCard checks Contains before adding.
            return _confirmedInitHandCardPlayerIDList.Count == 2;
        }
    }


    /// <summary>
    /// 玩家完成确认手牌
    /// </summary>
    void FinishConfirmHandCard(int playerID)
    {
        // Runs for each finish message while the hand-card panel is showing, for either player.
        // The local player's confirmation queues a slider hide and locks the panel. Once both IDs
        // are in, the confirm state is cleared and the panel closes with its animation; otherwise
        // the local player sees the wait-for-enemy tip.
        if (_confirmedInitHandCardPlayerIDList.Contains(playerID) == false)
        {
            _confirmedInitHandCardPlayerIDList.Add(playerID);
        }
        if (playerID == BattleManager.Instance.BattlePlayerIDSelf)
        {
            ShowSlider(false);
            _confirmHandCardPanel.FinishConfirmHandCard();
        }
        if (_isAllPlayerConfirmInitHandCard)
        {
            BattleManager.Instance.SetRequireConfirmInitCardStat(false);
            ShowConfirmHandCardPanel(false, true);
        }
        else if (playerID == BattleManager.Instance.BattlePlayerIDSelf)
        {
            _confirmHandCardPanel.ShowWaitForEnemyTip(true);
        }
    }

    /// <summary>
    /// 完成选择英雄
    /// </summary>
    public void FinishConfirmHero()
    {
        ShowWaitTip(true);
        // Hiding the hero panel also queues a slider hide and queues this whole prepare panel to
        // close through UIManager.
        ShowConfirmHeroPanel(false);
    }

    void ShowWaitTip(bool show)
    {
    }


    #endregion
    /// <summary>
    /// 队列显示滑块
    /// </summary>
    void ShowSlider(bool show)
    {
        // Each call pushes one request and resets the shared deadline from the showing panel's
        // timeout. Example: a timeout of 45 at Time.time 100 gives a deadline of 145. Callers set
        // _showingPanel before calling, so GetTimeout sees the new panel.
        _showSlider.Enqueue(show);
        _showSliderTime = GetTimeout() + Time.time;
        _triggerShowSlider = true;
    }

    float GetTimeout()
    {
        // Used when neither child panel is recorded as showing, which is the case for hide
        // requests because _showingPanel is cleared before ShowSlider(false).
        float timeout = 999f; 
        if (null != _showingPanel && _showingPanel == _confirmHandCardPanel)
        {
            timeout = BattleManager.Instance.RequireConfirmCardInfo.timeout;
        }
        if(null != _showingPanel && _showingPanel == _confirmHeroPanel)
        {
            timeout = BattleManager.Instance.RequireSelectLeaderInfo.timeout;
        }
        return timeout;
    }

    void CheckShowSlider() 
    {
        if(_triggerShowSlider == false)
        {
            return;
        }
        // Only the head of the queue is handled, one request per frame. A hide applies at once. A
        // show waits while more than DelayShowSliderTimeout seconds remain: with a 45 s timeout
        // and the default 30, the slider appears after 15 s. With a 20 s timeout it appears at
        // once, and the tween still runs from 1 to 0 over 30 s.
        bool isShow = _showSlider.Peek();
        if(isShow)
        {
            //非发牌滑条，立即显示
            if(_showSliderTime - Time.time < DelayShowSliderTimeout)
            {
                SliderConfirmOperation.value = 1.0f;
                SliderConfirmOperation.DOValue(0, DelayShowSliderTimeout);
                _showSlider.Dequeue();
                // The trigger stays set while requests remain, so the next frame handles the
                // following one.
                _triggerShowSlider = _showSlider.Count == 0 ? false : true;
            }
            else
            {
                //发牌滑条，延迟显示
                return;
            }
        }
        else
        {
            _showSlider.Dequeue();
            _triggerShowSlider = _showSlider.Count == 0 ? false : true;
        }
        DoShowSlider(isShow);
        
    }

    void UpdateSliderTimeout()
    {
        // Shows the seconds left with at least two digits, rounded: 7.4 gives "07", 7.6 gives
        // "08". After the deadline passes, the text keeps its last value.
        if(_showSliderTime - Time.time > 0)
        {
            TextSliderTimeout.text = (_showSliderTime - Time.time).ToString("00");
        }
    }

    void DoShowSlider(bool show)
    {
        if(show)
        {
            // Reparents the slider under the visible child's SliderPos anchor, checking the
            // hand-card panel first and keeping local transform values. If neither child is
            // showing, the slider stays where it was.
            Transform sliderPosParent = null;
            if (null != _confirmHandCardPanel && _confirmHandCardPanel.IsShowing)
            {
                sliderPosParent = _confirmHandCardPanel.SliderPos;
            }
            else if(null != _confirmHeroPanel && _confirmHeroPanel.IsShowing)
            {
                sliderPosParent = _confirmHeroPanel.SliderPos;
            }
            if(null != sliderPosParent)
            {
                SliderConfirmGO.transform.SetParent(sliderPosParent, false);
            }
        }
        SliderConfirmGO.SetActive(show);
    }

    void Update()
    {
        CheckShowSlider();
        UpdateSliderTimeout();
    }

    /// <summary>
    /// 显示确定换牌
    /// </summary>
    bool CheckShowConfirmHandCardPanel()
    {
        // Opens the hand-card panel only when all of these hold: loading is done, a confirm
        // request is stored, no matchmaking waiting panel is still animating, and the battle has
        // not already logged its start. The return value tells FinsihLoading on reconnect whether
        // anything was shown.
        if(_standbyReady == false || BattleManager.Instance.RequireConfirmCardInfo == null)
        {
            //准备未就绪
            return false;
        }
        if(BattleManager.Instance.NeedWaitForFinishMatchmakingWaitingPanel)
        {
            //需要等待匹配通知界面玩家正式扫入积分效果演播完成，再开启换牌界面
            return false;
        }
        if (BattleManager.Instance.CurBattleInfo.LogGameStart)
        {
            //断线重连战斗已经开始，不显示confirm
            return false;
        }
        ShowConfirmHandCardPanel(true, false);
        return true;
        
    }



    /// <summary>
    /// formLog is passed on to ShowConfirmHeroPanel, where true adds a 0.5 s queue delay; the
    /// server handler passes true and FinsihLoading passes false. Returns true whenever loading is
    /// done and a leader request is stored, even when opening is deferred.
    /// </summary>
    bool CheckShowSelectLeaderPanel(bool formLog)
    {
        if (_standbyReady == false || BattleManager.Instance.RequireSelectLeaderInfo == null)
        {
            return false;
        }
        if (IsPlayingInitHandCardAnim)
        {
            // While the hand-card close animation runs, the hero panel opens
            // DelayShowConfirmHeroPanel seconds after the animation ends or that panel is hidden;
            // the animation's own callback hides the hand-card panel.
            WaitForInitHandCardAnim(()=> {
                ShowConfirmHeroPanel(true, formLog);
        }, DelayShowConfirmHeroPanel);
        }
        else
        {
            // Otherwise the hand-card panel is hidden without animation first, so only one child
            // is up and _showingPanel ends on the hero panel.
            ShowConfirmHandCardPanel(false, false);
            ShowConfirmHeroPanel(true, formLog);
        }
        return true;
    }
    /// <summary>
    /// 等待发牌动画完成
    /// </summary>
    void WaitForInitHandCardAnim(Action callback)
    {
        WaitForInitHandCardAnim(callback, 0);
    }

    void WaitForInitHandCardAnim(Action callback, float delayTime)
    {
        // The delegate is declared before it is assigned so the lambda can pass itself to
        // RemoveUpdate. It is polled each Loom update until its condition holds, then it schedules
        // the callback after delayTime and unregisters itself.
        Action tempShowConfirmHeroPanelUpdate = null;
        tempShowConfirmHeroPanelUpdate = () =>
        {
            // null == this uses Unity's overloaded equality, so it is true once the component is
            // destroyed, even though the closure still holds the reference.
            if (null == this || null == _confirmHandCardPanel || !_confirmHandCardPanel.IsShowing || !IsPlayingInitHandCardAnim)
            {
                if (callback != null)
                {
                    Loom.QueueOnMainThreadWithDely(callback, delayTime);
                }
                Loom.Instance.RemoveUpdate(tempShowConfirmHeroPanelUpdate);
            }
        };
        Loom.Instance.RegisterUpdate(tempShowConfirmHeroPanelUpdate);
    }
    
    void ShowConfirmHandCardPanel(bool show, bool closeAnim)
    {
        // closeAnim only matters when hiding. The panel then plays its close animation and hides
        // itself when the animation ends, but does nothing if that animation is already running or
        // the panel is already hidden. _showingPanel and the slider queue are updated immediately
        // in every case, not after the animation.
        if (show == false && closeAnim == true)
        {
            //只有播放手牌飞入动画时ShowConfirmHandCardPanel(false,true)，影藏UI需要等待动画播放完成
            if (!IsPlayingInitHandCardAnim && _confirmHandCardPanel.IsShowing)
            {
                _confirmHandCardPanel.PlayCloseAnim(() => {
                    _confirmHandCardPanel.Show(show);
                });
            }
        }
        else
        {
            _confirmHandCardPanel.Show(show);
        }
        // _showingPanel is cleared only if it still points at this panel, so a late hide after the
        // hero panel opened leaves the hero panel recorded.
        if (show)
        {
            _showingPanel = _confirmHandCardPanel;
        }
        else if(_showingPanel == _confirmHandCardPanel)
        {
            _showingPanel = null;
        }
        ShowSlider(show);
        if(show)
        {
            ShowWaitTip(false);
        }
    }

    void ShowConfirmHeroPanel(bool show)
    {
        ShowConfirmHeroPanel(show, false);
    }
    void ShowConfirmHeroPanel(bool show, bool fromLog)
    {
        // Besides toggling the child panel, this routes the whole prepare panel through
        // UIManager's queued display, and fromLog adds a 0.5 s delay either way. Hiding queues
        // this panel's close, held back by CheckShowNow until the hand-card close animation is
        // over or that panel is hidden. Showing under the 3D controller waits for the callback of
        // an empty animation queued on its animate controller.
        _confirmHeroPanel.Show(show);
        if (show)
        {
            _showingPanel = _confirmHeroPanel;
        }
        else if(_showingPanel == _confirmHeroPanel)
        {
            _showingPanel = null;
        }
        ShowSlider(show);
        if (show)
        {
            ShowWaitTip(false);
        }
        if(show == false)
        {
            var uiData = UIManager.Instance.ShowUIQueued(this, false, fromLog ? 0.5f : 0, false, false);
            uiData.CheckShowNow = () => { return !IsPlayingInitHandCardAnim || !_confirmHandCardPanel.IsShowing; };
        }
        else
        {
            var anim3DController = _controller as BattleSceneController3D;
            // Any other controller type, or none, is shown through the UI queue directly.
            if (null == anim3DController)
            {
                UIManager.Instance.ShowUIQueued(this, show, fromLog ? 0.5f : 0, false, false);
            }
            else
            {
                //播放空白动画，并等待播放完成才显示该UI面板
                anim3DController.AnimateController.BattleEmptyAnimEnQueue(0, (a) =>
                {
                    UIManager.Instance.ShowUIQueued(this, show, fromLog ? 0.5f : 0, false, false);
                }, null);
            }
        }  
    }

    #region Event Handler

    object OnGameplayRequireConfirmInitCard(string eventName, params object[] args)
    {
        SprotoType.s2c.gameplay_require_confirm_init_card.request e = args[0] as SprotoType.s2c.gameplay_require_confirm_init_card.request;
        // Requests for another player ID are ignored. For the local player the check may still
        // decline; FinsihLoading or the matchmaking-finished event retries later using
        // BattleManager's stored request.
        if(e.player_id != InfoManager.Instance.PlayerID)
        {
            //请求确认手牌的不是自己的玩家id
            return null;
        }

        CheckShowConfirmHandCardPanel();
        return null;
    }

    object OnGameplayRequireSelectLeader(string eventName, params object[] args)
    {
        SprotoType.s2c.gameplay_require_select_leader.request e = args[0] as SprotoType.s2c.gameplay_require_select_leader.request;
        if (e.player_id != InfoManager.Instance.PlayerID)
        {
            //请求选择领导人的不是自己的玩家id
            return null;
        }

        CheckShowSelectLeaderPanel(true);
        return null;
    }

    object OnGameplayFinishOperation(string eventName, params object[] args)
    {
        // Finish messages are ignored while this panel is hidden. With the hand-card panel up,
        // both players' finishes are counted; with the hero panel up, only the local player's
        // finish closes it.
        if(!IsShowing)
        {
            return null;
        }
        SprotoType.s2c.gameplay_finish_operation.request e = args[0] as SprotoType.s2c.gameplay_finish_operation.request;

        if (_showingPanel == _confirmHandCardPanel)
        {
            FinishConfirmHandCard((int)e.player_id);
        }

        if (_showingPanel == _confirmHeroPanel)
        {
            if (e.player_id == InfoManager.Instance.PlayerID)
            {
                FinishConfirmHero();
            }
        }
        return null;
    }

    //处理断线重连在赛前界面就掉线，战斗开始消息到来后发牌界面还活着的情况
    object OnGameplayLogGameStart(string eventName, params object[] args) 
    {
        // The close waits out any running hand-card close animation. The IsShowing check skips the
        // hide if something else already closed the panel during the wait.
        WaitForInitHandCardAnim(() => {
            if (IsShowing)
            {
                Show(false);
            }
        });
        return null;
    }

    object OnGameplayGameComplete(string eventName, params object[] args)
    {
        Show(false);
        return null;
    }

    object OnFinishMatchmakingWaitingPanel(string eventName, params object[] args)
    {
        // Retry point for a hand-card panel that CheckShowConfirmHandCardPanel held back while the
        // matchmaking waiting panel was still animating.
        CheckShowConfirmHandCardPanel();
        return null;
    }
    #endregion
}
