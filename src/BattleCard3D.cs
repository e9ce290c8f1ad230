/*
 * Turns pointer input on a world-space battle card into hand and battlefield actions, and keeps
 * the card's marks and effects in step with its data. InitCard builds one mark instance per card
 * type and registers five mark parents with a BattleEffectGroup, while InitEvent wires a
 * LongPressEventTrigger and guide events that RemoveEvent unhooks. SetCardArea has to run before
 * UpdateData, because UpdateData and the selection, drag and play code all read _area. In the
 * hand, hovering focuses the card, and when the pointer leaves within DragableAngle of straight up
 * the card is selected and a drag begins. CheckPlayCard then decides where the drop lands, and
 * UpdateData refreshes the flip, card back, keywords, countdown and marks from BattleCardInfo.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// 3d world space card
/// </summary>
public class BattleCard3D : BattleBaseCard3D {
	/// <summary>
	/// AvtarGO is shown or hidden by ShowAvtar. InteracteCollider is turned off by BeginDragCard
	/// and turned back on by EndDragCard and Reset.
	/// </summary>
	[Space(5)]
	[Tooltip("卡牌显示实体")]
	public GameObject AvtarGO;
	[Tooltip("卡牌检查交互碰撞体")]
	public Collider InteracteCollider;

	[Space(5)]
	[Tooltip("关键字特效父级物体")]
	public Transform KeywordEffectContainer;	
	public Transform OtherEffectContainer;

	/// <summary>
	/// UpdateCardMarkEffect gives each mark parent below one child per card type, made from its
	/// unit and stratagem prefabs. UpdateCardMarkEffectStat then keeps only the child for the
	/// current type active.
	/// </summary>
	[Tooltip("可选标识父级")]
	public GameObject SelectableMarkGO;
	[Tooltip("可选标识物体预设")]
	public GameObject SelectableEffectPrefab;
	[Tooltip("计策牌可选标识物体预设")]
	public GameObject SelectableEffectPrefab_Stratagem;

	[Space(5)]
	[Tooltip("橙卡登场特效标识父级")]
	public GameObject GoldCardAppearMarkGO;
	[Tooltip("单位橙卡登场特效预设")]
	public GameObject GoldCardEffectUnitBGPrefab;
	[Tooltip("计策橙卡登场特效预设")]
	public GameObject GoldCardEffectStraBGPrefab;

	[Tooltip("已选标识父级")]
	public GameObject SelectedMarkGO;
	[Tooltip("已选标识物体预设")]
	public GameObject SelectedEffectPrefab;
	[Tooltip("计策牌已选标识物体预设")]
	public GameObject SelectedEffectPrefab_Stratagem;
	[Tooltip("作为牌目标已选标识父级")]
	public GameObject SelectedForTargetMarkGO;
	[Tooltip("作为牌目标已选标识物体预设")]
	public GameObject SelectedForTargetEffectPrefab;
	[Tooltip("作为牌目标已选计策牌标识物体预设")]
	public GameObject SelectedForTargetEffectPrefab_Stratagem;
	[Tooltip("作为相邻牌选中")]
	public GameObject SelectedPairMarkGO;

	/// <summary>
	/// UpdateData treats a null CardBGMarkGO as a sign that the card was disposed, and stops before
	/// any visual update.
	/// </summary>
	[Tooltip("卡背父级")]
	public GameObject CardBGMarkGO;
	/// <summary>
	/// The material texture is replaced only when the deck faction changes.
	/// </summary>
	[Tooltip("卡背显示")]
	public Renderer RenderCardBG;
	[Tooltip("可见性标识")]
	public GameObject RevealedMarkGO;
	[Tooltip("关键字贬谪标识")]
	public GameObject RelegateMarkGO;

	[Tooltip("长按手牌标识父级")]
	public GameObject FocusingInHandMarkGO;
	[Tooltip("长按手牌标识预设")]
	public GameObject FocusingInHandEffectPrefab;
	[Tooltip("长按计策牌手牌标识预设")]
	public GameObject FocusingInHandEffectPrefab_Stratagem;

	[Space(10)]
	[Tooltip("使用牌时, 检查该牌所在战场区域的标识")]
	public Transform CheckFieldSelectionTrans;
	[Tooltip("拖拽使用有效角度")]
	public int DragableAngle = 30;
	/// <summary>
	/// This is the local Y rotation used while _isFliped is true. When it is false the Y rotation
	/// is 0.
	/// </summary>
	[Tooltip("卡牌翻转时的角度")]
	public int FlipAngle = 180;
	[Tooltip("翻转动画持续时间")]
	public float FlipDuration = 0.2f;

	/// <summary>
	/// SetCardParent picks one of these scales when resetScale is true: FieldCardScale on the
	/// battlefield, HandCardScale when the keeper is the local battle player, and
	/// HandCardScale_enemy otherwise.
	/// </summary>
	[Tooltip("作为己方手牌时卡牌大小")]
	public Vector3 HandCardScale = Vector3.one;
	[Tooltip("作为敌方手牌时卡牌大小")]
	public Vector3 HandCardScale_enemy = Vector3.one * 0.8f;
	[Tooltip("战场处理区卡牌大小")]
	public Vector3 FieldCardScale = new Vector3(0.8f, 0.8f, 1f);
	/// <summary>
	/// The same scale is applied to both gold-appear instances.
	/// </summary>
	[Tooltip("金卡登场处理大小")]
	public Vector3 GoldCardAppearScale = new Vector3(0.5f, 0.45f, 0.5f);

	/// <summary>
	/// When this is false, the press, hover and click handlers return at once. Long press and drag
	/// updates are not gated by it.
	/// </summary>
	[Tooltip("该牌是否可交互")]
	public bool Interactable = true;

	/// <summary>
	/// ParseComposeKeywords checks each entry against the card's keyword list.
	/// </summary>
	[Header("关键字组合特效")]
	public ComposeKeywordData[] ComposeKeywordEffects;

	private BattleArea3D _area;
	/// <summary>
	/// Both are set by OnCardPress. While pressed, CheckSelectable measures the drag direction from
	/// _pressPos.
	/// </summary>
	private bool _isPressing = false;
	private Vector2 _pressPos = Vector2.zero;
	/// <summary>
	/// Set by OnLongPress and cleared by DoLongPressRelease. While it is true, OnCardClick ignores
	/// clicks.
	/// </summary>
	private bool _isLongPressing = false;

	private RectTransform _rectTrans;
	/// <summary>
	/// Mirrors the SelectedPairMarkGO state. OnCardClick only tries to confirm a battle action when
	/// this is true.
	/// </summary>
	private bool _isSelectedPair = false;
	/// <summary>
	/// Guide events switch this flag. When it is false, OnCardHover does nothing; Reset sets it
	/// back to true.
	/// </summary>
	private bool _dragEnableLimitByGuide = true;
	private BattleCardAnim3D _cardAnimWidget;
	private BattleCard3DPosAnchor _cardPosAnchor;
	/// <summary>
	/// Starts false in InitCard and changes only through SetDragEnable. BeginDragCard returns early
	/// while it is false.
	/// </summary>
	private bool _dragEnable = false;
	/// <summary>
	/// True while the card back is showing. UpdateData sets it from showBG, and
	/// SetProcessingCardUpStat skips the lift animation while it is set.
	/// </summary>
	private bool _isFliped = false;
	private BattleEffectElement _cachedAmbushEffect;
	private BattleEffectGroup _effectGroup;
	
	/// <summary>
	/// Starts at kUnknow, so the first UpdateData with any other faction loads the back texture.
	/// </summary>
	private GameConst.CardFaction _cachedDeckFaction = GameConst.CardFaction.kUnknow;
	/// <summary>
	/// The running flip tween. It is killed before a new flip starts or before rotation is set
	/// instantly, so no older tween keeps turning the card.
	/// </summary>
	private Tweener _rotationTweener;
	/// <summary>
	/// Holds the live keyword effects. Each effect's UserData holds its keyword, which
	/// UpdateKeywordEffect casts back to diff against new data.
	/// </summary>
	private List<BattleEffectElement> _cachedKeywordEffectList = new List<BattleEffectElement>();
	/// <summary>
	/// Holds one dictionary per mark parent, in the order selected, selectable, gold appear,
	/// target, focusing. Each maps a card type to its instance.
	/// </summary>
	private List<Dictionary<GameConst.CardType, GameObject>> _cachedSelectEffectGODicList;
	/// <summary>
	/// A value of -1 means no countdown has been seen yet, so the first update never plays the
	/// countdown effect.
	/// </summary>
	private int _cacheCardCountDown = -1;
    #region public
	public BattleArea3D Area {
		get { return _area; }
	}

	public bool IsLongPressing {
		get { return _isLongPressing; }
	}

	public RectTransform RectTrans {
		get { return _rectTrans; }
	}

	/// <summary>
	/// Asks the area instead of storing a flag, so _area must be set before this is read.
	/// </summary>
	public bool IsSelected {
		get {return _area.CheckCardSelected(this); }
	}

	public BattleCard3DPosAnchor CardPosAnchor {
		get { return _cardPosAnchor; }
	}

	public Renderer ShadowRender {
		// Returns null when there is no CardAvtar, in which case SetShadowEnable does nothing.
		get { return null != CardAvtar ? CardAvtar.ShadowRender : null; }
	}

	public bool DragEnable {
		get { return _dragEnable; }
	}

	public bool IsFliped {
		get { return _isFliped; }
	}

	/// <summary>
	/// IsDisposed is set by every DisposeCard call. IsRelease is set only when release is true and
	/// is never cleared afterwards.
	/// </summary>
	public bool IsDisposed { get; private set; }

	public bool IsRelease { get; private set; }

	/// <summary>
	/// Initializes the anim widget, then turns off drag and shadow. It then registers the five mark
	/// parents with one BattleEffectGroup, so that every Show*Effect method goes through it. The
	/// per-type mark children are built last.
	/// </summary>
	protected override void InitCard() {
		base.InitCard();

		_rectTrans = transform as RectTransform;
		_cardAnimWidget = GetComponent<BattleCardAnim3D>();
		if (null != _cardAnimWidget) {
			_cardAnimWidget.Init(this);
		}
		SetDragEnable(false);
		SetShadowEnable(false);
		
		_effectGroup = new BattleEffectGroup(new List<BattleEffectGroup.BattleEffectGroupData>() { 
			new BattleEffectGroup.BattleEffectGroupData(FocusingInHandMarkGO, false), 
			new BattleEffectGroup.BattleEffectGroupData(SelectedMarkGO, false), 
			new BattleEffectGroup.BattleEffectGroupData(SelectableMarkGO, false),
			new BattleEffectGroup.BattleEffectGroupData(SelectedForTargetMarkGO, false), 
			new BattleEffectGroup.BattleEffectGroupData(GoldCardAppearMarkGO, false), 
		});

		UpdateCardMarkEffect();
	}

	protected override void InitEvent() {
		base.InitEvent();
		// The trigger's long press, release, press, hover, click and drag events are routed to the
		// handlers below. The guide subscriptions must be removed in RemoveEvent using the same
		// handler.
		LongPressEventTrigger clickEvent = LongPressEventTrigger.Get(gameObject);
		clickEvent.onLongPress.AddListener(OnLongPress);
		clickEvent.onLongPressRelease.AddListener(OnLongPressRelease);
		clickEvent.IsLongPressIgnorePointExit = true;

		clickEvent.OnPress += OnCardPress;
		clickEvent.OnHover += OnCardHover;
		clickEvent.OnClick += OnCardClick;
		clickEvent.OnDraging += OnDrag;

		GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleCardDragEnable, OnGuideEventHandle);
		GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleCardDragDisable, OnGuideEventHandle);
	}

	protected override void RemoveEvent() {
		base.RemoveEvent();

		GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleCardDragEnable, OnGuideEventHandle);
		GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleCardDragDisable, OnGuideEventHandle);
	}

	// create the mark effect objects for each card type
	private void UpdateCardMarkEffect() {
		_cachedSelectEffectGODicList = new List<Dictionary<GameConst.CardType, GameObject>>(4);

		var selectedST = new Dictionary<GameConst.CardType, GameObject>(2);

		Util.ClearChild(SelectedMarkGO.transform);
		selectedST.Add(GameConst.CardType.kUnit, Util.Instantiate(SelectedEffectPrefab, SelectedMarkGO.transform));
		selectedST.Add(GameConst.CardType.kStratagem, Util.Instantiate(SelectedEffectPrefab_Stratagem, SelectedMarkGO.transform));
		_cachedSelectEffectGODicList.Add(selectedST);

		var selectableST = new Dictionary<GameConst.CardType, GameObject>(2);

		Util.ClearChild(SelectableMarkGO.transform);
		selectableST.Add(GameConst.CardType.kUnit, Util.Instantiate(SelectableEffectPrefab, SelectableMarkGO.transform));
		selectableST.Add(GameConst.CardType.kStratagem, Util.Instantiate(SelectableEffectPrefab_Stratagem, SelectableMarkGO.transform));
		_cachedSelectEffectGODicList.Add(selectableST);


		var goldAppearST = new Dictionary<GameConst.CardType, GameObject>(2);
		
		Util.ClearChild(GoldCardAppearMarkGO.transform);
		GameObject goldAppearUnit = Util.Instantiate(GoldCardEffectUnitBGPrefab, GoldCardAppearMarkGO.transform);
		goldAppearUnit.transform.localScale = GoldCardAppearScale;
		goldAppearST.Add(GameConst.CardType.kUnit, goldAppearUnit);

		GameObject goldAppearStra = Util.Instantiate(GoldCardEffectStraBGPrefab, GoldCardAppearMarkGO.transform);
		goldAppearStra.transform.localScale = GoldCardAppearScale;
		goldAppearST.Add(GameConst.CardType.kStratagem, goldAppearStra);

		_cachedSelectEffectGODicList.Add(goldAppearST);


		var selectedForTargetST = new Dictionary<GameConst.CardType, GameObject>(2);

		Util.ClearChild(SelectedForTargetMarkGO.transform);
		selectedForTargetST.Add(GameConst.CardType.kUnit, Util.Instantiate(SelectedForTargetEffectPrefab, SelectedForTargetMarkGO.transform));
		selectedForTargetST.Add(GameConst.CardType.kStratagem, Util.Instantiate(SelectedForTargetEffectPrefab_Stratagem, SelectedForTargetMarkGO.transform));
		_cachedSelectEffectGODicList.Add(selectedForTargetST);

		var focusingInHandST = new Dictionary<GameConst.CardType, GameObject>(2);

		Util.ClearChild(FocusingInHandMarkGO.transform);
		focusingInHandST.Add(GameConst.CardType.kUnit, Util.Instantiate(FocusingInHandEffectPrefab, FocusingInHandMarkGO.transform));
		focusingInHandST.Add(GameConst.CardType.kStratagem, Util.Instantiate(FocusingInHandEffectPrefab_Stratagem, FocusingInHandMarkGO.transform));
		_cachedSelectEffectGODicList.Add(focusingInHandST);

		Util.SetGameObjectLayer(gameObject, gameObject.layer, true);
	}

	// show only the mark effects that match cardType
	private void UpdateCardMarkEffectStat(GameConst.CardType cardType) {
		// Example: for kStratagem, every dictionary's stratagem instance is activated and its unit
		// instance is deactivated. A type with no entry in a dictionary hides all of that
		// dictionary's instances.
		for (int i = _cachedSelectEffectGODicList.Count - 1; i >= 0; --i) {
			var tempList = _cachedSelectEffectGODicList[i];
			foreach (GameConst.CardType tempCT in tempList.Keys) {
				if (tempCT == cardType) {
					tempList[tempCT].SetActive(true);
				} else {
					tempList[tempCT].SetActive(false);
				}
			}
		}
	}
	#endregion
	#region update logic data
	/// <summary>
	/// Reset runs only when the area actually changes, so repeating a call with the same area keeps
	/// press and long-press state. The anim state always returns to the unfocused pose for the
	/// area.
	/// </summary>
	public void SetCardArea(BattleArea3D area) {
		if (area != _area) {
			Reset();
		}

		_area = area;
		UpdateCardAnimStat(false);
	}

	/// <summary>
	/// Returns early without touching visuals when no area has been set. base.UpdateData still runs
	/// first.
	/// </summary>
	public override void UpdateData(BattleCardInfo info) {
		base.UpdateData(info);
		if (null == _area) {
			DYLogger.LogError("card area not found, battle card is dependant on area");
			return;
		}
		//show the flip bg
		bool showBG = false;
		// Example: a card with tag 5 and AllSee false shows its face in the hand but its back in
		// the process area. Outside the process area, only a tag of 0 shows the back.
		if (info.CardArea == GameConst.CardArea.kProcessArea) {
			showBG = !info.AllSee || info.CardTag == 0;
		} else {
			showBG = info.CardTag == 0;
		}
		if (null == CardBGMarkGO) {
			DYLogger.LogError("this card has been dispose?! " + CardInfo.CardID + " " + CardInfo.CardTag, gameObject);
			return;
		}
		// deck pattern
		var cardFaction = _area.AreaPlayerInfo.CardSetFaction;
		if (_cachedDeckFaction != cardFaction) {
			RenderCardBG.material.mainTexture = GenericResourceManager.Instance.GetCardBackTex(cardFaction);
			_cachedDeckFaction = cardFaction;
		}
		// name id
		if (_area.AreaType == BattleAreaType.kHand) {
			name = string.Format("Handcard(ID:{0})", info.CardID);

		} else {
			name = string.Format("AreaCard(ID:{0})", info.CardID);
		}
		// flip
		SetFlip(showBG, info.CardArea == GameConst.CardArea.kProcessArea);

		// The revealed mark shows only on a hand card that AllSee makes visible.
		RevealedMarkGO.SetActive(CardInfo.CardArea == GameConst.CardArea.kHand && info.AllSee);

		UpdateKeywordEffect(info.KeywordList);
		UpdateAmbushEffect(info.CardArea, showBG);
		CheckShowHandCardKeywordMark(info.KeywordList);
		UpdateCardMarkEffectStat(info.CardType);
		CheckShowCardTimeDoweEffect(info.CardCountDown);

		if (null != CardAvtar) {
			CardAvtar.ShowAvailableFieldMark(info.CardArea != GameConst.CardArea.kProcessArea);
		}
	}
	#endregion
	#region card action and animate
	public void DisposeCard() {
		DisposeCard(true);
	}

	/// <summary>
	/// With release false, the card only leaves its area and its GameObject is kept. With release
	/// true, it also drops the controller's process-card entry, closes a description panel showing
	/// this card, detaches its anchor, kills its effects and destroys the object.
	/// </summary>
	public void DisposeCard(bool release) {
		IsDisposed = true;

		if (release) {
			IsRelease = release;			
		}
		_area.RemoveCard(this);

		if (release) {
			_area.Game.Controller.RemoveProcessCard(CardInfo.CardID);

			if (_area.ShowingDescCard == this) {
				_area.ShowCardDescPanel(false, this);
			}
			if (null != _cardPosAnchor) {
				_cardPosAnchor.DetachCard();
			}
			if (null != _cachedAmbushEffect) {
				_cachedAmbushEffect.KillEffect();
			}

			ClearKeywordEffect();
			// Unity's overloaded null check skips Destroy when the object is already gone.
			if (null != gameObject) {
				Destroy(gameObject);
			}
		}
	}

	public void SetInteractable(bool value) {
		Interactable = value;
	}

	public void SetInteracteCollider(bool value) {
		if (null == InteracteCollider) {
			Debug.LogError("SetInteracteCollider err " + CardInfo.CardID, this);
			return;
		}
		InteracteCollider.enabled = value;
	}

	public void SetSelectable(bool value) {
		ShowSelectableEffect(value);
	}

	public void SetSelectedPair(bool value) {
		SelectedPairMarkGO.SetActive(value);
		_isSelectedPair = value;
	}

	protected void SetCardAnimStat(BattleCardAnimStat stat) {
		if (null == _cardAnimWidget) {
			return;
		}
		_cardAnimWidget.SetCardStat(stat);
	}

	// is the card selectable?
	protected bool CheckSelectable(Vector2 endPos) {
		if (_area.AreaType == BattleAreaType.kHand) {
			if (_area.FocusingCard != this) return false;

			// While pressed, the drag starts at the press point. Otherwise it starts at the screen
			// projection of CheckFieldSelectionTrans.
			Vector2 startPos = _isPressing ? _pressPos : (Vector2)_area.Game.Controller.CamDefault.WorldToScreenPoint(CheckFieldSelectionTrans.position);
			// Example: a move from (100,100) to (130,200) gives the vector (30,100). That is about
			// 16.7 degrees from up, which is within the default 30, so the check passes.
			if (Vector2.Angle((endPos - startPos).normalized, Vector2.up) > DragableAngle) {
				return false;
			}
		}
		if (!BattleManager.Instance.CurBattleInfo.CheckCardAvailable(CardInfo)) {
			return false;
		}
		return true;
	}

	// check card can be played
	public bool CheckPlayCard(Vector2 screenPos) {
		if (_area.AreaType != BattleAreaType.kHand) {
			return false;
		}
		if (CardInfo.CardKepper != InfoManager.Instance.PlayerID) {
			return false;
		}
		if (!_area.IsSelectedCard) {
			return false;
		}
		if (!BattleManager.Instance.CurBattleInfo.CheckCardAvailable(CardInfo)) {
			return false;
		}

		bool found = false;
		var dropArea = GetAreaByPos(screenPos);
		var dropField = null != dropArea ? dropArea as BattleField3D : null;
		if (null != dropField) {
			// check if creation card can be played
			if (CardInfo.IsAvailableField(dropField.FieldInfo)) {
				PlayCard(dropArea, dropArea.GetCardPosIndex(screenPos));
				found = true;
			} 
		} 
		// check stratagem card can be discard
		if (!found && null != dropField) {
			if (CardInfo.CardType == GameConst.CardType.kStratagem) {
				PlayCard(null, -1);
				found = true;
			}
		} 
		
		if (!found) {
			SelectCard(false);
		}
		return found;
	}

	/// <summary>
	/// A stratagem is located by the pointer's world point. Other cards are located by
	/// CheckFieldSelectionTrans, so screenPos is not used for them.
	/// </summary>
	private BattleArea3D GetAreaByPos(Vector2 screenPos) {
		BattleArea3D dropArea = null;
		if (_cardInfo.CardType == GameConst.CardType.kStratagem) {
			dropArea = _area.Game.Controller.GetAreaByPos(GetWorldPos(screenPos));
		} else {
			dropArea = _area.Game.Controller.GetAreaByPos(CheckFieldSelectionTrans.position);
		}
		return dropArea;
	}

	/// <summary>
	/// Takes the depth from the card's own screen projection, so the pointer is projected onto the
	/// plane at the card's distance from the camera.
	/// </summary>
	private Vector3 GetWorldPos(Vector2 screenPos) {
		Vector3 mousePos = screenPos;
		mousePos.z = _area.Game.Controller.CamDefault.WorldToScreenPoint(RectTrans.position).z;
		return _area.Game.Controller.CamDefault.ScreenToWorldPoint(mousePos);
	}

	// mouse click this card
	public void SelectCard(bool isSelect) {
		_area.SelectCard(this, isSelect);
		ShowSelectedEffect(isSelect);
	}

	// mouse hover enemy unit
	public void SelectForTarget(bool isSelect) {
		_area.SelectForTarget(this, isSelect);

		// tweening
		_effectGroup.SetEffectShowStatus(SelectedForTargetMarkGO, isSelect);
		SetProcessingCardUpStat(isSelect);
	}

	/// <summary>
	/// Does nothing while the back is showing, so a face-down card is not lifted when targeted.
	/// </summary>
	public void SetProcessingCardUpStat(bool value) {
		//targeting may trigger process card event
		if (_isFliped) return;

		if (value) {
			_area.Game.Controller.AnimateController.TweenProcessingCardUpAnim(this);
		} else {
			_area.Game.Controller.AnimateController.ResetProcessingCardUp(this);
		}
	}

	public void UpdateCardPosAnchor(BattleCard3DPosAnchor anchor) {
		_cardPosAnchor = anchor;
	}

	public void ShowAvtar(bool show) {
		AvtarGO.SetActive(show);
	}

	public void ShowFocusingEffect(bool value) {
		_effectGroup.SetEffectShowStatus(FocusingInHandMarkGO, value);
	}

	public void ShowSelectedEffect(bool value) {
		_effectGroup.SetEffectShowStatus(SelectedMarkGO, value);
	}

	public void ShowSelectableEffect(bool value) {
		_effectGroup.SetEffectShowStatus(SelectableMarkGO, value);
	}

	public void ShowGoldCardAppearBGEffect(bool value) {
		_effectGroup.SetEffectShowStatus(GoldCardAppearMarkGO, value);
	}

	public void SetDragEnable(bool value) {
		_dragEnable = value;
	}

	public void ResetParent2Pos() {
		ResetParent2Pos(false);
	}

	/// <summary>
	/// Does nothing when no anchor has been assigned through UpdateCardPosAnchor.
	/// </summary>
	public void ResetParent2Pos(bool resetScale) {
		if (null != _cardPosAnchor) {
			_cardPosAnchor.UpdateCard(this, true, resetScale);
			_cardPosAnchor.UpdateSyncCardPos();
		}
	}

	public void SetCardParent(Transform parent, bool worldPosStay) {
		SetCardParent(parent, worldPosStay, true);
	}

	/// <summary>
	/// With worldPosStay false, the card snaps to the parent's origin with no local rotation. With
	/// true, it keeps its world pose but its local Z angle is zeroed. Scale selection reads _area,
	/// so an area must be set first.
	/// </summary>
	public void SetCardParent(Transform parent, bool worldPosStay, bool resetScale) {
		if (null == RectTrans) {
			return;
		}
		RectTrans.SetParent(parent, worldPosStay);
		if (!worldPosStay) {
			RectTrans.localPosition = Vector3.zero;
			RectTrans.localRotation = Quaternion.identity;
		} else {
			var ang = RectTrans.localEulerAngles;
			ang.z = 0;
			RectTrans.localEulerAngles = ang;
		}
		// handcard not ref anchor pos
		if (resetScale) {
			var localScale = RectTrans.localScale;
			if (_area.AreaType == BattleAreaType.kBattleField) {
				localScale = FieldCardScale;
			} else if (CardInfo.CardKepper == BattleManager.Instance.BattlePlayerIDSelf) {
				localScale = HandCardScale;
			} else {
				localScale = HandCardScale_enemy;
			}
			RectTrans.localScale = localScale;
		}
	}

	public void SetShadowEnable(bool value) {
		if (null == ShadowRender) {
			return;
		}
		ShadowRender.shadowCastingMode = value ? UnityEngine.Rendering.ShadowCastingMode.On : UnityEngine.Rendering.ShadowCastingMode.Off;
	}

	// update flip stat & update anim
	public void UpdateFlip(bool anim) {
		SetFlip(_isFliped, anim);
	}

	// set the flip stat
	public void SetFlip(bool value, bool anim) {
		_isFliped = value;
		var angles = RectTrans.localEulerAngles;
		angles.y = value ? FlipAngle : 0;
		if (anim) {
			if (RectTrans.localRotation.eulerAngles != angles) {
				Area.Game.Controller.AnimateController.BattleEmptyAnimEnQueue(FlipDuration, null, null);
				if (null != _rotationTweener && _rotationTweener.IsPlaying()) {
					_rotationTweener.Kill();
				}
				_rotationTweener = RectTrans.DOLocalRotate(angles, FlipDuration);
			}
		} else {
			if (null != _rotationTweener && _rotationTweener.IsPlaying()) {
				_rotationTweener.Kill();
			}
			RectTrans.localEulerAngles = angles;
		}
	}

	/// <summary>
	/// Kills each effect but leaves its entry in the list. UpdateKeywordEffect later removes only
	/// the entries that test null.
	/// </summary>
	private void ClearKeywordEffect() {
		for (int i = _cachedKeywordEffectList.Count - 1; i >= 0; --i) {
			if (null == _cachedKeywordEffectList[i]) {
				continue;
			}
			_cachedKeywordEffectList[i].KillEffect();
		}
	}
	#endregion
	#region update effect
	/// <summary>
	/// Hand cards and empty or null lists clear every keyword effect. Otherwise each cached effect
	/// consumes one matching keyword from a copy of the list, and effects with no match are killed.
	/// Example: cached effects {A,B} and new keywords {B,C} kill A, keep B and create C. A keyword
	/// listed twice with one cached effect gets a second effect.
	/// </summary>
	private void UpdateKeywordEffect(List<GameConst.CardKeyWord> keywordList) {
		BattleEffectElement tempEffectEl = null;
		// clear effect
		if (null == keywordList || keywordList.Count == 0 || Area.AreaType == BattleAreaType.kHand) {
			ClearKeywordEffect();
			return;
		}
		var tempList = new List<GameConst.CardKeyWord>(keywordList);
		// Compose keywords replace their sources before the diff, so a combo's effect is kept while
		// the combo holds and its sources get no effects of their own.
		ParseComposeKeywords(tempList);

		GameConst.CardKeyWord tempKeywordType;
		for (int i = _cachedKeywordEffectList.Count - 1; i >= 0 ; --i) {
			tempEffectEl = _cachedKeywordEffectList[i];
			if (null == tempEffectEl) {
				_cachedKeywordEffectList.RemoveAt(i);
				continue;
			}
			tempKeywordType = (GameConst.CardKeyWord)tempEffectEl.UserData;
			int j = tempList.Count - 1;
			for (; j >= 0; --j) {
				if (tempKeywordType == tempList[j]) {
					tempList.RemoveAt(j);
					break;
				}
			}
			if (j < 0) {
				tempEffectEl.KillEffect();
				continue;
			}
		}

		// Only new effects that the controller actually returns are parented without keeping world
		// pose and then cached.
		for (int i = tempList.Count - 1; i >= 0; --i) {
			tempKeywordType = tempList[i];
			tempEffectEl = _area.Game.Controller.EffectController.ShowKeywordEffect(tempKeywordType, KeywordEffectContainer);
			if (null != tempEffectEl) {
				tempEffectEl.transform.SetParent(KeywordEffectContainer, false);
				_cachedKeywordEffectList.Add(tempEffectEl);
			}
		}
	}

	/// <summary>
	/// Appends each matching compose keyword's name. The second argument's effect is decided inside
	/// Match.
	/// </summary>
	private void ParseComposeKeywords(List<GameConst.CardKeyWord> keywords){
		for(int i = ComposeKeywordEffects.Length - 1; i >= 0; --i){
			var tmpComposeKeyword = ComposeKeywordEffects[i];
			if(tmpComposeKeyword.Match(keywords, true)){
				keywords.Add(tmpComposeKeyword.ComposeKeywordName);
			}
		}
	}

	private void UpdateAmbushEffect(GameConst.CardArea cardArea, bool showBG) {
	}

	// hand card show relegate effect
	private void CheckShowHandCardKeywordMark(List<GameConst.CardKeyWord> keywordList) {
		bool isHandCard = _area.AreaType == BattleAreaType.kHand;
		RelegateMarkGO.SetActive(isHandCard && keywordList.Contains(GameConst.CardKeyWord.kRelegate));

		
	}

	// show countdown effect when the card countdown changes
	private void CheckShowCardTimeDoweEffect(int countdown) {
		if (_cacheCardCountDown != -1 && countdown != _cacheCardCountDown) {
			_area.Game.Controller.EffectController.ShowEffect(BattleEffectName.kCardTimeCountDown, OtherEffectContainer);
		}
		_cacheCardCountDown = countdown;
	}
	#endregion

	/// <summary>
	/// Losing focus also hides the target arrow.
	/// </summary>
	public void FocusCard(bool focus) {
		_area.FocusCard(this, focus);
		if (!focus) {
			_area.HideBattleTargetArrow();
		}
	}

	// auto play card in dragging
	private void PlayCard(BattleArea3D dropArea, int cardPosIndex) {
		_area.PlayCard(this, dropArea, cardPosIndex);
	}

	// update focus
	private void UpdateCardAnimStat(bool focus) {
		BattleCardAnimStat cardAnimStat = BattleCardAnimStat.kUnknow;
		if (_area.AreaType == BattleAreaType.kHand) {
			cardAnimStat = focus ? 
				(_area.AreaPlayerInfo.PlayerID == InfoManager.Instance.PlayerID ? BattleCardAnimStat.kLargeInHand : BattleCardAnimStat.kLargeInHandEnemy) : 
				BattleCardAnimStat.kHand;
		} else if (_area.AreaType == BattleAreaType.kBattleField) {
			cardAnimStat = focus ? BattleCardAnimStat.kLargeInBattleField : BattleCardAnimStat.kBattleField;
		}
		SetCardAnimStat(cardAnimStat);
	}

	// dragging :check stratagem card is available in hand
	private bool CheckStratageCardInHand() {
		bool result = _area.AreaType == BattleAreaType.kHand && CardInfo.CardType == GameConst.CardType.kStratagem;
		result = result && BattleManager.Instance.CurBattleInfo.HasAvailableCardTarget(CardInfo.CardTag);
		if (result) {
			_area.ShowBattleTargetArrow(this);	
		}
		return result;
	}

	// begin draging this card, check attack target first
	private void BeginDragCard() {
		if (!DragEnable) {
			return;
		}

		if (CheckStratageCardInHand()) {
			return;
		}
		// begin dragging
		_area.BeginDragCard(this);
		SetInteracteCollider(false);
		SetShadowEnable(true);

		EventDispatcher.Instance.DispatchEvent(GameEventConst.kOnCardBeginDrag, null, this);
		GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnCardBeginDrag);
	}

	public void EndDragCard() {
		_area.EndDragCard();
		SetInteracteCollider(true);
		SetShadowEnable(false);
		EventDispatcher.Instance.DispatchEvent(GameEventConst.kOnCardEndDrag, null, this);
		GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnCardEndDrag);
	}

	/// <summary>
	/// The guard makes repeat calls harmless. Reset relies on this when no long press is active.
	/// </summary>
	public void DoLongPressRelease() {
		if (!_isLongPressing) {
			return;
		}
		GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnCardLongPressRelease);
		_isLongPressing = false;
		_area.ShowCardDescPanel(false, this);
	}

	public void GetAdjacentCard(out BattleCard3D left, out BattleCard3D right) {
		_area.GetAdjacentCard(this, out left, out right);
	}

	#region mouse callback
	public void OnFocus(bool focus) {
		UpdateCardAnimStat(focus);
	}

	// card pressed
	protected virtual void OnCardPress(bool press, PointerEventData eventData) {
		if (!Interactable) return;
		_isPressing = press;
		FocusCard(press);
		if (press) {
			_pressPos = eventData.position;
		} else {
			_area.DoCardPressRelease(this, eventData.position);
		}
	}

	// card hover
	protected virtual void OnCardHover(bool hover, PointerEventData eventData) {
		if (!Interactable) return;
		if (!_dragEnableLimitByGuide) return;

		if (_area.AreaType == BattleAreaType.kHand) {
			if (!_area.IsFocusingCard) return;
			if (_area.IsSelectedCard) return;
			if (hover) {
				FocusCard(true);
			} else if (CheckSelectable(eventData.position) && !_area.Game.Controller.AnimateController.IsTweeningCard(this)) {
				SelectCard(true);
				_area.ShowCardDescPanel(false, this);
				BeginDragCard();
			}
			if (hover && _area.IsShowingDescCard) {
				_area.ShowCardDescPanel(true, this);
			}
		} else if (_area.AreaType == BattleAreaType.kBattleField) {
			// select enemy card as target
			if (_area.Game.Controller.CheckSelectedCardAvailableCardTarget(CardInfo.CardID)) {
				SelectForTarget(hover);
			// play card to engauge with enemy card
			} else if (_area.IsFocusingCard) {
				FocusCard(true);
			}
			if (_area.IsShowingDescCard) {
				_area.ShowCardDescPanel(true, this);
			}
		}
	}

	// card clicked
	protected virtual void OnCardClick(PointerEventData eventData) {
		if (!Interactable) return;
		//press & release don't forward logic action
		if (_isLongPressing) {
			return;
		}

		if (_area.AreaType == BattleAreaType.kBattleField) {
			// confirm
			if (_isSelectedPair && _area.SelectedCard == this && _area.Game.Controller.ConfirmBattleAction()) {
				return;
			}
			// confirm by card clicked
			if (!CheckSelectable(eventData.position)) {
				return;
			}
			SelectCard(!IsSelected);
		}
	}

	/// <summary>
	/// A selected or tweening card does not open the description panel.
	/// </summary>
	private void OnLongPress() {
		if (IsSelected) {
			return;
		}
		if (_area.Game.Controller.AnimateController.IsTweeningCard(this)) {
			return;
		}
		GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnCardLongPress);
		_isLongPressing = true;
		_area.ShowCardDescPanel(true, this);
	}

	private void OnLongPressRelease() {
		DoLongPressRelease();
	}

	/// <summary>
	/// Only the pointer delta is forwarded; the area moves the dragged card.
	/// </summary>
	public virtual void OnDrag(PointerEventData eventData) {
		_area.DragCardUpdate(eventData.delta);
	}

	private void OnGuideEventHandle(GuideTriggerEventType eventType, params object[] args) {
		if (eventType == GuideTriggerEventType.kNotifyBattleCardDragEnable) {
			_dragEnableLimitByGuide = true;
		} else if (eventType == GuideTriggerEventType.kNotifyBattleCardDragDisable) {
			_dragEnableLimitByGuide = false;
		}
	}
	#endregion
	/// <summary>
	/// SetCardArea calls this on every area change. It re-enables the collider, ends any long
	/// press, and clears the press and guide limits.
	/// </summary>
	protected override void Reset() {
		base.Reset();
		SetInteracteCollider(true);
		DoLongPressRelease();
		_isPressing = false;
		_dragEnableLimitByGuide = true;
	}
}
