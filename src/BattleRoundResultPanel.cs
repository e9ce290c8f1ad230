/*
 * Shows the end-of-round result: both sides' round power, win or loss banners, the round index,
 * faction badges and win-point markers, then animates the markers to the new totals. A server
 * end-turn log builds the arguments and queues the panel through UIManager after DelayShow.
 * UpdatePanel first draws the points held before this round, then two delayed Loom callbacks
 * switch to the totals and spawn the light-sweep effects. AutoCloseTimeout seconds after the event
 * the hide animation is triggered; hiding releases the round-result animation block on the 3D
 * controller.
 */
using DG.Tweening;
using static Protocol.s2c;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

public class BattleRoundResultPanel : BaseUI
{
    /// <summary>
    /// 自己显示回合得分数值(胜利用)
    /// </summary>
    public TextMeshProUGUI TextRoundPointWinSelf;
    /// <summary>
    /// 自己显示回合得分数值(失败用)
    /// </summary>
    public TextMeshProUGUI TextRoundPointLostSelf;
    /// <summary>
    /// 敌方显示回合得分数值(胜利用)
    /// </summary>
    public TextMeshProUGUI TextRoundPointWinEnemy;
    /// <summary>
    /// 敌方显示回合得分数值(失败用)
    /// </summary>
    public TextMeshProUGUI TextRoundPointLostEnemy;
    /// <summary>
    /// 自己胜利提示
    /// </summary>
    public GameObject WinGOLayoutSelf;
    /// <summary>
    /// 自己失败提示
    /// </summary>
    public GameObject LostGOLayoutSelf;
    /// <summary>
    /// 敌方胜利提示
    /// </summary>
    public GameObject WinGOLayoutEnemy;
    /// <summary>
    /// 敌方失败提示
    /// </summary>
    public GameObject LostGOLayoutEnemy;

    /// <summary>
    /// 第几个回合
    /// </summary>
    public GameObject[] RoundIndexGOs;
    /// <summary>
    /// 自己的职业
    /// </summary>
    public GameObject[] FactionGOsSelf;
    /// <summary>
    /// 敌方的职业
    /// </summary>
    public GameObject[] FactionGOsEnemy;
    /// <summary>
    /// 敌方积分标志
    /// </summary>
    public GameObject[] WinPointMarkGOEnemy;
    /// <summary>
    /// 自己积分标志
    /// </summary>
    public GameObject[] WinPointMarkGOSelf;
    /// <summary>
    /// 自己扫光效果的prefab
    /// </summary>
    public GameObject WinPointEffectSelfPrefab;
    /// <summary>
    /// 敌方扫光效果的prefab
    /// </summary>
    public GameObject WinPointEffectEnemyPrefab;
    /// <summary>
    /// 扫光effect显示不同位置
    /// </summary>
    public Transform[] WinPointEffectContainersSelf;
    /// <summary>
    /// 扫光effect显示不同位置
    /// </summary>
    public Transform[] WinPointEffectContainersEnemy;

    /// <summary>
    /// 回合结算分数显示
    /// </summary>
    public DYAudioItem EveryTurnScoreShow;
    /// <summary>
    /// 界面动画组脚本【显示和隐藏】
    /// </summary>
    Animator _animWidget;
    /// <summary>
    /// Optional; when set, hiding the panel unblocks the kRoundResult key on its animation
    /// controller.
    /// </summary>
    BattleSceneController3D _controller;
    [TooltipAttribute("自动关闭倒计时(s)")]
    public float AutoCloseTimeout = 5f;
    public float DelayShow = 1f;
    /// <summary>
    /// The markers switch to the totals after this delay, and the faction badges follow 0.8 s
    /// later.
    /// </summary>
    public float DelayShowWinPontEffect = 1.0f;
    /// <summary>
    /// Animator trigger that starts the close animation.
    /// </summary>
    public string HideAnimName = "hide";

    protected override void InitEvent()
    {
        base.InitEvent();
        EventDispatcher.Instance.RegistEvent<gameplay_log_endturn>(OnEndTurn);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<gameplay_log_endturn>(OnEndTurn);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _animWidget = GetComponent<Animator>();
    }

    public void Init(BattleSceneController3D controller)
    {
        _controller = controller;
        // Handlers are removed before being registered again, so Init can be repeated with a new
        // controller.
        RemoveEvent();
        InitEvent();
    }

    void Show(List<int> winnerList, int trunCount, int roundPointSelf, int roundPointEnemy)
    {
        UpdatePanel(winnerList, trunCount, roundPointSelf, roundPointEnemy);
        // Show(true) resolves to the one-argument override, which plays the sound and does not
        // read args.
        Show(true);
    }

    public override void Show(bool show, params object[] args)
    {
        if (args != null && show)
        {
            // Args are read in the order OnEndTurn queues them: winner list, round count, own
            // round power, enemy round power.
            List<int> winnerList = args[0] as List<int>;
            int trunCount = (int)args[1];
            int roundPointSelf = (int)args[2];
            int roundPointEnemy = (int)args[3];
            UpdatePanel(winnerList, trunCount, roundPointSelf, roundPointEnemy);
        }
        base.Show(show, args);
        if (show)
        {
            EveryTurnScoreShow.Play();
        }
    }
    public override void Show(bool show)
    {
        if (!show && null != _controller)
        {
            // Only a hide releases the block, and only when a controller was supplied through
            // Init.
            _controller.AnimateController.SetBlockAllAnim(false, BlockAllAnimKey.kRoundResult);
        }
        base.Show(show);
        if (show)
        {
            EveryTurnScoreShow.Play();
        }
    }

    void PlayAnim(string animName)
    {
        if (null != _animWidget)
        {
            _animWidget.SetTrigger(animName);
        }
    }

    void UpdatePanel(List<int> winnerList, int turnCount, int roundPointSelf, int roundPointEnemy)
    {
        // Each side's number goes into both its win and loss text fields. A tie counts as a loss
        // for both sides: 50 vs 50 activates both lost layouts.
        TextRoundPointLostSelf.text = TextRoundPointWinSelf.text = roundPointSelf.ToString();
        TextRoundPointLostEnemy.text = TextRoundPointWinEnemy.text = roundPointEnemy.ToString();
        WinGOLayoutSelf.SetActive(roundPointSelf > roundPointEnemy);
        LostGOLayoutSelf.SetActive(roundPointSelf <= roundPointEnemy);
        WinGOLayoutEnemy.SetActive(roundPointEnemy > roundPointSelf);
        LostGOLayoutEnemy.SetActive(roundPointEnemy <= roundPointSelf);
        UpdateRoundIndex(turnCount);
        BattleInfo battleInfo = BattleManager.Instance.CurBattleInfo;
        // Badges and markers start from LastPoint, the value before this round, so the delayed
        // callbacks can show the change to TotalPoint.
        UpdateFaction(battleInfo.PlayerInfoSelf.CardSetFaction, FactionGOsSelf, battleInfo.PlayerInfoSelf.LastPoint);
        UpdateFaction(battleInfo.PlayerInfoEnemy.CardSetFaction, FactionGOsEnemy, battleInfo.PlayerInfoEnemy.LastPoint);
        UpdateWinPointGO(WinPointMarkGOSelf, battleInfo.PlayerInfoSelf.LastPoint);
        UpdateWinPointGO(WinPointMarkGOEnemy, battleInfo.PlayerInfoEnemy.LastPoint);
        Loom.QueueOnMainThreadWithDely(()=> {
            // Each delayed callback exits if the component was destroyed (Unity's null) or the
            // panel was hidden during the wait.
            if (null == this)
            {
                return;
            }
            if(!IsShowing)
            {
                return;
            }
            UpdateWinPointGO(WinPointMarkGOSelf, battleInfo.PlayerInfoSelf.TotalPoint);
            UpdateWinPointGO(WinPointMarkGOEnemy, battleInfo.PlayerInfoEnemy.TotalPoint);
            UpdateWinPointEffect(winnerList, battleInfo.PlayerInfoSelf.TotalPoint, battleInfo.PlayerInfoEnemy.TotalPoint);
        }, DelayShowWinPontEffect);
        // With the default 1.0 s delay, the markers update at 1.0 s and the badges at 1.8 s.
        Loom.QueueOnMainThreadWithDely(() => {
            if (null == this)
            {
                return;
            }
            if (!IsShowing)
            {
                return;
            }
            UpdateFaction(battleInfo.PlayerInfoSelf.CardSetFaction, FactionGOsSelf, battleInfo.PlayerInfoSelf.TotalPoint);
            UpdateFaction(battleInfo.PlayerInfoEnemy.CardSetFaction, FactionGOsEnemy, battleInfo.PlayerInfoEnemy.TotalPoint);
        }, DelayShowWinPontEffect + 0.8f);
    }

    void UpdateRoundIndex(int roundCount)
    {
        for (int i = 0, iMax = RoundIndexGOs.Length; i < iMax; i++)
        {
            // roundCount is 1-based: round 2 lights RoundIndexGOs[1] only, and 0 or a value past
            // the array lights none.
            RoundIndexGOs[i].SetActive((roundCount - 1) == i);
        }
    }

    void UpdateFaction(GameConst.CardFaction faction, GameObject[] factionGOs, int point)
    {
        if (factionGOs == null)
        {
            return;
        }
        int factionIndex = (int)faction;
        for (int i = 0, iMax = factionGOs.Length; i < iMax; i++)
        {
            // Faction value f lights index f - 1. Inside the lit badge, children 0, 1 and 2 show
            // for points 2, 1 and 0, so any other point value leaves all three hidden; the badge
            // needs at least three children.
            factionGOs[i].SetActive((i == (factionIndex - 1)));
            if (factionGOs[i].gameObject.activeSelf)
            {
                GameObject uPoint = factionGOs[i];
                var pingHand0 = uPoint.transform.GetChild(0);
                var pingHand1 = uPoint.transform.GetChild(1);
                var pingHand2 = uPoint.transform.GetChild(2);
                pingHand0.gameObject.SetActive(point == 2);
                pingHand1.gameObject.SetActive(point == 1);
                pingHand2.gameObject.SetActive(point == 0);
            }
        }
    }

    void UpdateWinPointGO(GameObject[] winPointGOs, int point)
    {
        for (int i = 0, iMax = winPointGOs.Length; i < iMax; i++)
        {
            // Lights the first `point` markers: 1 lights index 0 only, 0 lights none, and a value
            // above the array length lights them all.
            winPointGOs[i].gameObject.SetActive(i < point);
        }
    }
    void UpdateWinPointEffect(List<int> winnerList, int totalPointSelf, int totalPointEnemy)
    {
        // An effect is created for each side whose player ID is absent from winnerList, placed in
        // the container indexed by that side's total points.
        bool lostSelf = !winnerList.Contains(BattleManager.Instance.BattlePlayerIDSelf);
        bool lostEnemy = !winnerList.Contains(BattleManager.Instance.CurBattleInfo.PlayerInfoEnemy.PlayerID);
        Transform container;
        if (lostSelf)
        {
            container = GetWinPointEffectContainer(totalPointSelf, WinPointEffectContainersSelf);
            CreateWinPointEffect(true, container);
        }
        if (lostEnemy)
        {
            container = GetWinPointEffectContainer(totalPointEnemy, WinPointEffectContainersEnemy);
            CreateWinPointEffect(false, container);
        }
    }

    EffectElement CreateWinPointEffect(bool isSelf, Transform parent)
    {
        var go = Util.Instantiate(isSelf ? WinPointEffectSelfPrefab : WinPointEffectEnemyPrefab, parent);
        // The instance takes this panel's layer; AutoUnActive is set before Init, and on finish
        // the effect dispatches event 11014.
        Util.SetGameObjectLayer(go, gameObject.layer, true);
        EffectElement element = Util.GetComponent<EffectElement>(go, true);
        element.AutoUnActive = true;
        element.Init();
        element.ShowEffect();
        element.FinishEffectEvent.AddListener((EffectElement callbackEffect) => {
            EventDispatcher.Instance.DispatchEvent(11014);
        });
        return element;
    }
    Transform GetWinPointEffectContainer(int point, Transform[] containers)
    {
        // Returns null when point is outside the array, for example point 3 with three containers.
        if (point < containers.Length)
        {
            return containers[point];
        }
        return null;
    }

    #region Handler

    object OnEndTurn(string eventName, params object[] args)
    {
        SprotoType.s2c.gameplay_log_endturn.request msgArgs = args[0] as SprotoType.s2c.gameplay_log_endturn.request;
        // The round powers are read from BattleManager when the event arrives, not from the
        // message.
        List<int> winnerList = Util.ConvertList(msgArgs.winner_list, true);
        int turnCount = (int)msgArgs.turncount;
        BattleInfo battleInfo = BattleManager.Instance.CurBattleInfo;
        int roundPointSelf = battleInfo.PlayerInfoSelf.RoundPower;
        int roundPointEnemy = battleInfo.PlayerInfoEnemy.RoundPower;
        // The last four values match the order in which Show(bool, params object[]) reads args.
        UIManager.Instance.ShowUIQueued(this, true, DelayShow, false, winnerList, turnCount, roundPointSelf, roundPointEnemy);
        // The hide trigger is scheduled from the event time, independently of the DelayShow queue
        // delay.
        Loom.QueueOnMainThreadWithDely(() => {
            PlayAnim(HideAnimName);
            // Without a hide clip no animation event will call OnHideAnimFinish.
            if (null == _animWidget || null == _animWidget.runtimeAnimatorController || _animWidget.runtimeAnimatorController.animationClips.Length == 0)
            {
                OnHideAnimFinish();
            }
        }, AutoCloseTimeout);
        
        return null;
    }

    void OnHideAnimFinish()
    {
        // Goes through Show(bool), which also releases the round-result block on the 3D animation
        // controller.
        Show(false);
    }
    
    #endregion
}
