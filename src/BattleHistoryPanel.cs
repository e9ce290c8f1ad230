/*
 * Keeps a sliding log of the battle. Server log events for played cards, turn starts and opened
 * cards become item objects placed at the top of HistoryCardContainer, and the list is trimmed so
 * at most CacheHistoryCardCount items remain, oldest out first. Show slides the panel with
 * TweenPosWidget, toggles CloseLayoutGO and hides BtnShow while the panel is out; unlocking and
 * the close button retract it through Show. Card items call ShowCardDesc on long press, which
 * opens CardDescPanel, remembers the item and freezes the scroll view until the description
 * closes. Guide trigger events switch whether BtnShow may open the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using SprotoType;
using DG.Tweening.Core;

public class BattleHistoryPanel : BaseUI {

    #region 数据
    /// <summary>
    /// Holds every created history object, cards and round lines alike, in creation order. Index 0
    /// is the oldest, which is the bottom sibling because each new item is moved to the top.
    /// </summary>
    private List<GameObject> _cachedHistoryCardItemList;

    //当前正在显示详细信息的卡牌Item
    private HistoryCardContentItem _showingCardDescItem;
    public HistoryCardContentItem ShowingCardDescItem {
        get {
            return _showingCardDescItem;
        }
    }

    #endregion

    #region 组件
    //按钮
    public Button BtnShow;
    public Button BtnSurrender;
    public Button BtnDirectWin;
    public Button BtnHelp;

    //历史记录卡牌预设
    public GameObject HistoryCardPrefab;
    public Transform HistoryCardContainer;
    public GameObject HistoryRoundLinePrefab;
    public DOTweenPosition TweenPosWidget;
    //用于设置可用
    public ScrollRect HistoryCardSrcoll;
    //初始化
    protected override void InitUI() {
        base.InitUI();
        // Capacity is one over the cap because an add briefly pushes the count past
        // CacheHistoryCardCount before CheckHistoryItemCount trims it.
        _cachedHistoryCardItemList = new List<GameObject>(CacheHistoryCardCount + 1);
        if (null == HistoryCardSrcoll) {
            // Falls back to a ScrollRect on the container or its parents when none is assigned,
            // since SetScrollEnable needs one.
            HistoryCardSrcoll = HistoryCardContainer.GetComponentInParent<ScrollRect>();
        }

        if (null != BtnDirectWin) {
            BtnDirectWin.gameObject.SetActive(false);
        }
    }

    #region 关闭按钮
    public Button BtnClose;
    public GameObject CloseLayoutGO;
    #endregion

    #region 锁定面板

    public Toggle TglLockPanel;

    public GameObject LockStatMarkGo;

    #endregion
    #endregion

    #region 事件

    protected override void InitEvent() {
        base.InitEvent();
        BtnShow.onClick.AddListener(OnBtnShow);
        BtnSurrender.onClick.AddListener(OnBtnSurrender);
        if (null != BtnDirectWin) {
            BtnDirectWin.onClick.AddListener(OnBtnDirectWin);
        }
        TglLockPanel.onValueChanged.AddListener(OnTglLockPanel);
        BtnClose.onClick.AddListener(OnBtnClose);
        if (null != BtnHelp) {
            BtnHelp.onClick.AddListener(OnBtnHelp);
        }

        // Each registration here has a matching removal in RemoveEvent, so adding a handler means
        // adding both.
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_use_card>(OnGameplayLogUseCard);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_startturn>(OnGameplayLogStartturn);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_endturn>(OnGameplayLogEndtuen);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_open_card>(OnLogOpenCard);

        GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kBattleHistoryPanelShowEnable, OnGuideTriggerEvent);
        GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kBattleHistoryPanelShowDisable, OnGuideTriggerEvent);
    }

    protected override void RemoveEvent() {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_use_card>(OnGameplayLogUseCard);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_startturn>(OnGameplayLogStartturn);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_endturn>(OnGameplayLogEndtuen);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_open_card>(OnLogOpenCard);

        GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kBattleHistoryPanelShowEnable, OnGuideTriggerEvent);
        GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kBattleHistoryPanelShowDisable, OnGuideTriggerEvent);
    }

    #endregion

    #region functions
    /// <summary>
    /// Cap on kept history objects, read in InitUI for the list capacity and in
    /// CheckHistoryItemCount on every add.
    /// </summary>
    public int CacheHistoryCardCount = 15;

    //收缩动画
    public override void Show(bool show) {
        // Visibility here comes from the slide tween rather than base.Show. BtnShow appears only
        // while the panel is retracted, and CloseLayoutGO follows the argument even when the lock
        // toggle is on.
        TweenPosWidget.Play(show);
        ShowCloseLayout(show);
        BtnShow.gameObject.SetActive(!show);
        _isShowing = show;
    }

    /// <summary>
    /// 显示"详细"卡牌面板，另外调用UI这个界面已进行了限制滑动
    /// </summary>
    public void ShowCardDesc(HistoryCardContentItem item, bool show) {
        if (show) {
            // Opening passes the card's base info and the item's RectTransform to CardDescPanel;
            // closing passes no arguments.
            UIManager.Instance.ShowUI<CardDescPanel>(true,
                                                     new object[] {item.CardInfo.BaseInfo,
                                              item.transform as RectTransform});
        }
        else {
            UIManager.Instance.ShowUI<CardDescPanel>(false, new object[] { });
        }

        // Remembering the item lets its OnDestroy close the description if it is trimmed while
        // open; scrolling stays off until then.
        _showingCardDescItem = show ? item : null;
        SetScrollEnable(!show);
    }

    private void SetScrollEnable(bool value) {
        HistoryCardSrcoll.enabled = value;
    }

    private void AddHistoryCard(BattleCardInfo cardInfo, int source_player) {
        var item = CreateHistoryCard(cardInfo, source_player, HistoryCardContainer);
        // The newest entry goes to the top of the container, while the list keeps appending at its
        // end.
        item.transform.SetAsFirstSibling();
        _cachedHistoryCardItemList.Add(item.gameObject);

        CheckHistoryItemCount();
    }

    private void AddHistoryRound(int round) {
        var item = CreateHistoryRoundLine(round, HistoryCardContainer);
        item.transform.SetAsFirstSibling();
        _cachedHistoryCardItemList.Add(item.gameObject);

        CheckHistoryItemCount();
    }

    private void CheckHistoryItemCount() {
        // Removes one item per call, which is enough because each add adds one. With the default
        // 15, the 16th item pushes the count to 16 and the oldest is destroyed, leaving 15.
        if (_cachedHistoryCardItemList.Count > CacheHistoryCardCount) {
            // Destroying a card item runs its OnDestroy, which closes the description panel if
            // that item was showing it.
            Destroy(_cachedHistoryCardItemList[0]);
            _cachedHistoryCardItemList.RemoveAt(0);
        }
    }

    private HistoryCardContentItem CreateHistoryCard(BattleCardInfo cardInfo,
                                                     int source_player,
                                                     Transform parent) {
        var go = UIManager.Instance.CreateUI<HistoryCardContentItem>(HistoryCardPrefab, parent);
        // Init must come before UpdateData and before any destruction, because the item's
        // long-press and OnDestroy handlers call back into this panel.
        go.Init(this);
        go.UpdateData(cardInfo, source_player);
        return go;
    }

    private HistoryCardContentItem_Roundline CreateHistoryRoundLine(int round,
                                                                    Transform parent) {
        var go = UIManager.Instance.CreateUI<HistoryCardContentItem_Roundline>(HistoryRoundLinePrefab, parent);
        go.UpdateData(round);
        return go;
    }

    private void ShowCloseLayout(bool show) {
        CloseLayoutGO.SetActive(show);
    }
    #endregion

    #region 响应事件

    private void OnBtnShow() {
        // While the guide has set the flag false, BtnShow is ignored.
        if (!_showLimitedByGuide) {
            return;
        }

        Show(!IsShowing);
    }

    #region 锁定面板
    private void OnTglLockPanel(bool value) {
        LockStatMarkGo.SetActive(value);
        // Locking leaves the panel where it is and hides only CloseLayoutGO; unlocking retracts
        // the panel.
        if (value) {
            ShowCloseLayout(false);
        }
        else {
            Show(false);
        }
    }
    #endregion

    private void OnBtnClose() {
        Show(false);
    }

    private void OnBtnSurrender() {
        UIManager.Instance.ShowDialogConfirmable(GameMsgManager.GetMsg("battle_scene", "request_surrender_tip"),
                                                (DialogBase.DialogResult result, object[] args) => {
                                                    // Only a Yes answer sends the surrender request, and
                                                    // only a response with result true leaves the battle
                                                    // scene.
                                                    if (result == DialogBase.DialogResult.Yes) {
                                                        BattleManager.Instance.RPCGameplaySurrenderReq(
                                                            (Sproto.SprotoTypeBase rpcRsp) => {
                                                                var rsp = rpcRsp as SprotoType.c2s.gameplay_surrender.response;
                                                                if (rsp.result) {
                                                                    EventDispatcher.Instance.DispatchEvent((int)BattleSceneEventType.ExitBattleScene);
                                                                }
                                                            });
                                                    }
                                                });

    }

    private void OnBtnDirectWin() {
        BattleManager.Instance.RPCGameplayDirectWinReq(null);
    }

    private void OnBtnHelp() {
        UIManager.Instance.GlobalCanvas.ShowHelpPanel(true);
    }

    private object OnGameplayLogUseCard(string eventName, params object[] args) {
        // args[0] carries the server request; the card is built from its channel and attributed to
        // source_player_id.
        SprotoType.s2c.gameplay_log_use_card.request log = args[0] as SprotoType.s2c.gameplay_log_use_card.request;
        var card = new BattleCardInfo(log.channel);
        AddHistoryCard(card, (int)log.source_player_id);
        return null;
    }

    private object OnGameplayLogStartturn(string eventName, params object[] args) {
        SprotoType.s2c.gameplay_log_startturn.request log = args[0] as SprotoType.s2c.gameplay_log_startturn.request;
        // Each turn start inserts a round separator labelled with the turn count, and it counts
        // toward the cap like a card.
        AddHistoryRound((int)log.turncount);
        return null;
    }

    private object OnGameplayLogEndtuen(string eventName, params object[] args) {
        return null;
    }

    private object OnLogOpenCard(string eventName, params object[] args) {
        SprotoType.s2c.gameplay_log_open_card.request log = args[0] as SprotoType.s2c.gameplay_log_open_card.request;
        var card = new BattleCardInfo(log.channel);
        // Opened cards are attributed to the card's own SidePlayerID, and cards whose SidePlayerID
        // is 0 are not logged.
        if (card.SidePlayerID != 0) {
            AddHistoryCard(card, card.SidePlayerID);
        }
        return null;
    }

    #region 新手引导
    /// <summary>
    /// Starts true, so BtnShow works until a guide disable event arrives.
    /// </summary>
    private bool _showLimitedByGuide = true;

    private void OnGuideTriggerEvent(GuideTriggerEventType eventType, params object[] args) {
        // Only the two registered event types change the flag; any other type leaves it as is.
        if (eventType == GuideTriggerEventType.kBattleHistoryPanelShowEnable) {
            _showLimitedByGuide = true;
        }
        else if (eventType == GuideTriggerEventType.kBattleHistoryPanelShowDisable) {
            _showLimitedByGuide = false;
        }
    }
    #endregion
    #endregion
}
