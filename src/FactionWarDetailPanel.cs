/*
 * Drives a popup with the detail of one selected map node: its icon and mark, a ranked list of
 * faction points, the effects acting on it, attack buttons gated by the player's loyal points, and
 * two countdowns. The map panel creates it, calls Init with itself and SelectNode, then
 * Show(true). Show rebuilds every widget from the selected node, so SelectNode must come first.
 * The round countdown and its tick phase are copied from the map panel, and Update then advances
 * both countdowns once per UpdateTimeGap. Refresh and attack both send a request through
 * FactionWarManager, and on reply redraw the map panel first and then this panel.
 */
using static GameConst;
using System.Collections.Generic;
using static Protocol.s2c;
using Sproto;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 军团战详情单元.
/// </summary>
public class FactionWarDetailPanel : BasePopupPanel {
    [SerializeField]
    public Button BtnBGClose;
    [SerializeField]
    public Button BtnClose;
    [SerializeField]
    public Button BtnRefresh;
    /// <summary>
    /// One button per attack level. Button i costs PlayerAttackLevelPoints[i], and OnBtnAttack
    /// finds the level by matching the pressed object against this array.
    /// </summary>
    [SerializeField]
    public Button[] BtnsAttack;

    [SerializeField]
    public Text TextRoundLeftTime;
    [SerializeField]
    public Text TextPlayerPoint;
    [SerializeField]
    public GameObject ImgNodeMarksContainer;
    [SerializeField]
    public Image[] ImgNodeMarks;
    [SerializeField]
    public FactionWarEffectMarkItem[] NodeMarksGOs;
    [SerializeField]
    public GameObject RoundLeftTimeLayoutGO;
    [SerializeField]
    public GameObject RefreshTipGO;

    [SerializeField]
    public GameObject BtnsLayout;

    [SerializeField]
    public GameObject DetailPointItemPrefab;
    [SerializeField]
    public Transform DetailPointItemContainer;
    [SerializeField]
    public GameObject EmptyPointMarkGO;

    /// <summary>
    /// Indexed by the number of factions tied for the top point, minus one; at most one entry is
    /// active at a time.
    /// </summary>
    [SerializeField]
    public GameObject[] TopPointItemBGGOs;

    [SerializeField]
    public GameObject DetailEffectItemPrefab;
    [SerializeField]
    public Transform DetailEffectItemContainer;
    [SerializeField]
    public GameObject EmptyEffectMarkGO;

    [SerializeField]
    public GameObject FactionWarRefreshTimerTipGO;

    /// <summary>
    /// Minimum gap, in Kernel.Instance.LogicTime units, between detail-panel refreshes. It is
    /// checked against LastRefreshTimeStampDetailPanel by both the button state and RefreshNode.
    /// </summary>
    public int RefreshGapTime = 120;
    /// <summary>
    /// Also the amount subtracted from each countdown per tick.
    /// </summary>
    public int UpdateTimeGap = 1; //更新倒数时间的时间间隔

    private FactionWarMapPanel _factonWarPanel;
    private FactionWarVertexNode _selectedNode;

    /// <summary>
    /// Pooled rows, reused by index and hidden rather than destroyed when fewer are needed.
    /// </summary>
    private List<FactionWarDetailPointItem> _cachedDetailPointItems = new List<FactionWarDetailPointItem>(3);
    private List<FactionWarDetailEffectItem> _cachedDetailEffectItems = new List<FactionWarDetailEffectItem>(3);

    /// <summary>
    /// Round countdown shown in TextRoundLeftTime; seeded from the map panel and then decremented
    /// locally.
    /// </summary>
    private int _cachedRoundLeftTime;
    /// <summary>
    /// False means a round ended after the last refresh of both panels, so the refresh tip replaces
    /// the countdown.
    /// </summary>
    private bool _showRoundLeftTimeLayout;
    /// <summary>
    /// Time until refresh is allowed again; once it drops below zero, the refresh button is
    /// re-evaluated.
    /// </summary>
    private int _cachedRefreshLeftTime;

    /// <summary>
    /// Per-tick accumulators: each frame subtracts deltaTime, and a tick fires when one goes below
    /// zero.
    /// </summary>
    private float _cachedUpdateTime;
    private float _cachedRefreshTime;

    private TimerCounterPanel _refreshTimerTipPanel; //自动刷新间隙提示时间框

    /// <summary>
    /// Must run before the first Show, because UpdatePanel reads the map panel's cached countdown
    /// and node sprites.
    /// </summary>
    public void Init(FactionWarMapPanel factionWarPanel) {
        _factonWarPanel = factionWarPanel;
    }

    protected override void InitUI() {
        base.InitUI();

        _refreshTimerTipPanel = FactionWarRefreshTimerTipGO.GetComponent<TimerCounterPanel>();
    }

    protected override void InitEvent() {
        base.InitEvent();

        BtnBGClose.onClick.AddListener(OnBtnClose);
        BtnClose.onClick.AddListener(OnBtnClose);
        UIEventTrigger.Get(BtnRefresh.gameObject).OnClick += delegate(PointerEventData eventData) { OnBtnRefresh(); };
        for (int i = 0, imax = BtnsAttack.Length; i < imax; i++) {
            // UIEventTrigger is used instead of onClick so the handler receives PointerEventData,
            // whose pointerPress tells which level was clicked.
            UIEventTrigger.Get(BtnsAttack[i].gameObject).OnClick += OnBtnAttack;
        }

        // Paired with RemoveEvent; keeps the point text current when player info changes while the
        // panel is open.
        EventDispatcher.Instance.RegistEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);
    }

    protected override void RemoveEvent() {
        base.RemoveEvent();

        EventDispatcher.Instance.RemoveEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);
    }

    public void SelectNode(FactionWarVertexNode node) {
        _selectedNode = node;
    }

    public override void Show(bool show) {
        if (show) {
            // Rebuilds before the base class shows the panel, so stale data from a previous node
            // is never visible.
            UpdatePanel();
        }

        base.Show(show);
    }

    /// <summary>
    /// 只更新展示数据, 不涉及逻辑数据请求处理
    /// </summary>
    private void UpdatePanel() {
        UpdatePanel(_selectedNode);
    }

    /// <summary>
    /// Draws the node widgets first, then seeds the timers. Copying CachedUpdateTime as well as the
    /// count keeps this panel's tick on the same frame as the map panel's. Refresh time left
    /// example: last detail refresh 1000, gap 120, LogicTime 1050 gives 1000 + 120 - 1050 = 70.
    /// </summary>
    private void UpdatePanel(FactionWarVertexNode node) {
        UpdateImgNodeMark(node.Data.Faction, node.Data.EffectList);

        UpdateBtnsStat(node);

        UpdateDetailPointItem(node.Data);
        UpdateDetailEffectItem(node);

        _cachedRoundLeftTime = _factonWarPanel.CachedRoundLeftTime; //从FactionWarMapPanel中获取倒数时间, 节约开销
        _cachedUpdateTime = _factonWarPanel.CachedUpdateTime;
        TextRoundLeftTime.text = Util.GetFormatTime(_cachedRoundLeftTime);
        //刷新时间
        _cachedRefreshLeftTime = FactionWarManager.Ins.LastRefreshTimeStampDetailPanel + RefreshGapTime - Kernel.Instance.LogicTime;

        UpdatePlayerFactionWarPoint();
        UpdateRoundLeftTimeStat();
        UpdateRefreshLeftTimeStat();
    }

    private void UpdateImgNodeMark(GameConst.CardFaction faction, List<GameConst.FactionWarEffect> effects) {
        // The mark container is greyed when the node's faction is kUnknow.
        Util.SetUIWidgetGrey(ImgNodeMarksContainer, faction == GameConst.CardFaction.kUnknow, true, true);

        Sprite sprite = _factonWarPanel.GetFactionWarNodeSprite(faction, effects);
        for (int i = ImgNodeMarks.Length - 1; i >= 0; --i) {
            ImgNodeMarks[i].sprite = sprite;
        }

        // Capital outranks defence, the same precedence GetFactionWarNodeSprite uses for the
        // sprite; with neither, the marks get kUnknow.
        FactionWarEffect targetMarkEffect = FactionWarEffect.kUnknow;
        if (effects.Contains(FactionWarEffect.kCapital)) {
            targetMarkEffect = FactionWarEffect.kCapital;
        }
        else if (effects.Contains(FactionWarEffect.kDefence)) {
            targetMarkEffect = FactionWarEffect.kDefence;
        }
        for (int i = NodeMarksGOs.Length - 1; i >= 0; --i) {
            NodeMarksGOs[i].UpdateStat(targetMarkEffect);
        }
    }

    /// <summary>
    /// Button i is interactable only if a cost exists for it and the player's points reach it. With
    /// costs {10, 30, 50} and 35 points, buttons 0 and 1 are enabled and 2 is not. Any button
    /// beyond the cost array stays disabled. The whole layout is hidden when the node is not
    /// attackable.
    /// </summary>
    private void UpdateBtnsStat(FactionWarVertexNode node) {
        int totalPoint = InfoManager.Instance.CurPlayerInfo.FactionWarLoyalPoint;
        int[] attackLevelPoints = BaseDataConfig.Ins.FactionWarConfig.PlayerAttackLevelPoints;
        for (int i = 0, imax = BtnsAttack.Length; i < imax; i++) {
            BtnsAttack[i].interactable = (i < attackLevelPoints.Length && totalPoint >= attackLevelPoints[i]);
        }

        //已经占领了的不能进攻
        BtnsLayout.SetActive(FactionWarOperater.Ins.IsAttackable(node, InfoManager.Instance.CurPlayerInfo.FactionWarFaction));
    }

    /// <summary>
    /// Rows whose point equals the first entry's count as highest, so the list is read top-first.
    /// Points [50, 50, 20] give highestCount 2, which activates TopPointItemBGGOs[1]. An empty list
    /// gives highestCount 0, so the index -1 matches no background and the empty mark shows.
    /// </summary>
    private void UpdateDetailPointItem(FactionWarBaseNode dataNode) {
        List<FactionWarPointInfo> pointInfos = dataNode.GetRealPoint();
        FactionWarDetailPointItem item;
        FactionWarPointInfo pointInfo;
        bool highest;
        int highestCount = 0;
        int pointCount = pointInfos.Count;
        int i = 0;
        for (; i < pointCount; i++) {
            pointInfo = pointInfos[i];
            // pointInfos[0] is read only inside the loop, so an empty list never indexes it.
            highest = pointInfo.Point == pointInfos[0].Point;
            if (highest) {
                highestCount++;
            }
            if (i < _cachedDetailPointItems.Count) {
                item = _cachedDetailPointItems[i];
                item.UpdateData(pointInfo, highest);
            }
            else {
                item = CreateDetailPointItem(pointInfo, highest);
                _cachedDetailPointItems.Add(item);
            }
            item.Show(true);
        }
        // Continues from the first unused index and hides leftover pooled rows.
        for (; i < _cachedDetailPointItems.Count; i++) {
            _cachedDetailPointItems[i].Show(false);
        }

        //在人数最高的那栏旁绘制底板颜色
        for (i = 0; i < TopPointItemBGGOs.Length; i++) {
            TopPointItemBGGOs[i].SetActive(i == highestCount - 1);
        }

        EmptyPointMarkGO.SetActive(pointInfos.Count == 0);
    }

    /// <summary>
    /// Starts from the effects currently acting on the node and appends each of the node's own
    /// EffectList entries that is not already among them, wrapped with this node as source. A copy
    /// is built so the list returned by GetEffectingEffect is not modified. Scanning from the end
    /// appends the node's own effects in reverse order.
    /// </summary>
    private void UpdateDetailEffectItem(FactionWarVertexNode node) {
        FactionWarBaseNode dataNode = node.Data;
        List<FactionWarEffectingEffect> targetEffectList = dataNode.GetEffectingEffect();
        List<GameConst.FactionWarEffect> nodeEffects = dataNode.EffectList;
        List<FactionWarEffectingEffect> toUpdateEffects = new List<FactionWarEffectingEffect>(targetEffectList);
        for (int i = nodeEffects.Count - 1; i >= 0; --i) {
            if (FactionWarOperater.Ins.GetEffectingEffect(targetEffectList, nodeEffects[i]) == null) {
                toUpdateEffects.Add(new FactionWarEffectingEffect(node, nodeEffects[i]));
            }
        }
        UpdateDetailEffectItem(0, toUpdateEffects, dataNode);
        EmptyEffectMarkGO.SetActive(toUpdateEffects.Count == 0);
    }

    /// <summary>
    /// beginIndex offsets into the pool (0 from the caller here). An effect counts as self when its
    /// source node's data is this node's data.
    /// </summary>
    private void UpdateDetailEffectItem(int beginIndex, List<FactionWarEffectingEffect> effecfList, FactionWarBaseNode selfDataNode) {
        FactionWarDetailEffectItem item;
        FactionWarEffectingEffect effect;
        int effectCount = effecfList.Count;
        int i = 0;
        for (; i < effectCount; i++) {
            effect = effecfList[i];
            bool selfEffect = effect.SourceNode.Data == selfDataNode;
            if (i + beginIndex < _cachedDetailEffectItems.Count) {
                item = _cachedDetailEffectItems[i + beginIndex];
                item.UpdateData(effect, selfEffect, selfDataNode.Faction);
                
            }
            else {
                item = CreateDetailEffectItem(effect, selfEffect, selfDataNode.Faction);
                _cachedDetailEffectItems.Add(item);
            }
            item.Show(true);
        }
        // Hides pool entries past the last shown effect.
        for (; i + beginIndex < _cachedDetailEffectItems.Count; i++) {
            _cachedDetailEffectItems[i + beginIndex].Show(false);
        }
    }

    private void UpdatePlayerFactionWarPoint() {
        TextPlayerPoint.text = InfoManager.Instance.CurPlayerInfo.FactionWarLoyalPoint.ToString();
    }

    private void UpdateRoundLeftTimeStat() {
        _showRoundLeftTimeLayout = !IsPassRoundButNotRefresh();
        RoundLeftTimeLayoutGO.SetActive(_showRoundLeftTimeLayout);
        RefreshTipGO.SetActive(!_showRoundLeftTimeLayout);
    }

    private void UpdateRefreshLeftTimeStat() {
        // Strictly greater, so at exactly RefreshGapTime the button stays disabled; this matches
        // the <= rejection in RefreshNode.
        BtnRefresh.interactable = (Kernel.Instance.LogicTime - FactionWarManager.Ins.LastRefreshTimeStampDetailPanel) > RefreshGapTime;
    }

    /// <summary>
    /// On a tick, subtracts one step, clamps at 0, redraws, and restarts the accumulator. Once the
    /// count is 0 it stops ticking. Reaching 0 while the countdown layout is visible re-evaluates
    /// the layout, so the refresh tip can take over when the round ends.
    /// </summary>
    private void UpdateRoundLeftTime() {
        _cachedUpdateTime -= Time.deltaTime;
        if (_cachedUpdateTime < 0f && _cachedRoundLeftTime > 0) {
            _cachedRoundLeftTime -= UpdateTimeGap;
            if (_cachedRoundLeftTime < 0) {
                _cachedRoundLeftTime = 0;
            }
            TextRoundLeftTime.text = Util.GetFormatTime(_cachedRoundLeftTime);
            if (_showRoundLeftTimeLayout && _cachedRoundLeftTime == 0) {
                UpdateRoundLeftTimeStat();
            }
            _cachedUpdateTime = UpdateTimeGap;
        }
    }

    /// <summary>
    /// Keeps ticking while the value is zero or more. The tick that takes it below zero
    /// re-evaluates the refresh button, and after that it stops. From 1, for example: one tick
    /// gives 0, and the next gives -1 and enables the button if the gap has passed.
    /// </summary>
    private void UpdateRefreshLeftTime() {
        _cachedRefreshTime -= Time.deltaTime;
        if (_cachedRefreshTime < 0f && _cachedRefreshLeftTime >= 0) {
            _cachedRefreshLeftTime -= UpdateTimeGap;
            if (_cachedRefreshLeftTime < 0) {
                UpdateRefreshLeftTimeStat();
            }
            _cachedRefreshTime = UpdateTimeGap;
        }
    }

    private void Update() {
        UpdateRoundLeftTime(); //轮次没过但是不能刷新走这里计时没问题, 如果轮次过了走FactionWarMapPanel, 计时切换无缝
        UpdateRefreshLeftTime();
    }

    /// <summary>
    /// 上轮已经结束, 但是玩家没刷新
    /// </summary>
    private bool IsPassRoundButNotRefresh() {
        // True only when the last round began after both this panel's and the map panel's last
        // refresh, so refreshing either panel after the round boundary clears it.
        int lastRoundTimeStamp = FactionWarOperater.Ins.GetLastRoundTimeStamp();
        return lastRoundTimeStamp > FactionWarManager.Ins.LastRefreshTimeStampDetailPanel && lastRoundTimeStamp > FactionWarManager.Ins.LastRefreshTimeStampMapPanel;
    }

    /// <summary>
    /// 显示自动刷新倒数面板提示
    /// </summary>
    private void ShowRefreshTimerTipPanel() {
        // Shows the tip with the cached wait time, which may lag the true value by up to one tick.
        _refreshTimerTipPanel.SetCountTime(_cachedRefreshLeftTime);
        _refreshTimerTipPanel.Show(true);
    }

    /// <summary>
    /// Without a selected node it does nothing. Inside the gap it shows the wait tip and sends no
    /// request. Otherwise it syncs only this node by ID and, on reply, redraws the map and then
    /// this panel.
    /// </summary>
    private void RefreshNode() {
        if (_selectedNode == null) {
            return;
        }
        if (Kernel.Instance.LogicTime - FactionWarManager.Ins.LastRefreshTimeStampDetailPanel <= RefreshGapTime) {
            ShowRefreshTimerTipPanel();
            return;
        }
        FactionWarManager.Ins.FactionWarSyncSpecialNode(_selectedNode.Data.ID, delegate(SprotoTypeBase rpcRsp) {
            _factonWarPanel.UpdatePanel();
            UpdatePanel();
        });
    }

    private FactionWarDetailPointItem CreateDetailPointItem(FactionWarPointInfo pointInfo, bool isHighest) {
        // Instantiates a row under DetailPointItemContainer and fills it before it is added to the
        // pool.
        FactionWarDetailPointItem result = UIManager.Instance.CreateUI<FactionWarDetailPointItem>(DetailPointItemPrefab, DetailPointItemContainer);
        result.UpdateData(pointInfo, isHighest);
        return result;
    }

    private FactionWarDetailEffectItem CreateDetailEffectItem(FactionWarEffectingEffect effect, bool isSelfEffect, GameConst.CardFaction faction) {
        // Same as CreateDetailPointItem, but for effect rows under DetailEffectItemContainer.
        FactionWarDetailEffectItem result = UIManager.Instance.CreateUI<FactionWarDetailEffectItem>(DetailEffectItemPrefab, DetailEffectItemContainer);
        result.UpdateData(effect, isSelfEffect, faction);
        return result;
    }

    #region 界面事件
    private void OnBtnClose() {
        Show(false);
    }

    /// <summary>
    /// 耗费玩家积分进攻
    /// </summary>
    private void OnBtnAttack(PointerEventData eventData) {
        // Checks run in order: node present, node attackable by the player's faction, round not
        // stale, pressed button identified, and enough points. The first failure shows a tip or
        // logs, and returns without a request.
        if (_selectedNode == null) {
            DYLogger.LogError("get selected node fail!!", null);
            return;
        }

        GameConst.CardFaction playerFaction = InfoManager.Instance.CurPlayerInfo.FactionWarFaction;
        if (!FactionWarOperater.Ins.IsAttackable(_selectedNode, playerFaction)) {
            UIManager.Instance.ShowDialogTips("FactionWar", "faction_war_attack_unavailable_tip");
            return;
        }

        if (IsPassRoundButNotRefresh()) {
            UIManager.Instance.ShowDialogTips("FactionWar", "faction_war_refresh_request_detail_tip");
            return;
        }

        // If the loop runs out (i == imax), the pressed object is not one of BtnsAttack.
        int index = 0;
        GameObject go = eventData.pointerPress;
        int i = 0;
        int imax = BtnsAttack.Length;
        for (; i < imax; i++) {
            if (BtnsAttack[i].gameObject == go) {
                index = i;
                break;
            }
        }
        if (i == imax) {
            DYLogger.LogError("get attack level index fail", go);
            return;
        }
        // The cost comes from the config by level index and is sent as the points to spend.
        int needPoint = BaseDataConfig.Ins.FactionWarConfig.GetPlayerAttackLevelPoint(index);
        if (InfoManager.Instance.CurPlayerInfo.FactionWarLoyalPoint < needPoint) {
            UIManager.Instance.ShowDialogTips("FactionWar", "faction_war_lack_point_tip");
            return;
        }

        FactionWarManager.Ins.FactionWarAttackWithLp(_selectedNode, playerFaction, needPoint, delegate(SprotoTypeBase rpcRsp) {
            _factonWarPanel.UpdatePanel();
            UpdatePanel();
        });

    }

    private void OnBtnRefresh() {
        RefreshNode();
    }
    #endregion

    #region Event/UI Event
    /// <summary>
    /// Returns null; only the point text is redrawn.
    /// </summary>
    private System.Object OnUpdatePlayerBaseInfo(string eventName, params System.Object[] args) {
        UpdatePlayerFactionWarPoint();
        return null;
    }

    #endregion
}
