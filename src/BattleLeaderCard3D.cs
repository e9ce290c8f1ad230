/*
 * Lets the local player use a leader card by dragging a copy of it onto a battle field. Press
 * records the pointer position. When the pointer then leaves the card, the angle, ownership, turn,
 * usability and guide checks can start a drag of a separate avatar. Release asks the controller to
 * use the card if the avatar is over a field, and otherwise tweens the avatar back. The play
 * notification later flies the avatar to the use position, shakes the camera and shows an effect.
 * Server and profile events refresh usability, grey state and the usable highlight.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class BattleLeaderCard3D : BattleBaseCard3D
{
	public Button3D BtnUseSkill;
	private bool _isMainLeader;
	public GameObject DragItemWidgetGO;
	public DOTweenSequence TweenReturn;
	public DOTweenSequence TweenPlay;


	private Transform _trans;
	private BattleGame3D _game;
    private bool _isPressing;
    private bool _isDraging;
    /// <summary>
    /// Moves the drag avatar, not the card itself. It stays disabled between drags.
    /// </summary>
    private DYDragItem _dragWidget;
	private BattleCardLeaderAvtar _dragCardAvtar;
    /// <summary>
    /// Starts false, so OnDrag moves nothing until SetLdDragEnable(true) is called.
    /// </summary>
    private bool _ldcarddragEnable = false;
	public int DragableAngle = 30;
	public bool Interactable = true;
	public Vector3 DragCardOffset = new Vector3(0f, 0f, -0.2f);


	public bool IsMainLeader
	{
		get {
			return _isMainLeader;
		}
	}

	public Transform Trans
	{
		get {
			if (null == _trans)
			{
				_trans = transform;
			}
			return _trans;
		}
	}

    public bool LdCardDragEnable
    {
        get
        {
            return _ldcarddragEnable;
        }
    }

    /// <summary>
    /// Must run before any press, drag or notification handler, because they use _game and
    /// _dragWidget.
    /// </summary>
    public void InitBattleGame(BattleGame3D game)
    {
	       _game = game;
	       _dragWidget = DragItemWidgetGO.GetComponent<DYDragItem>();
	       _dragWidget.Init(_game.ProcessingCardPos);
	       _dragWidget.DragTarget=null;

	       _dragWidget.enabled=false;
    }

	protected override void Awake()
	{
        base.Awake();
		// The return and play tweens must start only through explicit Play calls, never on enable.
		TweenReturn.AutoPlayOnEnable = false;
		TweenPlay.AutoPlayOnEnable = false;
	}

	protected override void InitEvent()
	{
		base.InitEvent();

		LongPressEventTrigger ltrigger = LongPressEventTrigger.Get(gameObject);
		ltrigger.onLongPress.AddListener(() => OnCardLongPress());		
		ltrigger.onLongPressRelease.AddListener(() => OnCardLongPressRelease());
		ltrigger.OnPress += OnCardPress;
		ltrigger.OnHover += this.OnCardHover;
        ltrigger.OnDraging += OnDrag;
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_update_profile>(OnUpDatePlayerProfile);
        TweenReturn.OnDoTweenCommpleteAction += OnTweenReturnCallback;
        TweenPlay.OnDoTweenCommpleteAction += OnTweenPlayCallback;
        EventDispatcher.Instance.RegistEvent<int>(GameEventConst.kNotifyPlayLeaderCardEffect, OnNotifyPlayLeaderCard);
		EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_enter_idle>(OnEnterIdle);
		EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_response_to_event>(OnResponseToEvent);

		// guide events
		GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleCardDragEnable, OnGuideEventHandle);
		GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleCardDragDisable, OnGuideEventHandle);
		GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleLeaderCardDragEnable, OnGuideEventHandle);
		GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleLeaderCardDragDisable, OnGuideEventHandle);
	}

	protected override void RemoveEvent()
	{
		base.RemoveEvent();
		// Mirrors the dispatcher, tween and guide registrations made in InitEvent.
		EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_update_profile>(OnUpDatePlayerProfile);
        TweenReturn.OnDoTweenCommpleteAction -= OnTweenReturnCallback;
        TweenPlay.OnDoTweenCommpleteAction -= OnTweenPlayCallback;
		EventDispatcher.Instance.RemoveEvent<int>(GameEventConst.kNotifyPlayLeaderCardEffect, OnNotifyPlayLeaderCard);
		EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_enter_idle>(OnEnterIdle);
		EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_response_to_event>(OnResponseToEvent);

		// guide events
		GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleCardDragEnable, OnGuideEventHandle);
		GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleCardDragDisable, OnGuideEventHandle);
		GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleLeaderCardDragEnable, OnGuideEventHandle);
		GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleLeaderCardDragDisable, OnGuideEventHandle);
	}

	protected override void OnDestroy()
	{
		// The avatar is created through CreateCard with ProcessingCardPos rather than as part of
		// this card, so it is destroyed here explicitly.
		if (null != _dragCardAvtar)
		{
			_dragCardAvtar.DestroyUI();
		}
		base.OnDestroy();
	}

	public override void UpdateData(BattleCardInfo cardInfo)
	{
		base.UpdateData(cardInfo);        
        _isMainLeader = BattleManager.Instance.CurBattleInfo.IsMainLeaderCard(cardInfo);

        UpdateSkillStat();
        gameObject.name = string.Format("LeaderCard(ID:{0})", cardInfo.CardID);
	}

    private void UpdateSkillStat()
    {
		BattlePlayerInfo player = BattleManager.Instance.CurBattleInfo.GetPlayerInfo(CardInfo.CardKepper);
        // cost means the keeper can use the leader card, and available means the battle allows
        // this card now. Interaction needs both, but grey shows only a missing cost.
        bool cost = player.IsLeaderCardUsable(CardInfo.CardID);
		bool available = BattleManager.Instance.CurBattleInfo.CheckCardAvailable(CardInfo.CardID);
		Interactable = cost && available;
        UpdateLeaderCardGreyStat(!cost);
		UpdateLeaderCardUsableStat(cost && available);
    }

    private void UpdateLeaderCardGreyStat(bool grey)
    {
        CardAvtar.UpdateGreyStat(grey);    
    }

    public void UpdateLeaderCardUsableStat(bool value)
    {
        BattleCardLeaderAvtar leaderAvtar = CardAvtar as BattleCardLeaderAvtar;
        // The highlight is also limited to the local player's own leader card.
        leaderAvtar.SetUsableEffectStat(value && CardInfo.CardKepper == BattleManager.Instance.BattlePlayerIDSelf);
    }

    protected bool CheckSelectable(Vector2 endPos)
    {
   		// first check card drag angle with select
		if (Vector2.Angle((endPos - _pressPos).normalized, Vector2.up) > DragableAngle)
		{
			return false;
		}

		// second determine is card of cur player.
		if (CardInfo.CardKepper != BattleManager.Instance.BattlePlayerIDSelf)
		{
			return false;
		}

		// then determine valid scene
		if (BattleManager.Instance.CurBattleInfo.CurRoundPlayerID != BattleManager.Instance.BattlePlayerIDSelf)
		{
			return false;
		}

		if (!BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.IsLeaderCardUsable(CardInfo.CardID))
		{
			return false;
		}
		return true;
    }

    private Vector2 _pressPos = Vector2.zero;
    protected bool CheckPlayCard(Vector2 screenPos)
    {
	    // first determine valid scene
	    if (BattleManager.Instance.CurBattleInfo.CurRoundPlayerID != BattleManager.Instance.BattlePlayerIDSelf)
	    {
		    return false;
	    }

	    if (!BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.IsLeaderCardUsable(CardInfo.CardID))
	    {
		    return false;
	    }

		if (!_isDraging || null == _dragCardAvtar || !_dragCardAvtar.IsShowing)
		{
			return false;
		}

		// play effect
		bool playSucceed = false;
		// The avatar's world position, not the pointer, decides the target area. Only a
		// BattleField3D counts.
		BattleArea3D area = _game.Controller.GetAreaByPos(_dragCardAvtar.transform.position);	// check field
	    BattleField3D field = null != area ? area as BattleField3D : null;
		if (null != field)
	    {
		    // Returns true as soon as the request is sent. If the controller later reports
		    // failure, the callback tweens the avatar back.
		    _game.Controller.BattleUseCard(CardInfo, (bool useRet) =>
		    {
			    if (!useRet)
			    {
				    ReturnDragCardAvtar();
			    }
		    });

			playSucceed = true;
	    }


	    return playSucceed;
    }

    private void BeginDragCard()
    {
		// No new drag starts while battle animations play or while a drag is already active.
		if (_game.Controller.AnimateController.IsPlayingAnim)
		{
			return;
		}
		
		if (_isDraging)
		{
			return;
		}

	    _isDraging = true;
        _dragWidget.enabled = true;

        InitDragCardAvtar();

        // The original card is greyed and loses its highlight while its copy is dragged.
        // OnTweenReturnCallback restores both.
        UpdateLeaderCardGreyStat(true);
        UpdateLeaderCardUsableStat(false);
        _dragWidget.DoBeginDrag();
		GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnLeaderCardBeginDrag);
    }

    private BattleBaseCard3DAvtar InitDragCardAvtar()
    {
	    // Created once and reused. Each call only moves it back to the card and shows it.
	    if (null == _dragCardAvtar)
	    {
		    _dragCardAvtar = CreateCard(CardInfo, _game.ProcessingCardPos) as BattleCardLeaderAvtar;
	        _dragCardAvtar.name = string.Format("#DragLeaderCardAvtar(ID:{0})", CardInfo.CardID);
	    }

	    Vector3 pos = Trans.position;
	    pos += DragCardOffset;
	    _dragCardAvtar.transform.position = pos;
	    _dragCardAvtar.Show(true);

	    _dragCardAvtar.SetSelectedEffectStat(true);
		
        _dragWidget.SetDragTarget(_dragCardAvtar.transform);

	    return _dragCardAvtar;
    }

    public void SetLdDragEnable(bool value)
    {
        this._ldcarddragEnable = value;
    }

    void OnTweenReturnCallback(DOTweenSequence tween)
    {
        UpdateLeaderCardGreyStat(false);
        UpdateLeaderCardUsableStat(true);
		if (null != _dragCardAvtar)
		{
			_dragCardAvtar.Show(false);
		}
    }

    private void EndDragCard(bool isPlayed)
    {
	    if (!_isDraging)
	    {
			return;
	    }

	    if (!isPlayed)
	    {
			ReturnDragCardAvtar();
	    }

	    // Reaching this point implies BeginDragCard ran, so the avatar exists.
	    _dragCardAvtar.SetSelectedEffectStat(false);
        _dragWidget.enabled = false;
        _dragWidget.DoEndDrag();
	    _isDraging = false;
		GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnLeaderCardEndDrag);
    }

    private void ReturnDragCardAvtar()
    {
		// A hidden avatar has nothing to return. This also prevents a second return tween once the
		// avatar is hidden.
		if (!_dragCardAvtar.IsShowing)
		{
			return;
		}

		// play return tween
		DOTweenSequence tween = TweenReturn;
		DOTweenPosition posTween = tween.MainTweenWidget as DOTweenPosition;
		posTween.From = _dragCardAvtar.transform.position;
		// Returns to the same card position plus offset where the drag started.
		posTween.To = Trans.position + DragCardOffset;
		tween.Target = _dragCardAvtar.transform;
		tween.ResetSequence();
		tween.Play();
    }

    protected virtual void OnCardPress(bool press, PointerEventData eventData)
    {
		if (!Interactable)
		{
			return;
		}

        _isPressing = press;
		// Press only records the start point. The drag begins in OnCardHover, and release decides
		// play or return.
		if (press)
		{
			_pressPos = eventData.position;
		}
		else
		{
			bool isPlayed = CheckPlayCard(eventData.position);
			EndDragCard(isPlayed);
		}
    }

    protected virtual void OnDrag(PointerEventData eventData)
    {
	    // Dragging is ignored during animations, when leader dragging is off, or when the card is
	    // not interactable.
	    if (_game.Controller.AnimateController.IsPlayingAnim)
	    {
			return;
	    }

        if (false == this._ldcarddragEnable)
            return;

		if (!Interactable)
		{
			return;
		}

        _dragWidget.DoDraging(eventData.delta);
    }

    private void PlayDragCardAvtar()
    {
		if (!_dragCardAvtar.IsShowing)
		{
			return;
		}

		// play use tween
		DOTweenSequence tween = TweenPlay;
		DOTweenPosition posTween = tween.MainTweenWidget as DOTweenPosition;
		posTween.From = _dragCardAvtar.transform.position;
		posTween.To = _game.UseLeaderCardPos.position;
		tween.Target = _dragCardAvtar.transform;
		tween.ResetSequence();
		tween.Play();

		// play audio
		_game.Controller.AudioController.PlayCardUseAudio(CardInfo.CardTag);

	    // An empty animation of the tween's length is enqueued on the animate controller.
	    _game.Controller.AnimateController.BattleEmptyAnimEnQueue(posTween.Duration);
    }

    void OnTweenPlayCallback(DOTweenSequence tween)
    {
        _game.Controller.EffectController.ShakeCam();

		// play effect
		BattleEffectElement effect = _game.Controller.EffectController.ShowEffect(BattleEffectName.kLeaderCardEffect_new, _dragCardAvtar.transform, true, true);
		// Declared first as null so the lambda can remove itself from the event after running
		// once.
		UnityEngine.Events.UnityAction<EffectElement> tempAction = null;
		tempAction = (EffectElement callbackEffect) =>
		{
			if (null != _dragCardAvtar)
			{
				// The avatar is hidden just before the effect ends, not when the tween finishes.
				_dragCardAvtar.Show(false);
			}
			
			if (null == effect)
			{
				return;
			}
			effect.BeforeFinsihEvent.RemoveListener(tempAction);
		};

		effect.BeforeFinsihEvent.AddListener(tempAction);
    }

    private void OnCardLongPress()
    {
        CardDescPanel panel =UIManager.Instance.ShowUI<CardDescPanel>(true, CardInfo.BaseInfo, Trans as RectTransform, true);
        // The passive description depends on whether this is the main leader card.
        panel.ShowCardPassiveDesc(BattleManager.Instance.CurBattleInfo.IsMainLeaderCard(CardInfo));
    }

    private void OnCardLongPressRelease()
    {
        UIManager.Instance.ShowUI<CardDescPanel>(false, CardInfo.BaseInfo, Trans as RectTransform, true);
    }

    object OnUpDatePlayerProfile(string eventName, params object[] args)
    {
		UpdateSkillStat();
        return null;
    }

    private object OnNotifyPlayLeaderCard(string eventName, int leaderCardID)
    {
        // The notification is broadcast, so each leader card acts only on its own ID.
        if (leaderCardID != CardInfo.CardID)
            return null;

	    // Covers plays that did not come from a local drag, such as a server-driven use, by
	    // creating or reshowing the avatar first.
	    if (null == _dragCardAvtar || !_dragCardAvtar.IsShowing)
	    {
			InitDragCardAvtar();
	    }
		PlayDragCardAvtar();

        return null;
    }

	protected virtual void OnCardHover(bool hover, PointerEventData eventData)
	{
		if (!Interactable)
		{
			return;
		}

		if (!_isPressing)
		{
			return;
		}

		if (!_dragEnableLimitByGuide)
		{
			return;
		}

		if (!_dragEnableLimitByGuide_specifc)
		{
			return;
		}

		// The drag starts when the still-pressed pointer leaves the card (hover false), not on
		// press.
		if (hover)
		{
			return;
		}

		if (!CheckSelectable(eventData.position))
		{
			return;
		}

		BeginDragCard();
	}

    //战斗阶段的回合变化等支持
    object OnEnterIdle(string eventName, params object[] args)
    {
        UpdateSkillStat();
        return null;
    }

	private object OnResponseToEvent(string eventName, params object[] args)
	{
       UpdateSkillStat();
		return null;
	}

	private bool _dragEnableLimitByGuide = true;
	private bool _dragEnableLimitByGuide_specifc = true;
	/// <summary>
	/// The general card-drag flag and the leader-specific flag are set separately, and OnCardHover
	/// requires both to be true. Both start true.
	/// </summary>
	private void OnGuideEventHandle(GuideTriggerEventType eventType, params object[] args)
	{
		if (eventType == GuideTriggerEventType.kNotifyBattleCardDragEnable)
		{
			_dragEnableLimitByGuide = true;
		}
		else if (eventType == GuideTriggerEventType.kNotifyBattleCardDragDisable)
		{
			_dragEnableLimitByGuide = false;
		}
		else if (eventType == GuideTriggerEventType.kNotifyBattleLeaderCardDragEnable)
		{
			this._dragEnableLimitByGuide_specifc = true;
		}
		else if (eventType == GuideTriggerEventType.kNotifyBattleLeaderCardDragDisable)
		{
			this._dragEnableLimitByGuide_specifc = false;
		}
	}
}
