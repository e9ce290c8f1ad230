/*
 * Runs the main menu scene. During init it takes panel components from scene objects, creates
 * popup panels from prefabs under the popup transform, and registers most of them with UIManager
 * by type. Five toggles drive five tabbed panels that sit in a scroll view with child centering.
 * Picking a toggle centers its panel and shows all tabbed panels; when centering ends, only the
 * centered panel stays shown. After setup it queues the popups that should open on their own in a
 * fixed order, unless the guide is running. It also sends an energy RPC and caches the ranking
 * table from the reply.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class MainSceneController : BaseSceneController
{
	[Space(10)]
	public Toggle TglHome;
	public Toggle TglMall;
	public Toggle TglMail;
	public Toggle TglDeck;
	public Toggle TglFriend;

	[Space(5)]
	public Button BtnEtcLayout;
	public Button BtnCloseEtcLayout;
	public Button BtnRestart;
	public GameObject EtcBtnLayout;

	[Space(10)]
	public Transform MainCanvasTrans;
	public Transform PupopPanelTrans;
	public Canvas DefaultCanvas;
	public GameObject FriendPanelPrefab;
	public GameObject CardDescPanelPrefab;
	public GameObject DeckPanelGO;
	public GameObject MainScenePanelGO;
	public GameObject CardBagPanelGO;
	public GameObject MallPanelGO;
	public GameObject MailPanelGO;
	public GameObject TopInfoBannerPanelGO;
	public GameObject BottomButtonPanelGO;
	public GameObject MainSceneScrollPanelGO;
	public Transform FriendPanelContainer;
	public GameObject CardBagOpenPanelPrefab;
	public GameObject RecvRewardItemPanelPrefab;
	public GameObject DailyRewardPanelPrefab;
	public GameObject SigninPanelPrefab;
	public GameObject MatchInfoPanelGO;
	public GameObject RankMatchPanelGO;
	public GameObject RankCompletedPanelGO;
	public GameObject RankAddEnergyPanelGO;
	public GameObject SingleModePanelGO;
	public GameObject SingleModeForceEXPPanelGO;
	public GameObject MatchSelectDeckPanelGO;
	public GameObject OptionPanelGO;
	public GameObject JudgementPanelGO;
	public GameObject DrawOrangeCardPanelGO;
	public GameObject GuideLoserPanelPrefab;
	public GameObject GeneralItemDescPanelPrefab;

	[Space(5)]
	public GameObject FactionWarPanelGO;

	[Space(10)]
	public DYScrollRect ScrollRectWidget;

	// panels
	private FriendPanel _friendPanel;
	private DeckPanel _deckPanel;
	private MainScenePanel _mainScenePanel;
	private CardBagPanel _cardBagPanel;
	private MallPanel _mallPanel;
	private MailPanel _mailPanel;
	private TopInfoBannerPanel _topInfoBannerPanel;
	private BottomButtonPanel _bottomButtonPanel;
	private MatchInfoPanelUpOthers _matchInfoUpOthers;
	private CardDescPanel _cardDescPanel;
	private RecvRewardItemPanel _recvRewardItemPanel;
	private DailyRewardPanel _dailyRewardPanel;
	private SigninPanel _signinPanel;
	private RankPanel _rankMatchPanel;
	private RankCompleteRewardPanel _rankCompletedPanel;
	private RankEnergyAddPanel _rankAddEnergyPanel;
	private SingleModePanel _singleModepanel;
	private CardBagOpenPanel _cardBagOpenPanel;
	private SingleModeForceEXPPanel _singleModeForceEXPPanel;
	private MatchSelectDeckPanel _matchSelectDeckPanel;
	private OptionPanel _optionPanel;
	private JudgementPanel _judgementPanel;
	private DrawOrangeCardPanel _drawOrangeCardPanel;
	private FactionWarMapPanel _factionWarPanel;

	/// <summary>
	/// Panel last reported by the scroll view's centering callback; init sets it to the home panel
	/// so it is never null before the first callback.
	/// </summary>
	private GameObject _curCenterGO;
	/// <summary>
	/// Last panel passed to SetSelectPanel; the NeedCenteringGO getter falls back to CurCenterGO
	/// while this is still null.
	/// </summary>
	private GameObject _needCenteringGO;
	private MainSceneScrollPanel _mainSceneScrollPanel;

	// control tgl
	private List<Toggle> _curTogList;
	private Toggle CurSltToggle;
	private List<BaseUI> _tglPanelList;

	/// <summary>
	/// Filled only by OnRPCMatchAutoIncreaseEnergy, and replaced only when a reply succeeds with at
	/// least one row, so a failed or empty reply keeps the previous rows.
	/// </summary>
	private List<RankingTableItem> _cacheRankTableItem = new List<RankingTableItem>();

	/// <summary>
	/// A previous-game loser whose faction exp for any mission reaches this value (for example 60
	/// or more) is never shown the guide loser panel.
	/// </summary>
	[Space(10)]
	public int CheckShowGuideLosterPanelExp = 60;
	/// <summary>
	/// Percent chance used by CheckShowGuideLoserPanel; see the worked example there.
	/// </summary>
	[Range(0, 100)]
	public float CheckShowGuideLosterPanelRatio = 10;

	public MainSceneController()
	{
	}

	public TopInfoBannerPanel TopInfoBannerPanel {
		get { 
			return _topInfoBannerPanel;
		}
	}

	public GameObject CurCenterGO {
		get {
			return _curCenterGO;
		}
	}

	public GameObject NeedCenteringGO {
		get {
			if (null == _needCenteringGO) {
				_needCenteringGO = this.CurCenterGO;
			}
			return _needCenteringGO;
		}
	} 

	public List<RankingTableItem> CacheRankTableItem {
		get {
			return _cacheRankTableItem;
		}
	}

	/// <summary>
	/// The order matters: _tglPanelList must exist before SetSelectPanel, because
	/// UpdatePanelShowStat walks it, and the panel fields must be filled before CheckAutoShowPanel
	/// queues popups that rely on them.
	/// </summary>
	protected override void InitController()
	{
		TalkingDataSDKHelper.Instance.InitSDK();
		_topInfoBannerPanel = TopInfoBannerPanelGO.GetComponent<TopInfoBannerPanel>();
		_topInfoBannerPanel.Init(this);

		_bottomButtonPanel = BottomButtonPanelGO.GetComponent<BottomButtonPanel>();
		_bottomButtonPanel.Init(this);

		_mainScenePanel = MainScenePanelGO.GetComponent<MainScenePanel>();
		_mainScenePanel.Init(this);

		// Unlike the other prefab fields, this one is not instantiated; GetComponent is called on
		// it directly, and SetSelectPanel also treats it as the friend tab's panel.
		_friendPanel = FriendPanelPrefab.GetComponent<FriendPanel>();
		_friendPanel.Init(this);

		_deckPanel = DeckPanelGO.GetComponent<DeckPanel>();
		_deckPanel.Init(this);

		_cardBagPanel = CardBagPanelGO.GetComponent<CardBagPanel>();

		_rankMatchPanel = RankMatchPanelGO.GetComponent<RankPanel>();
		UIManager.Instance.RegistUI<RankPanel>(_rankMatchPanel);
		_rankMatchPanel.Init (this);
		_rankMatchPanel.InitPanelRPC();

		_singleModepanel = SingleModePanelGO.GetComponent <SingleModePanel>();
		_singleModepanel.Init(this);

		_mallPanel = MallPanelGO.GetComponent<MallPanel>();
		_mallPanel.Init(this);

		_mailPanel = MailPanelGO.GetComponent<MailPanel>();
		_mailPanel.Init(this);

		_mainSceneScrollPanel = MainSceneScrollPanelGO.GetComponent<MainSceneScrollPanel>();
		_mainSceneScrollPanel.Init(this);

		UIManager.Instance.GlobalCanvas.InitMatchmakingWaitingPanelUI();

		// Popups are created from their prefabs under PupopPanelTrans. The ones registered here
		// are the ones later shown by type through UIManager.ShowUI and ShowUIQueued. The energy
		// and option panels are not registered; they are shown through their own fields instead.
		_cardBagOpenPanel = UIManager.Instance.CreateUI<CardBagOpenPanel>(CardBagOpenPanelPrefab, PupopPanelTrans, false);
		_cardBagOpenPanel.Init(this);
		UIManager.Instance.RegistUI<CardBagOpenPanel>(_cardBagOpenPanel);

		_cardDescPanel = UIManager.Instance.CreateUI<CardDescPanel> (CardDescPanelPrefab, PupopPanelTrans, false);
		UIManager.Instance.RegistUI<CardDescPanel> (_cardDescPanel);

		_recvRewardItemPanel = UIManager.Instance.CreateUI<RecvRewardItemPanel>(RecvRewardItemPanelPrefab, PupopPanelTrans, false);
		UIManager.Instance.RegistUI<RecvRewardItemPanel> (_recvRewardItemPanel);

		_dailyRewardPanel = UIManager.Instance.CreateUI<DailyRewardPanel>(DailyRewardPanelPrefab, PupopPanelTrans, false);
		UIManager.Instance.RegistUI<DailyRewardPanel> (_dailyRewardPanel);
		_dailyRewardPanel.Init(this);

		_signinPanel = UIManager.Instance.CreateUI<SigninPanel>(SigninPanelPrefab, PupopPanelTrans, false);
		_signinPanel.Init(this);
		UIManager.Instance.RegistUI<SigninPanel>(_signinPanel);

		_rankCompletedPanel = UIManager.Instance.CreateUI<RankCompleteRewardPanel>(RankCompletedPanelGO, PupopPanelTrans, false);
		UIManager.Instance.RegistUI<RankCompleteRewardPanel>(_rankCompletedPanel);
		_rankCompletedPanel.Init(this);

		_rankAddEnergyPanel = UIManager.Instance.CreateUI<RankEnergyAddPanel>(RankAddEnergyPanelGO, PupopPanelTrans, false);

		_singleModeForceEXPPanel = UIManager.Instance.CreateUI<SingleModeForceEXPPanel>(SingleModeForceEXPPanelGO, PupopPanelTrans, false);
		UIManager.Instance.RegistUI<SingleModeForceEXPPanel>(_singleModeForceEXPPanel);
		_singleModeForceEXPPanel.Init(this);

		_matchSelectDeckPanel = UIManager.Instance.CreateUI<MatchSelectDeckPanel>(MatchSelectDeckPanelGO, PupopPanelTrans, false);
		UIManager.Instance.RegistUI<MatchSelectDeckPanel>(_matchSelectDeckPanel);

		_optionPanel = UIManager.Instance.CreateUI<OptionPanel>(OptionPanelGO, PupopPanelTrans, false);

		_judgementPanel = UIManager.Instance.CreateUI<JudgementPanel>(JudgementPanelGO, PupopPanelTrans, false);
		UIManager.Instance.RegistUI<JudgementPanel>(_judgementPanel);

		_drawOrangeCardPanel = UIManager.Instance.CreateUI<DrawOrangeCardPanel>(DrawOrangeCardPanelGO, PupopPanelTrans, false);
		UIManager.Instance.RegistUI<DrawOrangeCardPanel>(_drawOrangeCardPanel);

		GeneralItemDescPanel ida = UIManager.Instance.CreateUI<GeneralItemDescPanel>(GeneralItemDescPanelPrefab, PupopPanelTrans, false);
		UIManager.Instance.RegistUI<GeneralItemDescPanel>(ida);

		// The faction war panel is optional. When it is not assigned, the field stays null and
		// ShowFactionWarPanel does nothing.
		if(null != FactionWarPanelGO)
		{
			_factionWarPanel = FactionWarPanelGO.GetComponent<FactionWarMapPanel>();
			_factionWarPanel.Init();
		}

		// tgl panel list
		_tglPanelList = new List<BaseUI> () {
			_friendPanel
			,_mallPanel
			,_deckPanel
			,_mainScenePanel
			,_mailPanel
		};
		// Seeded before the first SetSelectPanel call so that CurCenterGO and NeedCenteringGO
		// return the home panel until the scroll view reports a center.
		_curCenterGO = this.MainScenePanelGO;
		SetSelectPanel(this.MainScenePanelGO);

		CheckAutoShowPanel();

		_curTogList = new List<Toggle> () {
			this.TglHome
			,this.TglMall
			,this.TglMail
			,this.TglDeck
			,this.TglFriend
		};

		// The reply arrives later in OnRPCMatchAutoIncreaseEnergy, which fills the ranking cache.
		MatchmakingManager.Instance.RPCMatchmakingAutoIncreaseEnergy(
			new RpcRspHandler(this.OnRPCMatchAutoIncreaseEnergy)
		);

		InfoManager.Instance.SetSingLevel1NameChanged (false);

		base.InitController();
	}

	protected override void InitEvent()
	{
		base.InitEvent();

		// Each toggle handler acts only when its value becomes true. Turning a toggle off does
		// nothing here; the newly selected toggle does the work.
		TglHome.onValueChanged.AddListener(OnTglHome);
		TglMall.onValueChanged.AddListener(OnTglMall);
		TglMail.onValueChanged.AddListener(OnTglMailPanel);
		TglDeck.onValueChanged.AddListener(OnTglDeck);
		TglFriend.onValueChanged.AddListener(OnTglFriendPanel);
		BtnEtcLayout.onClick.AddListener (this.OnBtnEtcLayout);
		BtnCloseEtcLayout.onClick.AddListener (this.OnBtnCloseEtc);
		BtnRestart.onClick.AddListener (this.OnBtnRestartGame);

		ScrollRectWidget.CenterOnChildWidget.onCenter += this.OnItemCenter;

		// Registered here and removed in RemoveEvent. The handler returns null and changes no
		// state.
		EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerBaseInfo);
	}

	protected override void RemoveEvent ()
	{
		base.RemoveEvent ();
		EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerBaseInfo);
	}

	/// <summary>
	/// Calls Show only when the wanted state differs from IsShowing. Example: for DeckPanelGO with
	/// forceShowAll false, the deck panel is shown and the friend, mall, home and mail panels are
	/// hidden. With forceShowAll true, all five are shown.
	/// </summary>
	public void UpdatePanelShowStat(GameObject showingPanelGO, bool forceShowAll)
	{
		for (int i = _tglPanelList.Count - 1; i >= 0; --i) {
			var item = _tglPanelList[i];
			bool isShow = forceShowAll || item.gameObject == showingPanelGO;
			if (item.IsShowing != isShow) {
				item.Show (isShow);
			}
		}
	}

	/// <summary>
	/// This centers the panel, turns on the matching toggle and shows every tabbed panel.
	/// OnItemCenter then hides the others once centering ends. A Unity toggle raises onValueChanged
	/// only when isOn actually changes, so a call from a handler whose toggle is already on does
	/// not re-enter. An item that matches no panel still gets centered and recorded.
	/// </summary>
	public void SetSelectPanel(GameObject item)
	{
		ScrollRectWidget.CenterOnChildWidget.CenterOn (item.transform);
		if(item == MainScenePanelGO) {TglHome.isOn = true;}
		if(item == MallPanelGO) {TglMall.isOn = true;}
		if(item == DeckPanelGO) {TglDeck.isOn = true;}
		if(item == FriendPanelPrefab) {TglFriend.isOn = true;}
		if(item == MailPanelGO) {TglMail.isOn = true;}
		_needCenteringGO = item;
		UpdatePanelShowStat(item, true);
	}

	/// <summary>
	/// When the guide UI starts, every other automatic popup is skipped. Otherwise the popups are
	/// queued in this order, with the last-game-mode panel and the guide loser panel last.
	/// </summary>
	private void CheckAutoShowPanel()
	{
		if (CheckShowGuideGlobalUI()) {
			return;
		}

		CheckCardBagOpenPanel();
		CheckShowSigninPanel();
		CheckShowJudgementPanel();
		CheckShowSingleEXPPanel();
		CheckShowDailyRewardPanel();
		CheckShowCardPacageVIP();
		CheckShowRankCompletedpanel();

		// 最后
		CheckShowLastBattleGameModePanel();
		CheckShowGuideLoserPanel();
	}

	private void CheckCardBagOpenPanel ()
	{
		var list = MallManager.Instance.CardPackageRequireSelectionList;
		// Pending card-package selections force the open-package panel. Its "open next" button is
		// hidden first.
		if (null != list && list.Count > 0) {
			InfoManager.Instance.SetSiginHasRequSltCard (true);
			this._cardBagOpenPanel.BtnOpenNext.gameObject.SetActive (false);
			UIManager.Instance.ShowUIQueued<CardBagOpenPanel> (true, 0, true, true);
		}
	}

	/// <summary>
	/// The first matching branch decides. All daily rewards already taken means no panel. The
	/// auto-show flag means show. An available previous single-mode run in chapter kNone means no
	/// panel, and so does a previous friendly game. Anything else means show.
	/// </summary>
	private void CheckShowDailyRewardPanel()
	{
		bool doShow = false;
		if(InfoManager.Instance.CurPlayerInfo.IsGetAllDailyReward()) {
		}
		else if (InfoManager.Instance.AutoShowDailyRewardPanel) {
			doShow = true;
		}
		else if(InfoManager.Instance.PrevSingleModeData.IsAvailable && InfoManager.Instance.PrevSingleModeData.kChapter == SingleModeChapter.kNone) {
		}
		else if(BattleManager.Instance.PrevGameCompleteInfo.CompleteGameMode == GameConst.GameMode.kFriendly) {
		}
		else {
			doShow = true;
		}
		if(doShow) {
			UIManager.Instance.ShowUIQueued<DailyRewardPanel>(true, 0, true, true);
		}
	}

	private void CheckShowCardPacageVIP()
	{
		// vip daily reward
		if (InfoManager.Instance.AutoShowVipDailyReward && InfoManager.Instance.NotifyVipDailyReward) {
			List<SystemItemInfo> reward = new List<SystemItemInfo>();
			var cardPackageID = 12; // vip daily reward
            SystemItemInfo temp = new SystemItemInfo(cardPackageID, 1);
			reward.Add(temp);
            UIManager.Instance.ShowUIQueued<RecvRewardItemPanel>(true, 0, true, reward);
			// The notify flag is cleared after queueing, so the reward panel appears once for each
			// notification.
			InfoManager.Instance.SetNotifyVipReward (false);
		}
	}

	private void CheckShowRankCompletedpanel()
	{
		// A player still locked out of ranked matchmaking by level never gets this panel, even
		// when both flags are set.
		if(InfoManager.Instance.IsLockedByPlayerLevel (GameConst.LockableTag.kMaitchmakingRanking, false)) {
			return;
		}
		if (MatchmakingManager.Instance.AutoShowRankCompleted && MatchmakingManager.Instance.HasShowRankCompleted) {
			UIManager.Instance.ShowUIQueued<RankCompleteRewardPanel>(true, 0);
			// The flag is reset once the panel is queued, which stops it from showing again on the
			// next scene init.
			MatchmakingManager.Instance.SetHaseShowRancompleted(false);
		}
	}

	private void CheckShowSingleEXPPanel()
	{
		if (MissionManager.Instance.AutoShowEXPPanel && MissionManager.Instance.HasShowEXPPanel) {
			UIManager.Instance.ShowUIQueued<SingleModeForceEXPPanel>(true, 0);
			// Cleared right after queueing so the panel appears once for each time the flag is
			// set.
			MissionManager.Instance.SetHasShowEXPPanel(false);
		}
	}

	private void CheckShowSigninPanel ()
	{
		if (InfoManager.Instance.AutoShowSignPanel) {
			UIManager.Instance.ShowUIQueued<SigninPanel>(true, 0);
		}
	}

	private void CheckShowJudgementPanel ()
	{
	}


	/// <summary>
	/// Returns true, after building the global guide UI, only while the guide is enabled and not
	/// all finished; CheckAutoShowPanel then stops early.
	/// </summary>
	private bool CheckShowGuideGlobalUI()
	{
		PlayerInfo pinfo = InfoManager.Instance.CurPlayerInfo;
		if(pinfo.GuideEnable && !pinfo.GuideAllFinished) {
			UIManager.Instance.GlobalCanvas.InitGuideGlobalUI();
			return true;
		} 
		return false;
	}

	private void CheckShowLastBattleGameModePanel()
	{
		// After a solo matchmaking game, the single-mode panel reopens on the previous chapter.
		// After a ranked game, the rank panel is queued. Other modes open nothing.
		GameConst.GameMode mode = BattleManager.Instance.PrevGameCompleteInfo.CompleteGameMode;
		if (mode == GameConst.GameMode.kMatchmakingSolo) {
			// show singlemodpanel
			this.ShowSingleModePanel(true, InfoManager.Instance.PrevSingleModeData.kChapter);
		} else if (mode == GameConst.GameMode.kMatchmakingRanking) {
			// show rankpanel
			UIManager.Instance.ShowUIQueued<RankPanel>(true, 0.0f);
		}
	}

	/// <summary>
	/// The panel is shown only after a known, non-solo game that the player lost, and only when no
	/// faction exp reaches the threshold. Random.Range(0, 100) returns an int from 0 to 99, and the
	/// panel shows when that value is at most the ratio. With a ratio of 10, the values 0 to 10
	/// pass, which gives 11 in 100. A new instance is created on every call and queued by instance
	/// rather than by type.
	/// </summary>
	private void CheckShowGuideLoserPanel()
	{
		var gcInfo = BattleManager.Instance.PrevGameCompleteInfo;
		if(GameConst.GameMode.kUnknow == gcInfo.CompleteGameMode) {
			return;
		}
		if(gcInfo.CompleteGameMode == GameConst.GameMode.kMatchmakingSolo) {
			return;
		}
		if(gcInfo.WinnerList.Contains (InfoManager.Instance.PlayerID)) {
			return;
		}
		List<MissionEXPInfo> expList = InfoManager.Instance.CurPlayerInfo.MissionFactionExp;
		if (null != expList) {
			for(int i = expList.Count - 1; i >= 0; --i) {
				if(expList[i].exp >= CheckShowGuideLosterPanelExp) {
					return;
				}
			}
		}
		if(UnityEngine.Random.Range(0, 100) > CheckShowGuideLosterPanelRatio) {
			return;
		}
		GuideLoserPanel gloser = UIManager.Instance.CreateUI<GuideLoserPanel>(GuideLoserPanelPrefab, this.PupopPanelTrans, false);
		UIManager.Instance.ShowUIQueued (gloser, true, 0, true);
	}

	private void ShowEtcLayout(bool show)
	{
		EtcBtnLayout.SetActive (show);
	}

	public void ShowMatchSltDeckPanel(System.Action handler)
	{	
		UIManager.Instance.ShowUI<MatchSelectDeckPanel>(true, handler);
	}

	public void ShowRankMatchPanel(bool isOn)
	{
		if (_rankMatchPanel != null) {
			_rankMatchPanel.Show (isOn);
		}	
	}

	public void ShowAddEnergyPanel()
	{
		if(_rankAddEnergyPanel != null)
		{
			_rankAddEnergyPanel.Show (true);
		}
	}

	public void ShowSingleModePanel(bool isOn)
	{
		this.ShowSingleModePanel(isOn, SingleModeChapter.kNone);
	}
	/// <summary>
	/// A null panel logs an error and returns. A chapter of kNone, or hiding the panel, leaves the
	/// panel's chapter tab untouched.
	/// </summary>
	public void ShowSingleModePanel(bool isOn, SingleModeChapter chapter)
	{
		if(null == _singleModepanel) {
			DYLogger.LogError("ShowSingleModePanel fail! panel not found", null);
			return;
		}
		_singleModepanel.Show(isOn);
		if (isOn && chapter != SingleModeChapter.kNone) {
			_singleModepanel.SwitchToglItem(chapter);
		}
	}

	/// <summary>
	/// The mall is marked as opened from the recharge button before its toggle is turned on. If the
	/// toggle was off, OnTglMall runs and centers the mall. The gold tab is then selected inside
	/// it.
	/// </summary>
	public void ShowPurchasePanel()
	{
		_mallPanel.MarkShowFromRechargeBtn(true);
		TglMall.isOn = true;
		_mallPanel.TglGold.isOn = true;
	}

	public void ShowOptionPanel(bool isOn)
	{
		if (_optionPanel!= null) {
			_optionPanel.Show (isOn);
		}
	}

	public void ShowDrawOrangeCardPanel(bool isOn)
	{
		if(_drawOrangeCardPanel != null) {
			_drawOrangeCardPanel.Show (isOn);
		}
	}

	public void ShowBottomButtonPanel()
	{
		if (!_bottomButtonPanel.IsShowing) {
			_bottomButtonPanel.Show (true);
		}
	}

	public void DismissBottomButtonPanel()
	{
		if (_bottomButtonPanel.IsShowing) {
			_bottomButtonPanel.Show (false);
		}
	}

	public void SetMainSceneScrollEnable(bool enable)
	{
		_mainSceneScrollPanel.SetScrollEnable(enable);
	}

	/// <summary>
	/// The friend toggle keeps its interactable state. The drag trigger is changed only after init
	/// has built _curTogList; before that, the whole call does nothing.
	/// </summary>
	public void SetTogClickSta(bool interSta, bool canScroll)
	{
		if (_curTogList != null) {
			for (int i = 0; i < _curTogList.Count; i++) {
				if (_curTogList [i] == TglFriend) {
					continue;
				}

				_curTogList [i].interactable = interSta;
			}

			GlobalDragEventTrigger trigger = _mainSceneScrollPanel.gameObject.GetComponent<GlobalDragEventTrigger> ();
			if (trigger != null) {
				trigger.enabled = canScroll;
			}
		}

	}

	public void ShowCardBagPanel()
	{
		if(_cardBagPanel != null) {
			_cardBagPanel.Show (true);
		}
	}

	public void ShowFactionWarPanel(bool show)
	{
		if(null != _factionWarPanel) {
			_factionWarPanel.Show(show);
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
	}

	// custom callback
	private void OnTglHome(bool value)
	{
		if(value) {
			SetSelectPanel(MainScenePanelGO);
			_mainScenePanel.Show(value);
			GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnTglMainScenePanel);
		}
	}

	private void OnTglMall(bool value)
	{
		if(value) {
			SetSelectPanel(MallPanelGO);
			_mallPanel.Show(value);

			GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnTglMallPanel);
		}
	}

	private void OnTglDeck(bool value)
	{
		if(value) {
			SetSelectPanel(DeckPanelGO);
			_deckPanel.Show(value);
			
			GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnTglDeckPanel);
		}
	}

	private void OnTglFriendPanel(bool value)
	{
		if(value) {
			SetSelectPanel(FriendPanelPrefab);
			_friendPanel.Show(value);
		}
	}

	private void OnTglMailPanel(bool value)
	{
		if(value) {
			SetSelectPanel(MailPanelGO);
			_mailPanel.Show(value);
			this.ShowEtcLayout(false);
		}
	}

	private void OnBtnEtcLayout()
	{
		ShowEtcLayout(!EtcBtnLayout.activeSelf);
	}

	private void OnBtnCloseEtc()
	{
		ShowEtcLayout(false);
	}

	private void OnBtnRestartGame()
	{
		Kernel.Instance.RestartClient ();
	}

	/// <summary>
	/// Fires when the scroll view settles on a child. Only the home, mall and deck panels send
	/// guide events. The final UpdatePanelShowStat hides every tabbed panel except the centered
	/// one.
	/// </summary>
	private void OnItemCenter(GameObject centerObj)
	{
		_curCenterGO = centerObj;

		if(centerObj == MainScenePanelGO) {
			GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnSwitchToMainScenePanel);
		}
		if(centerObj == MallPanelGO) {
			GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnSwitchToMallPanel);
		}
		if(centerObj == DeckPanelGO) {
			GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnSwitchToDeckPanel);
		}
		UpdatePanelShowStat(centerObj, false);
	}

	private object OnNotifyPlayerBaseInfo(string eventName, object[] args)
	{
		return null;
	}

	//------------------------RPC Handlers------------------------
	private void OnRPCMatchAutoIncreaseEnergy(Sproto.SprotoTypeBase rpcRsp)
	{
		// The cache is cleared and rebuilt only when the reply succeeds with a non-empty ranking
		// table. Otherwise the old rows stay in place.
		var response = rpcRsp as SprotoType.c2s.matchmaking_auto_increase_energy.response;
		if(response.result && response.ranking_table.Count > 0)
		{
			_cacheRankTableItem.Clear ();
			for (int i = 0; i < response.ranking_table.Count; i++) {
				RankingTableItem item = new RankingTableItem (response.ranking_table[i]);
				_cacheRankTableItem.Add (item);
			}
		}
	}

}
