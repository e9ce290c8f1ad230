/*
 * Runs the main menu: match buttons, feature entry buttons with their reminder badges, the deck
 * carousel and a rename popup opened on demand. Init must supply the MainSceneController before
 * Show(true), because showing and most button handlers go through it. InitUI shows the deck
 * carousel and fills the badges. UpdatePanel then reruns on every player-info notification to
 * refresh counts, reminder dots and level locks. Normal and ranked queue events open or close the
 * waiting panel, and rename requests from the server or the guide system open the rename popup,
 * which is created on first use.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
/// <summary>
/// 主菜单面板
/// </summary>
public class MainScenePanel : BaseUI
{
    #region UI

    public Text TextMatchmakingInfo;

    public Button BtnBeginMatch;
    public Button BtnBeginRankMatch;
    public Button BtnBeginSingleMode;
    public Button BtnLeaveMatch;

    public GameObject MatchmakingInfoLayoutGO;
    public Button BtnDailyPanel;
    public Button BtnSigninPanel;
    public Button BtnCardBag;
    public Button BtnDrawOrangePanel;
    public Button BtnFactionWarPanel;

    public GameObject MainSceneDeckSelectionPanelGO;
    public GameObject RenamePanelPrefab;
    #endregion

    #region private: 
    private MainSceneDeckSelectionPanel _deckSelectionPanel;
    private RenamePanel _renamePanel;

    public GameObject CardBagRemindGO;
    public Text CardBagRemind;
    public Text CardBagRemindEnugh;
    public GameObject CradBagRemindBG;
    public GameObject CardBagRemidnBG99;

    public GameObject DrawOrangeRemindGOWhrite;
    public GameObject DrawOrangeRemindGORed;

    public GameObject SiginRemindGORed;
    public GameObject DailyRemindGORed;
    #endregion

    public MainScenePanel()
    {
    }

    public MainSceneController Controller
    {
        get;
        private set;
    }


    /// <summary>
    /// Controller must already be set by Init; the bottom button bar is shown before the base
    /// visibility change.
    /// </summary>
    public override void Show(bool show)
    {
        if (show)
        {
            Controller.ShowBottomButtonPanel();
        }

        base.Show(show);
    }

    /// <summary>
    /// Controller is assigned first because an immediate rename popup is parented under
    /// Controller.PupopPanelTrans.
    /// </summary>
    public void Init(MainSceneController controller)
    {
        Controller = controller;
        if (InfoManager.Instance.RequirePlayerName)
        {
            ShowRenamePanel(true);
        }
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        UIEventTrigger.Get(BtnBeginMatch.gameObject).OnClick += OnBtnBeginMatch;
        UIEventTrigger.Get(BtnBeginRankMatch.gameObject).OnClick += OnBtnBeginRankMatch;
        BtnBeginSingleMode.onClick.AddListener(OnBtnBeginSingleMode);
        BtnLeaveMatch.onClick.AddListener(OnBtnLeaveMatch);

        BtnDailyPanel.onClick.AddListener(OnBtnDailyPanel);
        BtnSigninPanel.onClick.AddListener(OnBtnSigninPanel);
        BtnCardBag.onClick.AddListener(OnCardBagClick);
        BtnDrawOrangePanel.onClick.AddListener(OnDrawOrangeCardPanel);
        UIEventTrigger.Get(BtnFactionWarPanel.gameObject).OnClick += OnBtnFactionWarPanel;

        // Normal and ranked queues each have enter and leave events; each dispatcher and guide
        // registration made here is undone in RemoveEvent.
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.matchmaking_normal_enter_match_queue>(OnMatchmakingEnterMatchQueue);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.matchmaking_normal_leave_match_queue>(OnMatchmakingLeaveMatchQueue);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.matchmaking_ranked_enter_match_queue>(OnMatchmakingEnterRankMatchQueue);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.matchmaking_ranked_leave_match_queue>(OnMatchmakingLeaveRankMatchQueue);

        EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_require_player_name>(OnSystemRequirePlayerName);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerInfo);

        GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyShowRenamePanel, OnNotifyShowRenamePanel);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.matchmaking_normal_enter_match_queue>(OnMatchmakingEnterMatchQueue);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.matchmaking_normal_leave_match_queue>(OnMatchmakingLeaveMatchQueue);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.matchmaking_ranked_enter_match_queue>(OnMatchmakingEnterRankMatchQueue);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.matchmaking_ranked_leave_match_queue>(OnMatchmakingLeaveRankMatchQueue);

        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_require_player_name>(OnSystemRequirePlayerName);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerInfo);
        GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyShowRenamePanel, OnNotifyShowRenamePanel);
    }

    protected override void InitUI()
    {
        base.InitUI();

        // Show(true) on the carousel runs its UpdatePanel, so decks are bound as soon as the menu
        // is built.
        _deckSelectionPanel = MainSceneDeckSelectionPanelGO.GetComponent<MainSceneDeckSelectionPanel>();
        _deckSelectionPanel.Init();
        _deckSelectionPanel.Show(true);


        UpdatePanel();
    }

    /// <summary>
    /// Returns early until a current player exists. The card bag badge shows the sum of Num over
    /// all packages: packages holding 3 and 4 give 7. The bag button itself shows only when at
    /// least one package exists.
    /// </summary>
    void UpdatePanel()
    {
        PlayerInfo player = InfoManager.Instance.CurPlayerInfo;
        if (player == null)
        {
            return;
        }

        int num = InfoManager.Instance.CurPlayerInfo.CardPackageList.Count;
        int cardnum = 0;
        if (num > 0)
        {
            for (int i = 0; i < num; i++)
            {
                cardnum += InfoManager.Instance.CurPlayerInfo.CardPackageList[i].Num;
            }
        }

        BtnCardBag.gameObject.SetActive(num > 0);

        UpdatedRemindGOShow(CardBagRemindGO, CardBagRemind, CardBagRemindEnugh, cardnum);

        UpdateDrawOrangeRemindGO(player);

        // The sign-in dot shows while sign-in rewards are waiting; the daily dot shows once
        // available points reach the next card reward cost, e.g. 60 points against a cost of 60
        // shows it.
        bool showSigninRemind = player.SigninRewardCount > 0;
        SiginRemindGORed.SetActive(showSigninRemind);

        bool showDailyRemind = player.DailyTaskAvailablePoint >= player.DailyNextCardRewardCost;
        DailyRemindGORed.SetActive(showDailyRemind);

        // Modes still locked by player level leave their buttons non-interactable; the click
        // handlers check the same locks again.
        BtnBeginMatch.interactable = !InfoManager.Instance.IsLockedByPlayerLevel(
            GameConst.LockableTag.kMatchmakingNormal, false);
        BtnBeginRankMatch.interactable = !InfoManager.Instance.IsLockedByPlayerLevel(
            GameConst.LockableTag.kMaitchmakingRanking, false);
        BtnFactionWarPanel.interactable = !InfoManager.Instance.IsLockedByPlayerLevel(
            GameConst.LockableTag.kFactionWar, false);
    }

    void ShowMatchmakingInfo(bool show, GameConst.GameMode gameMode)
    {
        UIManager.Instance.ShowUI<MatchmakingWaitingPanel>(show, gameMode);
    }

    void Update()
    {

    }

    /// <summary>
    /// Creates the popup only on the first request to show it and queues it through UIManager;
    /// later calls just toggle the existing popup, and a hide request before it exists does
    /// nothing.
    /// </summary>
    private void ShowRenamePanel(bool show)
    {
        if (null == _renamePanel && show)
        {
            _renamePanel = UIManager.Instance.CreateUI<RenamePanel>(RenamePanelPrefab, Controller.PupopPanelTrans);
            UIManager.Instance.ShowUIQueued(_renamePanel, true);
        }
        else if (null != _renamePanel)
        {
            _renamePanel.Show(show);
        }
    }

    /// <summary>
    /// Badge layout by count: 0 or less hides RemindGO; 1 to 9 shows Text1 only; 10 to 99 shows
    /// Text2 with the number; above 99, Text2 reads 99+ and the wide background replaces the normal
    /// one. The backgrounds toggled are the card bag fields, whatever objects are passed in.
    /// </summary>
    void UpdatedRemindGOShow(GameObject RemindGO, Text Text1, Text Text2, int num)
    {
        RemindGO.SetActive(num > 0 ? true : false);

        bool showLeft = num <= 99 ? true : false;

        CradBagRemindBG.SetActive(showLeft);
        CardBagRemidnBG99.SetActive(!showLeft);

        Text1.gameObject.SetActive(num > 0 && !(num > 9));
        Text2.gameObject.SetActive(num > 9 ? true : false);

        Text1.text = num.ToString();
        Text2.text = num > 99 ? "99+" : num.ToString();
    }

    /// <summary>
    /// White dot when fragments are in [DrawOrangeMin, DrawOrangeMax), red dot at DrawOrangeMax or
    /// more: with Min 10 and Max 30, 15 gives white, 30 gives red and 5 gives neither.
    /// </summary>
    void UpdateDrawOrangeRemindGO(PlayerInfo playerInfo)
    {
        int canMinDraw = playerInfo.CardFragment;

        DrawOrangeRemindGOWhrite.SetActive(canMinDraw >= BaseDataConfig.Ins.DrawOrangeMin &&
            canMinDraw < BaseDataConfig.Ins.DrawOrangeMax);
        DrawOrangeRemindGORed.SetActive(canMinDraw >= BaseDataConfig.Ins.DrawOrangeMax);
    }
    #region event handle

    private void OnBtnBeginMatch(PointerEventData eventData)
    {
        if (InfoManager.Instance.IsLockedByPlayerLevel(
            GameConst.LockableTag.kMatchmakingNormal))
        {
            return;
        }
        // The deck-pick panel receives BeginNormalMatch as its callback, while ranked play opens
        // its own panel instead.
        Controller.ShowMatchSltDeckPanel(MatchmakingManager.Instance.BeginNormalMatch);
    }

    private void OnBtnBeginRankMatch(PointerEventData eventData)
    {
        if (InfoManager.Instance.IsLockedByPlayerLevel(
            GameConst.LockableTag.kMaitchmakingRanking))
        {
            return;
        }
        Controller.ShowRankMatchPanel(true);
    }

    private void OnBtnBeginSingleMode()
    {
        Controller.ShowSingleModePanel(true);
        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnBtnMainSceneSingleModePanel);
    }

    /// <summary>
    /// Sends leave requests for both the normal and the ranked queue, so the button works whichever
    /// queue the player joined.
    /// </summary>
    private void OnBtnLeaveMatch()
    {
        MatchmakingManager.Instance.RPCMatchmakingLeaveMatch(null);
        MatchmakingManager.Instance.RPCMatchmakingRankedLeaveMatch(null);
    }

    private object OnMatchmakingEnterMatchQueue(string eventName, params object[] args)
    {
        // The mode shown comes from InfoManager.BeginGameMode, not from the event arguments.
        ShowMatchmakingInfo(true, InfoManager.Instance.BeginGameMode);
        return null;
    }

    /// <summary>
    /// The waiting panel is hidden only while BattleManager has no current battle; when one exists
    /// the panel is left as it is.
    /// </summary>
    private object OnMatchmakingLeaveMatchQueue(string eventName, params object[] args)
    {
        if (BattleManager.Instance.CurBattleInfo == null)
        {
            ShowMatchmakingInfo(false, InfoManager.Instance.BeginGameMode);
        }
        return null;
    }

    private object OnMatchmakingEnterRankMatchQueue(string eventName, params object[] args)
    {
        ShowMatchmakingInfo(true, InfoManager.Instance.BeginGameMode);
        return null;
    }

    private object OnMatchmakingLeaveRankMatchQueue(string eventName, params object[] args)
    {
        if (BattleManager.Instance.CurBattleInfo == null)
        {
            ShowMatchmakingInfo(false, InfoManager.Instance.BeginGameMode);
        }
        return null;
    }

    private void OnBtnDailyPanel()
    {
        UIManager.Instance.ShowUI<DailyRewardPanel>(true, false);
    }

    private void OnBtnSigninPanel()
    {
        UIManager.Instance.ShowUI<SigninPanel>(true);
    }

    private void OnCardBagClick()
    {
        Controller.ShowCardBagPanel();
    }

    private void OnDrawOrangeCardPanel()
    {
        Controller.ShowDrawOrangeCardPanel(true);
    }

    private void OnBtnFactionWarPanel(PointerEventData eventData)
    {
        if (InfoManager.Instance.IsLockedByPlayerLevel(
            GameConst.LockableTag.kFactionWar))
        {
            return;
        }

        Controller.ShowFactionWarPanel(true);
    }

    private object OnSystemRequirePlayerName(string eventName, params object[] args)
    {
        ShowRenamePanel(true);

        return null;
    }

    private object OnNotifyPlayerInfo(string eventName, params object[] args)
    {
        UpdatePanel();

        return null;
    }

    /// <summary>
    /// The guide system opens the rename popup through the same create-once path.
    /// </summary>
    private void OnNotifyShowRenamePanel(GuideTriggerEventType eventName, params object[] args)
    {
        ShowRenamePanel(true);
    }
    #endregion
}
