/*
 * Runs the faction war map screen. On first Init it builds or collects the stronghold and road
 * items under MapRootGO, then forces a full node sync whose reply calls UpdatePanel. UpdatePanel
 * redraws every item, the player's faction and points, and reseeds both countdowns. Clicking a
 * stronghold opens one lazily created detail panel, which reuses this panel's countdown and sprite
 * lookups. Map refreshes are throttled by RefreshGapTime against the map panel's own last-refresh
 * stamp.
 */
using static GameConst;
using System.Collections.Generic;
using static Protocol.s2c;
using Sproto;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[System.Serializable]
public struct FactionWarNodeSpriteItem {
    public GameConst.CardFaction Faction;
    public GameConst.FactionWarEffect Effect;
    public Sprite CurSprite;
    public bool IsAvailable {
        get {
            return null != CurSprite;
        }
    }
}
/// <summary>
/// 军团战图.
/// </summary>
public class FactionWarMapPanel : BaseUI {
    [SerializeField]
    public Button BtnClose;
    [SerializeField]
    public Button BtnRefresh;
    [SerializeField]
    public Button BtnRule;
    [SerializeField]
    public Button BtnCloseRulePanel;
    [SerializeField]
    public Button BtnBGCloseRulePanel;

    [SerializeField]
    public Text TextRoundLeftTime;
    [SerializeField]
    public Text TextPlayerPoint;
    [SerializeField]
    public Text TextPlayerFaction;

    [SerializeField]
    public GameObject MapRootGO;

    [SerializeField]
    public GameObject FactionWarDetailPanelPrefab;

    [SerializeField]
    public GameObject RoundLeftTimeLayoutGO;
    [SerializeField]
    public GameObject RefreshTipGO;

    [SerializeField]
    public GameObject FactionWarRefreshTimerTipGO;

    [SerializeField]
    public GameObject RulePanelGO;

    /// <summary>
    /// Looked up through GetNodeSpriteItem by faction and effect; NodeBGSprites is always looked up
    /// with kUnknow.
    /// </summary>
    [SerializeField]
    public FactionWarNodeSpriteItem[] NodeSprites;

    [SerializeField]
    public FactionWarNodeSpriteItem[] NodeBGSprites;
    public int RefreshGapTime = 120;
    public int UpdateTimeGap = 1; //更新倒数时间的时间间隔

    /// <summary>
    /// Formatted with the faction's integer value; a faction whose value is 2 gives
    /// "faction_player_text_2".
    /// </summary>
    public string PlayerFactionDescPatternPrefix = "faction_player_text_{0}";

    private FactionWarStrongholdItem[] _cachedStrongholdItems;
    private FactionWarRoadItem[] _cachedRoadItems;

    private FactionWarDetailPanel _detailPanel;

    private int _cachedRoundLeftTime;
    private bool _showRoundLeftTimeLayout;
    private int _cachedRefreshLeftTime;

    private float _cachedUpdateTime;
    private float _cachedRefreshTime;

    private TimerCounterPanel _refreshTimerTipPanel; //自动刷新间隙提示时间框

    /// <summary>
    /// Read by the detail panel so both panels show the same count.
    /// </summary>
    public int CachedRoundLeftTime {
        get {
            return _cachedRoundLeftTime;
        }
    }

    public float CachedUpdateTime {
        get {
            return _cachedUpdateTime;
        }
    }

    #region 界面初始化
    public override void Init() {
        // The _isInited guard builds the map and forces a sync only on the first Init; force skips
        // the refresh throttle.
        if (!_isInited) {
            InitMap();
            RefeshMapInfo(true);
        }

        base.Init();
    }

    protected override void InitUI() {
        base.InitUI();

        _refreshTimerTipPanel = FactionWarRefreshTimerTipGO.GetComponent<TimerCounterPanel>();
    }

    protected override void InitEvent() {
        base.InitEvent();

        BtnClose.onClick.AddListener(OnBtnClose);
        BtnRule.onClick.AddListener(OnBtnRule);
        BtnCloseRulePanel.onClick.AddListener(OnBtnCloseRulePanel);
        BtnBGCloseRulePanel.onClick.AddListener(OnBtnCloseRulePanel);
        UIEventTrigger.Get(BtnRefresh.gameObject).OnClick += delegate (PointerEventData eventData) { OnBtnRefresh(); };

        EventDispatcher.Instance.RegistEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);
    }

    protected override void RemoveEvent() {
        base.RemoveEvent();

        EventDispatcher.Instance.RemoveEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);
    }

    private void InitMap() {
        // The strongholds and roads sat in the map prefab, keyed by the map config's node IDs;
        // without them one is made per node and per edge, under the root held inactive so that
        // each wakes with its IDs set.
        if (MapRootGO.GetComponentsInChildren<FactionWarStrongholdItem>(true).Length == 0 && null != FactionWarManager.Ins.Map) {
            MapRootGO.SetActive(false);
            foreach (FactionWarVertexNode node in FactionWarManager.Ins.Map.Nodes) {
                CreateMapItem<FactionWarStrongholdItem>("Stronghold" + node.Data.ID).ID = node.Data.ID;
                for (FactionWarEdgeNode edge = node.FirstEdge; edge != null; edge = edge.Next) {
                    // A road is made only from the smaller ID to the larger, so an edge listed at
                    // both ends (3→7 and 7→3) yields one Road3_7.
                    if (node.Data.ID < edge.VexNode.Data.ID) {
                        FactionWarRoadItem road = CreateMapItem<FactionWarRoadItem>("Road" + node.Data.ID + "_" + edge.VexNode.Data.ID);
                        road.IDRoadHead = node.Data.ID;
                        road.IDRoadTail = edge.VexNode.Data.ID;
                    }
                }
            }
            MapRootGO.SetActive(true);
        }
        // Includes inactive children. If either kind is missing, it logs and returns before any
        // stronghold is given Init(this).
        _cachedStrongholdItems = MapRootGO.GetComponentsInChildren<FactionWarStrongholdItem>(true);
        _cachedRoadItems = MapRootGO.GetComponentsInChildren<FactionWarRoadItem>(true);
        if (_cachedStrongholdItems.Length == 0 || _cachedRoadItems.Length == 0) {
            DYLogger.LogError("FactionWarPanel init map fail, no node or edge found!!", null);
            return;
        }

        int nodeIndex;
        FactionWarStrongholdItem nodeItem;

        for (nodeIndex = _cachedStrongholdItems.Length - 1; nodeIndex >= 0; nodeIndex--) {
            nodeItem = _cachedStrongholdItems[nodeIndex];
            nodeItem.Init(this);
        }
    }

    private T CreateMapItem<T>(string name) where T : Component {
        GameObject go = new GameObject(name);
        // worldPositionStays false keeps the new item's local transform at its defaults under the
        // root.
        go.transform.SetParent(MapRootGO.transform, false);
        return go.AddComponent<T>();
    }

    public void UpdatePanel() {
        // Requires InitMap to have filled both arrays.
        for (int i = _cachedStrongholdItems.Length - 1; i >= 0; --i) {
            _cachedStrongholdItems[i].UpdateData();
        }
        for (int i = _cachedRoadItems.Length - 1; i >= 0; --i) {
            _cachedRoadItems[i].UpdateData();
        }

        GameConst.CardFaction playerFaction = InfoManager.Instance.CurPlayerInfo.FactionWarFaction;
        TextPlayerFaction.text = GameMsgManager.GetMsg("FactionWar", string.Format(PlayerFactionDescPatternPrefix, (int)playerFaction), GameMsgManager.Instance.GetFactionMsg(playerFaction));

        // The accumulator is set to 0 and the text cleared. The next frame's deltaTime makes the
        // accumulator negative, so a tick fires at once, subtracts one step and writes the text.
        // Refresh time left example: stamp 1000, gap 120, LogicTime 1100 gives 20.
        _cachedRoundLeftTime = FactionWarOperater.Ins.GetNextRoundLeftTime();
        _cachedUpdateTime = 0f;
        TextRoundLeftTime.text = string.Empty;
        //刷新时间
        _cachedRefreshLeftTime = FactionWarManager.Ins.LastRefreshTimeStampMapPanel + RefreshGapTime - Kernel.Instance.LogicTime;

        UpdatePlayerFactionWarPoint();
        UpdateRoundLeftTimeStat();
        UpdateRefreshLeftTimeStat();
    }

    private void UpdatePlayerFactionWarPoint() {
        TextPlayerPoint.text = InfoManager.Instance.CurPlayerInfo.FactionWarLoyalPoint.ToString();
    }

    private void UpdateRoundLeftTimeStat() {
        // The countdown shows only while the map's last refresh is at or after the last round
        // stamp; the detail panel's stamp is not consulted here.
        _showRoundLeftTimeLayout = FactionWarManager.Ins.LastRefreshTimeStampMapPanel >= FactionWarOperater.Ins.GetLastRoundTimeStamp();
        RoundLeftTimeLayoutGO.SetActive(_showRoundLeftTimeLayout);
        RefreshTipGO.SetActive(!_showRoundLeftTimeLayout);
    }

    private void UpdateRefreshLeftTimeStat() {
        // Enabled only once strictly more than RefreshGapTime has passed, matching the <=
        // rejection in RefeshMapInfo.
        BtnRefresh.interactable = (Kernel.Instance.LogicTime - FactionWarManager.Ins.LastRefreshTimeStampMapPanel) > RefreshGapTime;
    }

    private void UpdateRoundLeftTime() {
        // Same tick scheme as the detail panel: count down to 0, then clamp and stop, and
        // re-evaluate the layout when the count hits 0.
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

    private void UpdateRefreshLeftTime() {
        // Ticks while the value is zero or more; the tick taking it below zero re-enables the
        // refresh button if the gap has passed.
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
    /// 显示自动刷新倒数面板提示
    /// </summary>
    private void ShowRefreshTimerTipPanel() {
        _refreshTimerTipPanel.SetCountTime(_cachedRefreshLeftTime);
        _refreshTimerTipPanel.Show(true);
    }

    private void ShowRulePanel(bool show) {
        RulePanelGO.SetActive(show);
    }

    #endregion

    #region 逻辑相关
    private void RefeshMapInfo() {
        RefeshMapInfo(false);
    }

    private void RefeshMapInfo(bool force) {
        // Unless forced, a request inside the gap only shows the wait tip. The reply to a sync
        // redraws the whole map.
        if (!force && (Kernel.Instance.LogicTime - FactionWarManager.Ins.LastRefreshTimeStampMapPanel) <= RefreshGapTime) {
            ShowRefreshTimerTipPanel();
            return;
        }

        FactionWarManager.Ins.FactionWarSyncNodeInfo(delegate(SprotoTypeBase rpcRsp) {
            UpdatePanel();
        });
    }

    public override void Show(bool show) {
        if (show) {
            // The season reset notice is shown once per stored message and cleared right after, so
            // reopening does not repeat it.
            SysMsgInfo factionWarResetInfo = RelationManager.Instance.FactionWarResetInfo;
            if (factionWarResetInfo != null) {
                UIManager.Instance.ShowDialogTips("public_announcement", "faction_war_season_notify_desc");
                RelationManager.Instance.ClearFactionWarResetMsg();
            }
        }
        base.Show(show);
    }

    public void ShowFactionWarNodeDetail(FactionWarStrongholdItem nodeItem) {
        // Blocked while a finished round has not been refreshed on the map. The detail panel is
        // created once as a child of this panel and reused for every node.
        if (!_showRoundLeftTimeLayout) {
            UIManager.Instance.ShowDialogTips("FactionWar", "faction_war_refresh_request_map_tip");
            return;
        }

        if (null == _detailPanel) {
            _detailPanel = UIManager.Instance.CreateUI<FactionWarDetailPanel>(FactionWarDetailPanelPrefab, transform, false);
            _detailPanel.Init(this);
        }

        _detailPanel.SelectNode(nodeItem.Node);
        _detailPanel.Show(true);
    }

    public Sprite GetFactionWarNodeSprite(GameConst.CardFaction faction, List<GameConst.FactionWarEffect> effects) {
        // Precedence: capital, then defence, then the plain sprite for the faction.
        if (effects.Contains(FactionWarEffect.kCapital)) {
            return FactionWarOperater.Ins.GetNodeSpriteItem(NodeSprites, faction, FactionWarEffect.kCapital).CurSprite;
        }
        else if (effects.Contains(FactionWarEffect.kDefence)) {
            return FactionWarOperater.Ins.GetNodeSpriteItem(NodeSprites, faction, FactionWarEffect.kDefence).CurSprite;
        }
        else {
            return FactionWarOperater.Ins.GetNodeSpriteItem(NodeSprites, faction, FactionWarEffect.kUnknow).CurSprite;
        }
    }

    public Sprite GetFactionWarNodeBGSprite(GameConst.CardFaction faction) {
        return FactionWarOperater.Ins.GetNodeSpriteItem(NodeBGSprites, faction, FactionWarEffect.kUnknow).CurSprite;
    }
    #endregion

    #region 界面事件
    private void OnBtnClose() {
        Show(false);
    }

    private void OnBtnRule() {
        ShowRulePanel(true);
    }

    private void OnBtnCloseRulePanel() {
        ShowRulePanel(false);
    }

    private void OnBtnRefresh() {
        RefeshMapInfo();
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
