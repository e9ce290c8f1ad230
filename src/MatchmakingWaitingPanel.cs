/*
 * Drives the panel shown while a player waits in a matchmaking queue and then while the match
 * loads. Show with arguments reads the game mode from the first argument and fills in the player's
 * own info; server events then move the panel along. A confirm request opens the accept dialog,
 * startup fills in the opponent and tells BattleManager to wait, and standby or game completion
 * runs the progress bar to full, plays the finishing tweens and closes the panel. Background music
 * is swapped on show and restored on hide, and InitGlobalCanvas must run before either shake
 * method.
 */
using DG.Tweening;
using static Protocol;
using UnityEngine;
using UnityEngine.UI;

public class MatchmakingWaitingPanel : BaseUI
{
	public GameObject LeaveMatchmakingLayoutGO;
	public Button BtnLeaveMatchmaking;
	public Text TextMatchmakingTitle;
	public RawImage ImgRankTrophySelf;
	public RawImage ImgRankTrophyEnemy;
	public Image ImgFactionSelf;
	/// <summary>
	/// Each faction effect array is indexed from zero for faction value one; see
	/// UpdateFactionEffect.
	/// </summary>
	public Image ImgFactionEnemy;

	public GameObject EnemyInfoLayoutGO;
	public GameObject UnknowInfoLayoutGO;
	public GameObject[] FactionEffectGOsSelf;
	public GameObject[] FactionEffectGOsEnemy;
	public Text TextPlayerNameSelf;
	public Text TextPlayerNameEnemy;

	public Slider SliderLoadingProgress;
	public DOTweenUtil[] StartUpTweens;
	public DOTweenUtil[] FinishLoadingTweens;
	/// <summary>
	/// Extra seconds, after the longest finishing tween, before the panel hides itself.
	/// </summary>
	public float DelayClosePanel = 0.5f;
	public GameObject SliderEffectGO;
	public GameObject DuelEffectGO;
	public Transform SliderProgressEffectContainer;
	public GameObject SliderProgressEffectGO;
	/// <summary>
	/// Seconds for the final fill of the progress bar to 1, and also the wait before the finishing
	/// tweens start.
	/// </summary>
	public float FadeSliderProgressDuration = 2.0f;
	[Range(0, 1)]  [Tooltip("假进度最大值")]
	public float FadeSliderProgressValueMax = 0.8f;
	[Tooltip("假进度步进时间间隔")]
	public float FadeSliderProgressUpdateGap = 0.5f;
	[Range(0, 1)]  [Tooltip("假进度步进值")]
	public float FadeSliderProgreesUpdateValue = 0.2f;

	[Header("摄像机抖动参数")]
	[Tooltip("持续时间")]
	public float ShakeDuration = 0.3f;
	[Tooltip("各个方向强度(距离)")]
	public Vector3 ShakeForce = new Vector3(0.1f, 0.1f, 0);
	public Vector3 ShakeForceRotation = new Vector3(10, 10, 0);
	[Tooltip("频率")]
	public int ShakeVibrato = 10;
	[Tooltip("随机角度范围")]
	public float ShakeRandomness = 90;
	/// <summary>
	/// Seconds the camera shake in ShankCamera is deferred after the call.
	/// </summary>
	public float ShakeDelay = 0.3f;

	[Header("VS抖动参数")]
	[Tooltip("持续时间")]
	public float VSShakeDuration = 0.3f;
	[Tooltip("各个方向强度(距离)")]
	public Vector3 VSShakeForce = new Vector3(0.1f, 0.1f, 0);
	public Vector3 VSShakeForceRotation = new Vector3(10, 10, 0);
	[Tooltip("频率")]
	public int VSShakeVibraro = 5;
	[Tooltip("随机角度范围")]
	public float VSShakeRandomness = 90;


	/// <summary>
	/// The last value the bar was told to tween to, not its current animated value; used to keep
	/// the bar from moving backward.
	/// </summary>
	private float _sliderTargetProgress = 0;
	private GameConst.GameMode _matchmakingGameMode;

	public DYAudioItem BGMAudioItem;
	/// <summary>
	/// Track that was playing before this panel switched to its own, restored on hide when no
	/// battle exists.
	/// </summary>
	private DYAudioItem _prevBGM;

	/// <summary>
	/// Stays null until InitGlobalCanvas runs, so ShakePanel and ShankCamera throw if called first.
	/// </summary>
	private GlobalCanvas _globalCanvas;
	public void InitGlobalCanvas(GlobalCanvas canvas)
    {
		_globalCanvas = canvas;
	}

	/// <summary>
	/// One handler serves all three confirm-match messages; RemoveEvent must unregister exactly the
	/// same pairs.
	/// </summary>
	protected override void InitEvent()
	{
		base.InitEvent();
		BtnLeaveMatchmaking.onClick.AddListener(OnBtnLeaveMatchmaking);
		EventDispatcher.Instance.RegistEvent<s2c.matchmaking_normal_require_confirm_match>(OnMatchmakingRequireConfirmMatch);
		EventDispatcher.Instance.RegistEvent<s2c.matchmaking_ranked_require_confirm_match>(OnMatchmakingRequireConfirmMatch);
		EventDispatcher.Instance.RegistEvent<s2c.matchmaking_tournament_require_confirm_match>(OnMatchmakingRequireConfirmMatch);
		EventDispatcher.Instance.RegistEvent<s2c.gameplay_startup>(OnGameStartUp);
		EventDispatcher.Instance.RegistEvent<s2c.gameplay_standby_complete>(OnStandyComplete);
		EventDispatcher.Instance.RegistEvent<s2c.gameplay_game_complete>(OnGameComplete);
	}

    protected override void RemoveEvent()
    {
		base.RemoveEvent();
		EventDispatcher.Instance.RemoveEvent<s2c.matchmaking_normal_require_confirm_match>(OnMatchmakingRequireConfirmMatch);
		EventDispatcher.Instance.RemoveEvent<s2c.matchmaking_ranked_require_confirm_match>(OnMatchmakingRequireConfirmMatch);
		EventDispatcher.Instance.RemoveEvent<s2c.matchmaking_tournament_require_confirm_match>(OnMatchmakingRequireConfirmMatch);
		EventDispatcher.Instance.RemoveEvent<s2c.gameplay_startup>(OnGameStartUp);
		EventDispatcher.Instance.RemoveEvent<s2c.gameplay_standby_complete>(OnStandyComplete);
		EventDispatcher.Instance.RemoveEvent<s2c.gameplay_game_complete>(OnGameComplete);
	}

	/// <summary>
	/// Restores the searching state: leave button shown, opponent unknown, searching title, tweens
	/// rewound, bar and target at 0, slider effect on, duel effect off.
	/// </summary>
	protected override void Reset()
	{
		base.Reset();
		SetLeaveMatchmakingEnable(true);
		SetEnemyInfoLayoutStat(false);
		UpdateTitle(false);
		DOTweenUtil.ResetTweens(StartUpTweens);
		DOTweenUtil.ResetTweens(FinishLoadingTweens);

		SliderLoadingProgress.value = 0;
		_sliderTargetProgress = 0;
		SetSliderEffectStat(true);
		SetDuelEffectStat(false);
	}

	public override void Show(bool show, params object[] args)
	{
		if (show)
		{
			// Reset runs before the mode is read, so even a failed show starts from the searching
			// state.
			Reset();
			try
			{
				// An empty args array or a non-mode value throws here; the catch logs it and
				// returns before base.Show, so the panel is not shown.
				_matchmakingGameMode = (GameConst.GameMode)args[0];
			}
			catch (System.Exception ex)
			{
				DYLogger.LogErrorFormat("show/hide MatchmakingWaitingPanel fail! get args err + {0}\n{1}", ex.Message, ex.StackTrace);
				return;
			}

			UpdateSelfInfo();

			// If a battle already exists when the panel opens, it skips straight to the loading
			// state with opponent info.
			if (null != BattleManager.Instance.CurBattleInfo) 
			{
				UpdateStartUpInfo();
            }
		}
		base.Show(show, args);
	}

	public override void Show(bool show)
    {
		CheckSwitchBGM(show);
		base.Show(show);
		if (!show) 
		{
			// Reset on hide so a later show never sees leftover opponent info or bar progress.
			Reset();
        }
    }

	public void ShakePanel()
    {
		Util.ShakeCam(_globalCanvas.DefaultCanvas, VSShakeDuration, VSShakeForce, VSShakeVibraro, VSShakeRandomness, VSShakeForceRotation);
	}

	public void ShankCamera()
    {
		Loom.QueueOnMainThreadWithDely(() => 
		{
			Util.ShakeCam(_globalCanvas.DefaultCanvas, ShakeDuration, ShakeForce, ShakeVibrato, ShakeRandomness, ShakeForceRotation);
		}, ShakeDelay);
	}

	private void CheckSwitchBGM(bool show)
	{
		if (show)
		{
			// Only remembers a track that isn't this panel's own, so showing twice doesn't
			// overwrite the track to restore.
			if (AudioManager.Instance.CurBGMAudioItem != BGMAudioItem)
			{
				_prevBGM = AudioManager.Instance.CurBGMAudioItem;
			}
			AudioManager.Instance.SwitchBGM(BGMAudioItem, true);
		}

		else
		{
			// Only acts if this panel's track is still the current one, leaving any track switched
			// to elsewhere in place.
			if (AudioManager.Instance.CurBGMAudioItem == this.BGMAudioItem)
			{
				DYAudioItem prevBGM = null;
				// When a battle exists the remembered track is not restored and null is passed
				// instead.
				if (null == BattleManager.Instance.CurBattleInfo)
				{
					prevBGM = this._prevBGM;
				}
				AudioManager.Instance.SwitchBGM(prevBGM, true);
			}
		}
	}

	private void UpdateSelfInfo()
	{
		PlayerInfo infoSelf = InfoManager.Instance.CurPlayerInfo;
		TextPlayerNameSelf.text = infoSelf.PlayerName;
		int rankStar = infoSelf.MatchmakingRankedMark;
		// Friendly, normal and solo modes pass -1 instead of the ranked mark; every other mode
		// shows the player's ranked mark.
		switch (_matchmakingGameMode)
		{
			case GameConst.GameMode.kFriendly:
			case GameConst.GameMode.kMatchmakingNormal:
			case GameConst.GameMode.kMatchmakingSolo:
				rankStar = -1;
				break;

			default:
				break;
		}
		UpdateImgRankTrophy(ImgRankTrophySelf, rankStar);

		GameConst.CardFaction faction = DeckManager.Instance.SelectedDeckSet.CardSetFaction;
		ImgFactionSelf.sprite = GenericResourceManager.Instance.GetFactionSprite(faction);
		UpdateFactionEffect(faction, FactionEffectGOsSelf);
	}

	private void UpdateEnemyInfo()
	{
		int playerID = InfoManager.Instance.OriginPlayerID;
		// The opponent is whichever battle slot is not this player's ID: with own ID 7, self slot
		// 7 and enemy slot 9 it picks 9. Requires CurBattleInfo to be non-null.
		int enemyPlayerID = playerID == BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.PlayerID
			? BattleManager.Instance.CurBattleInfo.PlayerInfoEnemy.PlayerID
			: BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.PlayerID;
		StartUpAddtionInfo enemyAddtionInfo = BattleManager.Instance.CurBattleInfo.GetStartUpAddtionInfo(enemyPlayerID);

		TextPlayerNameEnemy.text = enemyAddtionInfo.PlayerName;
		// When this flag is set the shown opponent name is replaced by a fixed name.
		if (InfoManager.Instance.SingLevel1NameChanged)
		{
			TextPlayerNameEnemy.text = "新手训练员";
		}
		UpdateImgRankTrophy(ImgRankTrophyEnemy, enemyAddtionInfo.rank_lable);

		ImgFactionEnemy.sprite = GenericResourceManager.Instance.GetFactionSprite(enemyAddtionInfo.CardSetFaction);
		UpdateFactionEffect(enemyAddtionInfo.CardSetFaction, FactionEffectGOsEnemy);

		SetEnemyInfoLayoutStat(true);
	}

	private void UpdateImgRankTrophy(RawImage img, int rankStar)
	{
		img.texture = GenericResourceManager.Instance.GetRankTrophy(rankStar, true);
	}

	private void UpdateFactionEffect(GameConst.CardFaction faction, GameObject[] effects)
    {
		// Faction value n activates element n-1 and deactivates the rest: faction 3 shows element
		// 2. A value of 0 or above the array length activates none.
		int index = (int)faction;
		for (int i = effects.Length - 1; i >= 0; i--)
		{
			effects[i].SetActive(i + 1 == index);
		}
	}

	private void SetLeaveMatchmakingEnable(bool value)
    {
		LeaveMatchmakingLayoutGO.SetActive(value);
	}

    private void SetEnemyInfoLayoutStat(bool show)
    {
		EnemyInfoLayoutGO.SetActive(show);
		// The known-opponent and unknown-opponent layouts are always toggled opposite to each
		// other.
		bool noShow = !show;
		UnknowInfoLayoutGO.SetActive(noShow);
		if (noShow)
        {
			// Hiding opponent info also resets the enemy faction effects using the unknown
			// faction.
			UpdateFactionEffect(GameConst.CardFaction.kUnknow, FactionEffectGOsEnemy);
		}
    }

	private void UpdateTitle(bool startup)
    {
		TextMatchmakingTitle.text = GameMsgManager.GetMsg("matchmaking", startup ? "matchmaking_loading_scene" : "matchmaking_finding_opponent");
	}

    private void PlayStartupTweens()
    {
		DOTweenUtil.PlayTweens(StartUpTweens);
	}

    private void PlayFinishLoadingTweens()
    {
		DOTweenUtil.PlayTweens(FinishLoadingTweens);

		// The wait is the longest Duration plus StartDelay over the finishing tweens: tweens of
		// 0.5+0.2 and 0.3+0.6 give 0.9, and with DelayClosePanel 0.5 the panel hides after 1.4
		// seconds. An empty array gives 0.
		float delay = 0;
		{
			DOTweenUtil tween;
			for (int i = FinishLoadingTweens.Length - 1; -1 < i; i--)
			{
				tween = FinishLoadingTweens[i];
				delay = Mathf.Max(delay, tween.Duration + tween.StartDelay);
			}
		}

		// BattleManager's wait flag, set in OnGameStartUp, is cleared and the notify event sent
		// right away, not after the panel closes.
		BattleManager.Instance.SetNeedWaitForMatchmakingWaitingPanel(false);
		EventDispatcher.Instance.DispatchEvent(GameEventConst.kNotifyFinishMatchmakingWaitingPanel);
		Loom.QueueOnMainThreadWithDely(() => 
		{
			Show(false);
		}, delay + DelayClosePanel);
	}

    private void SetSliderEffectStat(bool stat)
    {
		SliderEffectGO.SetActive(stat);
	}

    private void SetDuelEffectStat(bool stat)
    {
		DuelEffectGO.SetActive(stat);
	}

    private void UpdateStartUpInfo()
    {
		SetLeaveMatchmakingEnable(false);
		UpdateEnemyInfo();
		UpdateTitle(true);

		PlayStartupTweens();
	}

	private void UpdateSliderEffectContainer()
    {
		bool show = this.SliderLoadingProgress.value > 0;
		// Toggles the effect only when its state changes, since this runs every frame.
		if (this.SliderProgressEffectGO.activeSelf != show)
        {
			this.SliderProgressEffectGO.SetActive(show);
		}

		// The container turns a full circle as the bar fills: value 0.25 gives 270 degrees about
		// z, value 1 gives 0.
		float progress = (1 - this.SliderLoadingProgress.value);
		SliderProgressEffectContainer.eulerAngles = Vector3.forward * progress * 360f;
	}

    void Update()
    {
		UpdateSliderEffectContainer();
    }

    private void SetSliderProgress(float value)
    {
		// Default tween length of 0.5 seconds.
		SetSliderProgress(value, 0.5f);
	}

	private void SetSliderProgress(float value, float druation)
    {
		// Values above 1 are clamped to 1.
		if (value > 1)
		{
			value = 1;
		}

		// A value below the last target is ignored so the bar never moves back; an equal value
		// starts the tween again.
		if (value < _sliderTargetProgress)
		{
			return;
		}

		SliderLoadingProgress.DOValue(value, druation);
		_sliderTargetProgress = value;
	}

    private void FinishLoading()
    {
		SetSliderEffectStat(false);
		// The bar tweens to 1 and the finishing tweens are scheduled after the same duration, so
		// they start when the bar is full.
		SetSliderProgress(1, FadeSliderProgressDuration);
		Loom.QueueOnMainThreadWithDely(PlayFinishLoadingTweens, FadeSliderProgressDuration);
	}

	#region Event handle

	private void OnBtnLeaveMatchmaking()
	{
		// Only normal and ranking modes send a leave request; in other modes the button does
		// nothing.
		if (_matchmakingGameMode == GameConst.GameMode.kMatchmakingNormal)
		{
			MatchmakingManager.Instance.RPCMatchmakingLeaveMatch(null);
		}
		else if (_matchmakingGameMode == GameConst.GameMode.kMatchmakingRanking)
		{
			MatchmakingManager.Instance.RPCMatchmakingRankedLeaveMatch(null);
		}
	}

	private object OnMatchmakingRequireConfirmMatch(string eventName, params object[] args)
	{
		// Once a match is offered the player can no longer leave from this panel.
		SetLeaveMatchmakingEnable(false);
		// The accept dialog counts down the server's timeout, in seconds, for the queue's mode.
		var normalConfirm = args[0] as SprotoType.s2c.matchmaking_normal_require_confirm_match.request;
		// The casts with "as" yield null for other message types, so a tournament request matches
		// neither branch and opens no dialog.
		var rankedConfirm = args[0] as SprotoType.s2c.matchmaking_ranked_require_confirm_match.request;
		if (null != normalConfirm)
		{
			UIManager.Instance.ShowUI<MatchmakingConfirmPanel>(true, (float)normalConfirm.timeout, MatchMode.normol);
		}
		else if (null != rankedConfirm)
		{
			UIManager.Instance.ShowUI<MatchmakingConfirmPanel>(true, (float)rankedConfirm.timeout, MatchMode.rank);
		}
		return null;
	}


	private object OnGameStartUp(string eventName, params object[] args)
	{
		UpdateStartUpInfo();
		// Makes BattleManager wait for this panel until PlayFinishLoadingTweens clears the flag.
		BattleManager.Instance.SetNeedWaitForMatchmakingWaitingPanel(true);
		return null;
	}

	private object OnStandyComplete(string eventName, params object[] args)
	{
		// Standby messages arrive per player; loading finishes only when all players are on
		// standby.
		if (BattleManager.Instance.IsAllStandby)
        {
			FinishLoading();
        }
		return null;
	}

	private object OnGameComplete(string eventName, params object[] args)
    {
		// A completed game also finishes loading, without the standby check.
		FinishLoading();
		return null;
	}
	#endregion
	}
