/*
 * End-of-game result screen. Show(true, winnerIDs) fills in names, rank trophies, round-win marks,
 * faction icons and per-round power items. It also plays the win or loss sound, then opens in the
 * win/lose mark phase. Update runs one shared countdown: when the mark phase expires the detail
 * layout appears and plays its tweens and item animations, and when the detail phase expires the
 * game exits. The local player is the recorded player during a replay, otherwise InfoManager's
 * OriginPlayerID.
 */
using static GameConst;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 如果正常结束, 播放短动画后, 隐藏掉东西, 并且出现"详情"按钮, 点击"详情"展示完整结算
/// </summary>
public class BattleGameResultPanel : BaseUI
{
    /// <summary>
    /// Indexed by faction value minus 1; each object needs at least three children, shown for point
    /// 2, 1 and 0 respectively.
    /// </summary>
    public GameObject[] FactionGOsSelf;
    public GameObject[] FactionGOsEnemy;
    public GameObject GameResultBG;
    public GameObject GameResultContainer;
    public Button BtnClose;
    protected IBattleSceneController Controller;

    public AudioClip BattleWinFX;
    public AudioClip BattleLostFX;

    [Space(10)]
    public RawImage ImgRankTrophySelf;
    public RawImage ImgRankTrophyEnemy;
    public Text TextPlayerNameSelf;
    public Text TextPlayerNameEnemy;

    public GameObject[] WinRoundMarkGOSelf;
    public GameObject[] WinRoundMarkGOEnemy;

    public GameObject PowerItemPrefab;
    public Transform PowerItemContainer;

    public Button BtnCloseGameResultMark; // 关闭 输赢提示

    public GameObject GameResultMarkLayoutGO; // 输赢提示
    public GameObject GameResultMarkWin, GameResultMarkLost;
    [Space(10)]
    public float ShowGameResultMarkDuration = 5f; // 显示输赢提示的时间

    public GameObject DetailLayoutGO; // 详情layout
    public string ShowDetailAnim = "ShowDetail"; // 详情layout的动画名

    /// <summary>
    /// Limit for the shared countdown in Update. Each phase sets it and resets _cachedTimeCounter
    /// to 0, restarting the count.
    /// </summary>
    private float _timeCounterDiration = 99f;
    private float _cachedTimeCounter = 0f;

    /// <summary>
    /// Decides what the countdown does when it expires: switch to detail, or exit.
    /// </summary>
    private bool _isShowingDetail = false;

    private Animator _animWidget;

    [Tooltip("自动关闭界面倒计时(s)")]
    public float AutoCloseTimeout = 10f;

    [Space(5)]
    public DOTweenUtil[] PlayTweens;

    /// <summary>
    /// Controller must be set before Init, because ExitGame relies on it.
    /// </summary>
    public void Init(IBattleSceneController controller)
    {
        Controller = controller;

        Init();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _animWidget = GetComponent<Animator>();
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnClose.onClick.AddListener(OnBtnClose);
        BtnCloseGameResultMark.onClick.AddListener(OnBtnCloseGameResultMark);
    }

    public override void Show(bool show, params object[] args)
    {
        if (show)
        {
            // args[0] must be the winner ID list; a missing entry or another type makes
            // UpdatePanel throw.
            var winnerIDList = args[0] as List<int>;
            UpdatePanel(winnerIDList);
            // Each showing starts in the mark phase, which arms the mark countdown.
            SwitchPanel(false);
        }
        base.Show(show, args);
    }

    public override void Show(bool show)
    {
        base.Show(show);
        GuideManager.Instance.DispatchGuideTriggerEvent(show ? GuideTriggerEventType.kOnShowBattleGameResultPanel : GuideTriggerEventType.kOnHideBattleGameResultPanel);
    }

    private void ShowGameResultMark(bool show)
    {
        if (show)
        {
            // Example: with the default 5, the detail layout appears 5 seconds after showing
            // unless the mark is closed earlier.
            _timeCounterDiration = ShowGameResultMarkDuration;
            _cachedTimeCounter = 0f;
        }

        GameResultMarkLayoutGO.SetActive(show);
    }

    private void ShowDetail(bool show)
    {
        if (show)
        {
            // Detail phase: after AutoCloseTimeout seconds (10 by default) OnTimeCounterComplete
            // exits the game.
            _timeCounterDiration = AutoCloseTimeout;
            _cachedTimeCounter = 0f;

            PlayDetailPointsAnim();
            if (null != _animWidget)
                _animWidget.SetTrigger(ShowDetailAnim);

            // 显示"详情"的时候重新播一下背景音乐, 因为动画过程的时候有悲喜之情的音乐
            BattleManager.Instance.Controller.AudioController.PlayBGM(AudioClipType.kBattleBG1);
        }
        
        DetailLayoutGO.SetActive(show);
    }

    private void PlayDetailPointsAnim()
    {
        // Starts the tweens 0.1 s later. The power items start once the first tween's StartDelay
        // plus Duration has passed, for example 0.2 + 0.5 = 0.7 s, and each item adds its own
        // per-round delay.
        Loom.QueueOnMainThreadWithDely(() =>
        {
            DOTweenUtil.PlayTweens(PlayTweens);
        }, 0.1f); // 大面板动画播完了, 在出小细节

        var time = PlayTweens.Length > 0 ? PlayTweens[0].Duration + PlayTweens[0].StartDelay : 0;
        Loom.QueueOnMainThreadWithDely(() =>
        {
            // The callback can run after the panel is destroyed or hidden; Unity's null comparison
            // catches a destroyed object.
            if (null == this) return;
            if (!IsShowing) return;
            for (int i = 0, iLen = _cachedGameResultPowerItemList.Count; i < iLen; i++)
            {
                _cachedGameResultPowerItemList[i].PlayShowUpAnim();
            }
        }, time);
    }

    private void UpdateGameResultMark(List<int> winnerIDList, int selfPlayerID)
    {
        var isWin = winnerIDList.Contains(selfPlayerID);
        GameResultMarkWin.SetActive(isWin);
        GameResultMarkLost.SetActive(!isWin);
    }

    private void UpdatePanel(List<int> winnerIDList)
    {
		// 最开始胜负判定的目的是放音乐
		int selfPlayerID;
        // During a replay the recorded player counts as "self".
        if (BattleRecordMgr.Instance.IsPlaying)
            selfPlayerID = BattleRecordMgr.Instance.PlayingRecordPlayerID;
        else
			selfPlayerID = InfoManager.Instance.OriginPlayerID;
		var isWin = winnerIDList.Contains(selfPlayerID);
        AudioManager.Instance.SwitchBGM();
        AudioManager.Instance.PlayOneShotAudio(isWin ? BattleWinFX : BattleLostFX);
        var result = BattleManager.Instance.PrevGameCompleteInfo;
        // Without per-round power stats, the power background and container stay hidden.
        GameResultBG.SetActive(result.GamePowerStatsDic.Count > 0);
        GameResultContainer.SetActive(result.GamePowerStatsDic.Count > 0);
        UpdatePowerItems(result.GamePowerStatsDic);

        // The enemy is whichever of the two battle players is not self. In a replay recorded from
        // the enemy slot, PlayerInfoSelf becomes the enemy.
        var enemyPlayerID = selfPlayerID == BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.PlayerID ? 
            BattleManager.Instance.CurBattleInfo.PlayerInfoEnemy.PlayerID : BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.PlayerID;

        var selfAddtionInfo = BattleManager.Instance.CurBattleInfo.GetStartUpAddtionInfo(selfPlayerID);
        TextPlayerNameSelf.text = selfAddtionInfo.PlayerName;
        UpdateImgRankTrophy(ImgRankTrophySelf, selfAddtionInfo.rank_lable);

        var enemyAddtionInfo = BattleManager.Instance.CurBattleInfo.GetStartUpAddtionInfo(enemyPlayerID);
        TextPlayerNameEnemy.text = enemyAddtionInfo.PlayerName;
        UpdateImgRankTrophy(ImgRankTrophyEnemy, enemyAddtionInfo.rank_lable);

        // Overrides both names: the current player's name for self and a fixed label for the
        // opponent.
        if (InfoManager.Instance.SingLevel1NameChanged)
        {
            TextPlayerNameSelf.text = InfoManager.Instance.CurPlayerInfo.PlayerName;
            TextPlayerNameEnemy.text = "新手训练员";
        }

        var selfSrvInfo = BattleManager.Instance.CurBattleInfo.GetPlayerInfo(selfPlayerID);
        // TotalPoint drives both the round-win marks and the faction point child.
        UpdateWinRoundMark(WinRoundMarkGOSelf, selfSrvInfo.TotalPoint);

        var enemySrvInfo = BattleManager.Instance.CurBattleInfo.GetPlayerInfo(enemyPlayerID);
        UpdateWinRoundMark(WinRoundMarkGOEnemy, enemySrvInfo.TotalPoint);

        // faction icon
        UpdateFaction(selfSrvInfo.CardSetFaction, FactionGOsSelf, selfSrvInfo.TotalPoint);
        UpdateFaction(enemySrvInfo.CardSetFaction, FactionGOsEnemy, enemySrvInfo.TotalPoint);

        UpdateGameResultMark(winnerIDList, selfPlayerID);
    }

    void Update()
    {
        // The counter only advances while below the limit, so completion fires once per phase
        // until a phase change resets it.
        if (_cachedTimeCounter < _timeCounterDiration)
        {
            _cachedTimeCounter += Time.deltaTime;
            if (_cachedTimeCounter >= _timeCounterDiration)
                OnTimeCounterComplete();
        }
    }

    private void UpdateImgRankTrophy(RawImage img, int rankStar)
    {
        img.texture = GenericResourceManager.Instance.GetRankTrophy(rankStar);
    }

    private void UpdateWinRoundMark(GameObject[] winRoundMarks, int point)
    {
        for (int i = 0, iLen = winRoundMarks.Length; i < iLen; i++)
        {
            // Example: point 2 lights the first two marks and hides the rest.
            winRoundMarks[i].gameObject.SetActive(i < point);
        }
    }

    private void UpdateFaction(CardFaction faction, GameObject[] factionGOs, int point)
    {
        if (factionGOs == null) return;
        var index = (int)faction;
        // 切换阵营
        for (int i = 0, iLen = factionGOs.Length; i < iLen; i++)
        {
            // Faction 2 activates factionGOs[1]; a faction value of 0 matches none, leaving all
            // hidden.
            factionGOs[i].SetActive(i == index - 1);

            // 切换分数点展示
            if (factionGOs[i].gameObject.activeSelf)
            {
                var contaierGO = factionGOs[i];
                var nTransform = contaierGO.transform.GetChild(0);
                var sTransform = contaierGO.transform.GetChild(1);
                var dTransform = contaierGO.transform.GetChild(2);
                // Exactly one child shows for point 0, 1 or 2; any other value hides all three.
                nTransform.gameObject.SetActive(point == 2);
                sTransform.gameObject.SetActive(point == 1);
                dTransform.gameObject.SetActive(point == 0);
            }
        }
    }

    /// <summary>
    /// Rebuilt on every UpdatePowerItems and read by PlayDetailPointsAnim.
    /// </summary>
    private List<BattleGameResultPanelPowerItem> _cachedGameResultPowerItemList;
    private void UpdatePowerItems(Dictionary<int, Dictionary<int, int>> gamePowerStatsDic)
    {
        if (null == _cachedGameResultPowerItemList)
            _cachedGameResultPowerItemList = new List<BattleGameResultPanelPowerItem>();
        else
        {
            // Items from an earlier showing are destroyed before new ones are built.
            for (var i = _cachedGameResultPowerItemList.Count - 1; i >= 0; i--)
            {
                _cachedGameResultPowerItemList[i].DestroyUI();
            }
            _cachedGameResultPowerItemList.Clear();
        }

        // Rounds are looked up as keys 1 through Count in order.
        var round = 1;
        BattleGameResultPanelPowerItem panel = null;
        for (int i = 0, iLen = gamePowerStatsDic.Count; i < iLen; i++)
        {
            Dictionary<int, int> playerPowerDataList;
            if (gamePowerStatsDic.TryGetValue(round, out playerPowerDataList))
            {
                if (null == playerPowerDataList) continue;
                panel = CreatePowerItem(playerPowerDataList, round, PowerItemContainer); // 完整流程游戏时, 需要显示战力
                _cachedGameResultPowerItemList.Add(panel);
            }
            round += 1; // 状态机方式 条件不满足则不加
            // Items start transparent and are revealed later by PlayShowUpAnim; this applies to
            // the most recently created item even on iterations that create none.
            if (null != panel)
                Util.SetWidgetAlpha(panel.gameObject, 0);
        }
    }

    private BattleGameResultPanelPowerItem CreatePowerItem(Dictionary<int, int> playerPowerDataList, int round, Transform parent)
    {
        var item = UIManager.Instance.CreateUI<BattleGameResultPanelPowerItem>(PowerItemPrefab, parent);
        item.UpdateData(playerPowerDataList, round);
        return item;
    }

    private void SwitchPanel(bool showDetail)
    {
        if (!showDetail)
            ShowGameResultMark(true);
        ShowDetail(showDetail);
        // In the detail phase the countdown's expiry and the close-mark button behave differently.
        _isShowingDetail = showDetail;
    }

    private void ExitGame()
    {
        // While ShowTimeMgr has begun, closing only hides this panel; otherwise the controller
        // exits the game.
        if (BattleManager.Instance.ShowTimeMgr.IsBegin)
            Show(false);
        else
            Controller.ExitGame();
    }

    private void OnTimeCounterComplete()
    {
        if (_isShowingDetail)
            ExitGame();
        else
            SwitchPanel(true);
    }

    private void OnBtnClose()
    {
        ExitGame();
    }

    private void OnBtnCloseGameResultMark()
    {
        // Ignored once the detail layout is showing, so the timer is not reset.
        if (_isShowingDetail) return;
        SwitchPanel(true);
    }
}
