/*
 * Runs the card-pack opening screen in three stages. An open notification lays the cards out
 * hidden, flies a move effect to each one in turn and reveals it. The 3-choose-1 button then
 * switches to a pick from MallManager's selection list. Confirming the pick sends it over RPC; on
 * success the chosen card is built centred in cardTrans and the camera shakes.
 * _cacheCardAppearCount, _showingOpenVCardBag and _showLastCard track which stage is active.
 * Leader-type cards put their voice clips on a blocking looper that Update ticks, so the clips
 * play one after another.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class CardBagOpenPanel : BaseUI {
	private CardAudioContainer _cardAudioContainer;

	//至尊卡卡面预设
	public GameObject CardBagCard4UsedPrf;
	public GameObject CardBagCard3choose1UsedPrf;
	[Space(5f)]
	public GameObject NotifyOpenCardLayout;
	public Transform NotifyOpenCardContainer;
	[Space(10f)]
	public GameObject RequireSelectCardLayout;
	public Transform RequireSelectCardContainer;
	public Text[] TextRequireSelectCardOwnedCount; 

	public Transform cardTrans;
	public Transform FourCardApEffectTrans;//四星卡开卡时的特效
	public GameObject BtnGroupGO;
	[Space(5f)]
	public Button BtnConfirmSelectCard;
	public Button BtnOpenNext;
	public Button BtnClose;
	public Button BtnShare;

	public Button BtnGO3Choose1;
	public GameObject GOChooseEffect;
	public GameObject GOChooseClickEffect;
	public GameObject TextGo3to1Obj;
	public GameObject ChooseOneFireEffect;//3-->1的开卡特效
	public GameObject FourCardAppearEffect;
	public GameObject WeiCardAppearEffect;
	public GameObject ShuCardAppearEffect;
	public GameObject WuCardAppearEffect;
	public GameObject CardAppearMoveEffect;
	public DYAudioItem OpenCardAudio;//开卡包的音效
	public DYAudioItem GeneralFourCardAudio;//普通四星卡牌的音效（发牌音效）
	public DYAudioItem ShowFiveCardAudio;//选择好五星卡后出现的音效
	[Header("点击特效持续时间（总共1秒）")]
	public float clickEffectTime = 0.5f;
	[Header("三选一后移动时间")]
	public float cardMoveSpeed = 0.5f;
	[Header("摄像机抖动参数")]
	[Tooltip("持续时间")]
	public float ShakeDuration = 0.3f;
	[Tooltip("各个方向强度(距离)")]
	public Vector3 ShakeForce = new Vector3(0.1f, 0.1f, 0f);
	public Vector3 ShakeForceRotation = new Vector3(10, 10, 0f);
	[Tooltip("频率")]
	public int ShakeVibrato = 10;
	[Tooltip("随机角度范围")]
	public float ShakeRandomness = 90f;
	public float ShakeDelay = 0.3f;

	public Text TextCurStaDes;

	private bool _showingOpenVCardBag = false; 
	private int _OpenCardBagType;
	/// <summary>
	/// Tags of cards whose reveal is scheduled but not finished. A tag is added before its delayed
	/// reveal and removed when the showup effect ends; List.Remove drops one occurrence, so a
	/// duplicate tag is counted per card.
	/// </summary>
	private List<Int32> _cacheCardAppearCount = new List<int>();
	/// <summary>
	/// Card highlighted on the choose screen; set by SelectCard and cleared after a successful
	/// confirm.
	/// </summary>
	private ReversibleCard _requireSelectedCard = null;
	private CardBagOpenCardResult tempTweenCard;
	
	/// <summary>
	/// Set once the final chosen card is shown, so OnConfirmNotifyOpenCardEnd leaves
	/// _showingOpenVCardBag set.
	/// </summary>
	private bool _showLastCard = false;
	/// <summary>
	/// Set when an open notification carries no cards; it selects the alternate description in
	/// ShowBtnEffect and is cleared by the confirm button.
	/// </summary>
	private bool _isVipBag=false;

	private MainSceneController _controller;

	private void InitAudioContainer() {
		AssetManager.Instance.GetContainer<CardAudioContainer>(cardAudioContainer => {
			_cardAudioContainer = cardAudioContainer;
		});
	}

	/// <summary>
	/// Loads the clip for cardTag asynchronously. The handler gets the clip length only if the item
	/// is found. If the container has not loaded yet, it logs an error and returns without calling
	/// the handler.
	/// </summary>
	public void PlayCardUseAudio(int cardTag,Action<float> handler) {
		if(null == _cardAudioContainer) {
			DYLogger.LogError(" PlayCardUseAudio fail, card audio container not init yet");
			return;
		}
		_cardAudioContainer.GetAssetAsync(cardTag, (cardAudioItem) => {
			if(null != cardAudioItem) {
				PlayAudio(cardAudioItem.GetCardBagOpenAudio());
				if(null != handler) {
					handler(cardAudioItem.AudioLength);
				}
			}
		});
	}
	
	private void PlayAudio(DYAudioItem audioItem)
	{
		if (null != audioItem) {
			audioItem.Play();
		}
	}
	
	public void Init(MainSceneController controller) {
		_controller = controller;
	}
	
	/// <summary>
	/// The _isInited guard stops repeated Init calls from subscribing twice, while the audio
	/// container is requested on every call.
	/// </summary>
	public override void Init () {
		if (!_isInited)
		{
			EventDispatcher.Instance.RegistEvent<Protocol.s2c.shop_notify_open_package_card>(OnNotifyOpenCardBag);
			EventDispatcher.Instance.RegistEvent<Protocol.s2c.shop_require_select_package_card>(OnRequireSelectCardPackage);
            EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPalyerInfo);
		}
		InitAudioContainer();
		base.Init();
	}
	
	protected override void InitEvent () {
		BtnConfirmSelectCard.onClick.AddListener(OnBtnConfirmSelectCard);
		BtnOpenNext.onClick.AddListener(OnBtnOpenNext);
		BtnClose.onClick.AddListener(OnBtnClose);
		BtnShare.onClick.AddListener(OnBtnShare);
		BtnGO3Choose1.onClick.AddListener(OnBtnGOChoose3to1);
		
		base.InitEvent();
	}
	
	protected override void RemoveEvent () {
		EventDispatcher.Instance.RemoveEvent<Protocol.s2c.shop_notify_open_package_card>(OnNotifyOpenCardBag);
		EventDispatcher.Instance.RemoveEvent<Protocol.s2c.shop_require_select_package_card>(OnRequireSelectCardPackage);
		EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPalyerInfo);
        base.RemoveEvent();
	}
	
	public override void Show (bool show) {
		base.Show(show);
		GuideManager.Instance.DispatchGuideTriggerEvent(show ? GuideTriggerEventType.kOnShowCardBagOpenPanel : GuideTriggerEventType.kOnHideCardBagOpenPanel);
	}
	
	public override void Show (bool show, params object[] args) {
		// When args[0] is true the panel was opened by the system, so the button stage is reset
		// and Show(true) runs before the base Show with the given flag; args[0] must be a bool or
		// the cast throws.
		if (args != null && args.Length > 0)
		{
			// 界面加载完成记得执行加载完成后的交互操作
			bool systemAutoShow = (bool)args[0];
			if (systemAutoShow)
			{
				ShowBtnEffect();
				this.Show(true);
			}
		}
		base.Show(show, args);
	}
	//////////////////////////////////////////////////////////////////////////
	//卡包打开
	//////////////////////////////////////////////////////////////////////////
	private void ShowNotifyOpenCard(bool show, List<int> cardList) {
		// Result buttons stay hidden until a final card is shown; they are enabled in
		// OnTweenCompleted.
		BtnGroupGO.SetActive(false);
		if (show)
		{
			BtnGO3Choose1.interactable = false;
			Util.ClearChild(NotifyOpenCardContainer);
			if (cardList != null)
			{
				OpenCardAudio.Play();
				// Cards are built only after the pack-open effect completes. All are created at
				// alpha 0 first, so the layout is settled before their positions serve as
				// move-effect targets.
				Util.ShowUIEffect(FourCardApEffectTrans, delegate(EffectElement arg) {
					ReversibleCard card;
					ReversibleCard[] tempCardList = new ReversibleCard[cardList.Count];
					for (int i = 0; i < cardList.Count; i ++) {
						card = CreateCard(cardList[i], NotifyOpenCardContainer, CardBagCard4UsedPrf);
						tempCardList[i] = card;
						Util.SetWidgetAlpha(card.gameObject, 0);
					}
					for (int i = 0; i < tempCardList.Length; i ++) {
						ReversibleCard tempCard = tempCardList[i];
						_cacheCardAppearCount.Add(tempCard.CardTag);
						// Card i starts moving after 0.5*i s, and its deal sound is queued 0.4*i s
						// after that. For example, card 2 moves at 1.0 s and sounds at 1.8 s.
						Loom.QueueOnMainThreadWithDely(() => {
							PlayMoveEffect(tempCard.transform, () => {
								Util.SetWidgetAlpha(tempCard.gameObject, 1);
								(tempCard as CardBagOpenCardResult).ShowShowupEffect(tempCard.CardTag, () => {
									_cacheCardAppearCount.Remove(tempCard.CardTag);
									CheckCardUasAudioEnqueue(tempCard.CardTag);
								});
							});
							Loom.QueueOnMainThreadWithDely(() => {
								GeneralFourCardAudio.Play();
							}, 0.4f * i);
						}, 0.5f * i);
					}
					// This runs as soon as the reveals are scheduled, so the choose button becomes
					// interactable early; OnBtnGOChoose3to1 ignores clicks while
					// _cacheCardAppearCount is non-empty.
					ShowBtnEffect();
				} , null, GetCurBarAppearEffectGO(), FourCardApEffectTrans);
			}
			// Marks a pack reveal as in progress, so OnRequireSelectCardPackage does not reset the
			// button stage.
			_showingOpenVCardBag = true;
			ShowRequireSelectCard(false);
		}
		NotifyOpenCardLayout.SetActive(show);
		_showLastCard = false;
	}

	/// <summary>
	/// Only leader-type cards are queued. Each entry blocks the looper for 1 s plus its clip
	/// length.
	/// </summary>
	private void CheckCardUasAudioEnqueue(int cardTag) {
		CardConfigData cardConfigData;
		CardConfig.Instance.Get(cardTag, out cardConfigData);
		if(GameConst.CardType.kLeader != cardConfigData.CardType) {
			return;
		}
		CardAppearAudioData audioData = new CardAppearAudioData(cardTag, 1f, this);
		this._looper.Enqueue(audioData, true);
	} 

	/// <summary>
	/// Picks the appear effect from the stored pack type: 1 and 3 share the four-star effect, while
	/// 5, 6 and 4 each have their own. Any other value yields null.
	/// </summary>
	private GameObject GetCurBarAppearEffectGO() {
		switch (PlayerPrefs.GetInt("curOpenCardBagTpe")) {
		case 1:
		case 3:
			return FourCardAppearEffect;
		case 5:
			return WeiCardAppearEffect;
		case 6:
			return ShuCardAppearEffect;
		case 4:
			return WuCardAppearEffect;
		}
		return null;
	}

	/// <summary>
	/// Returns to the choose-button stage. BtnTransSta shows the button and hides cardTrans, and
	/// the text depends on the VIP or sign-in selection flags.
	/// </summary>
	private void ShowBtnEffect() {
		BtnTransSta(true);
		ChooseOneFireEffect.SetActive(false);
		GOChooseEffect.SetActive(true);
		if (_isVipBag || InfoManager.Instance.SiginHasRequireSltCard) {
			TextCurStaDes.text = GameMsgManager.GetMsg("main_scene", "cardbag_Card4_desc1");
		} else {
			TextCurStaDes.text = GameMsgManager.GetMsg("main_scene", "cardbag_Card4_desc");
		}
		TextGo3to1Obj.SetActive(true);
		GOChooseClickEffect.SetActive(false);
		BtnGO3Choose1.interactable = true;
	}
	
	private void OnBtnGOChoose3to1() {
		// Clicks are ignored while any reveal is unfinished. Otherwise the click effect plays, and
		// clickEffectTime seconds later the selection layout replaces the opened cards.
		if (_cacheCardAppearCount.Count > 0)
		{
			return;
		}
		GOChooseEffect.SetActive(false);
		TextGo3to1Obj.SetActive(false);
		GOChooseClickEffect.SetActive(true);
		EffectElement _esp = GOChooseClickEffect.GetComponent<EffectElement>();
		_esp.ShowEffect();
		BtnGO3Choose1.interactable = false;
		Loom.QueueOnMainThreadWithDely(() => {
			ChooseOneFireEffect.SetActive(true);
			BtnTransSta(false);
			ShowRequireSelectCard(true);
			NotifyOpenCardLayout.SetActive(false);
		},clickEffectTime);
	}
	//////////////////////////////////////////////////////////////////////////
	//可选卡池
	//////////////////////////////////////////////////////////////////////////
	private void ShowRequireSelectCard(bool show) {
		BtnGroupGO.SetActive(false);
		if (show)
		{
			Util.ClearChild(RequireSelectCardContainer);
			// Owned-count labels are filled only for indices that have a Text slot, so cards
			// beyond the array length get no label. The confirm button stays hidden until
			// SelectCard runs.
			List<int> cardList = MallManager.Instance.CardPackageRequireSelectionList;
			if (cardList != null)
			{
				for (int i = 0, iMax = cardList.Count; i < iMax; i ++)
				{
					ReversibleCard card = CreateCard(cardList[i], RequireSelectCardContainer, CardBagCard3choose1UsedPrf);
					card.SetCardImageLayer(true);
					card.SetDesObjLayer(true);
					if (TextRequireSelectCardOwnedCount != null && TextRequireSelectCardOwnedCount.Length > i)
					{
						TextRequireSelectCardOwnedCount[i].text = DeckManager.Instance.GetAvailableCard(cardList[i]).GetNumStr();
					}
				}
			}
			BtnConfirmSelectCard.gameObject.SetActive(false);
		}
		RequireSelectCardLayout.SetActive(show);
	}
	//////////////////////////////////////////////////////////////////////////
	//点击确定选定后执行的动画
	//////////////////////////////////////////////////////////////////////////
	private void ShowSltCardAnim()
	{
		// Needs a non-null _requireSelectedCard. The final card is centred by anchoring it at
		// (0.5, 0.5) with a zero offset. Buttons appear at once, and the camera shake waits
		// ShakeDelay seconds.
		ShowRequireSelectCard(false);
		ShowFiveCardAudio.Play();
		tempTweenCard = CreateFinallyCard(_requireSelectedCard.CardTag, cardTrans, CardBagCard4UsedPrf);
		RectTransform trans = tempTweenCard.transform as RectTransform;
		trans.anchorMin = trans.anchorMax = Vector2.one * 0.5f;
		trans.anchoredPosition = Vector2.zero;
		_showLastCard = true;
		CheckCardUasAudioEnqueue(tempTweenCard.CardTag);
		OnTweenCompleted();
		Loom.QueueOnMainThreadWithDely(() => {
			Util.ShakeCam(_controller.DefaultCanvas, ShakeDuration, ShakeForce, ShakeVibrato, ShakeRandomness, ShakeForceRotation);
		},ShakeDelay);
	}
	
	private void OnTweenCompleted()
	{
		BtnGroupGO.SetActive(true);
		GOChooseClickEffect.SetActive(false);
	}
	
	private ReversibleCard CreateCard(int cardTag, Transform parent, GameObject pref)
	{
		ReversibleCard card = UIManager.Instance.CreateUI<ReversibleCard>(pref, parent);
		card.UpdateData(cardTag);
		card.Init(this);
		card.OnCardClickEvent.AddListener(OnCardClick);
		return card;
	}
	
	/// <summary>
	/// Unlike CreateCard, this uses UpdateFinallyCard and adds no click listener, so the final card
	/// cannot be selected.
	/// </summary>
	private CardBagOpenCardResult CreateFinallyCard(int cardTag, Transform parent, GameObject pref)
	{
		CardBagOpenCardResult card = UIManager.Instance.CreateUI<CardBagOpenCardResult>(pref, parent);
		card.UpdateFinallyCard(cardTag);
		card.Init(this);
		return card;
	}
	
	/// <summary>
	/// The choose button and cardTrans are shown mutually exclusively.
	/// </summary>
	private void BtnTransSta(bool isOn) {
		BtnGO3Choose1.gameObject.SetActive(isOn);
		cardTrans.gameObject.SetActive(!isOn);
	}
	
	/// <summary>
	/// 点击某张卡
	/// </summary>
	/// <param name="card"></param> 
	private void OnCardClick(ReversibleCard card)
	{
		SelectCard(card);
	}

	/// <summary>
	/// Cards are cast to CardBagOpenCardResult, so the prefabs must carry that component. The
	/// previous card is unhighlighted only if it differs; clicking the same card again simply
	/// reapplies the highlight.
	/// </summary>
	public void SelectCard(ReversibleCard cardTag) {
		if (null != _requireSelectedCard && _requireSelectedCard != cardTag)
		{
			//之前选中的情况重置
			CardBagOpenCardResult oldCard = _requireSelectedCard as CardBagOpenCardResult;
			oldCard.UpdateSelection(false);
			oldCard.UpdateCardSltMask(false);
		}
		_requireSelectedCard = cardTag;
		CardBagOpenCardResult curCard = cardTag as CardBagOpenCardResult;
		curCard.UpdateSelection(true);
		curCard.UpdateCardSltMask(true);
		BtnConfirmSelectCard.gameObject.SetActive(true);
	}

	/// <summary>
	/// Spawns the move effect at FourCardApEffectTrans and tweens it to endTrans. The callback runs
	/// and the effect is destroyed only when the tween completes.
	/// </summary>
	private void PlayMoveEffect(Transform endTrans, Action complteCallBack) {
		GameObject _tempEffect = GameObject.Instantiate(CardAppearMoveEffect, FourCardApEffectTrans) as GameObject;
		DOTweenPosition _posTween = _tempEffect.GetComponent<DOTweenPosition>();
		if (_posTween != null)
		{
			_posTween.ResetPosOnTweenReset = true;
			_posTween.From = FourCardApEffectTrans.position;
			_posTween.To = endTrans.position;
			_posTween.ResetTween();
			_posTween.Play();
			_posTween.OnDOTweenComplete.AddListener(() => {
				complteCallBack();
				UnityEngine.Object.Destroy(_tempEffect);
			});
		}
	}

	public void OnConfirmNotifyOpenCardEnd() {
		// Once the final card is shown, _showingOpenVCardBag stays set.
		if (_showLastCard) {
			return;
		}
		_showingOpenVCardBag = false;
	}

	//////////////////////////////////////////////////////////////////////////
	//卡牌选择界面事件
	//////////////////////////////////////////////////////////////////////////
	private void OnBtnConfirmSelectCard()
	{
		// The selection is cleared and the animation plays only if the server reports success.
		// _isVipBag is cleared at once, without waiting for the reply.
		if (_requireSelectedCard != null)
		{
			MallManager.Instance.RPCMallSelectPackageCardReq(_requireSelectedCard.CardTag, delegate(Sproto.SprotoTypeBase rpcRsp) {
				SprotoType.c2s.shop_select_package_card.response reqResult = rpcRsp as SprotoType.c2s.shop_select_package_card.response;
				if (reqResult.result)
				{
					MallManager.Instance.ClearCardPackageRequireSelection();
					//执行开卡动画
					NotifyOpenCardLayout.SetActive(true);
					ShowSltCardAnim();
					_requireSelectedCard = null;
				}
			});
		}
		_isVipBag = false;
	}

	private RectTransform GetOriginPos() {
		DescCard card = _requireSelectedCard.BaseCardPrefab.GetComponent<DescCard>();
		return card.CardParentTrans as RectTransform;
	}
	
	//////////////////////////////////////////////////////////////////////////
	//开卡结果界面事件
	//////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// 开卡包下一个
	/// </summary>
	private void OnBtnOpenNext()
	{
		// Requests another open of the stored type only if the player holds any pack; the result
		// arrives through OnNotifyOpenCardBag.
		List<CardPackageInfo> cardBag = InfoManager.Instance.CurPlayerInfo.CardPackageList;
		if (cardBag.Count > 0)
		{
			Util.ClearChild(NotifyOpenCardContainer);
			MallManager.Instance.RPCMallOpenCardReq(PlayerPrefs.GetInt("curOpenCardBagTpe"), delegate(Sproto.SprotoTypeBase rpcRsp) {
			});
		}
		ChooseOneFireEffect.SetActive(false);
	}
	/// <summary>
	/// 关闭开卡界面
	/// </summary>
	private void OnBtnClose()
	{
		// The opened cards are cleared 0.5 s after the panel hides.
		Loom.QueueOnMainThreadWithDely(()=>{
			Util.ClearChild(NotifyOpenCardContainer);
		},0.5f);
		this.Show(false);
		BtnOpenNext.gameObject.SetActive(true);
		ChooseOneFireEffect.SetActive(false);
		InfoManager.Instance.SetSiginHasRequSltCard(false);
	}

	private void OnBtnShare() {
		StartCoroutine(CaptureAndShare());
	}

	private IEnumerator CaptureAndShare() {
		// Waits for the end of the frame so the capture includes the rendered UI. The PNG
		// overwrites any earlier file at the same path, and the texture is destroyed before the
		// path is shared.
		yield return new WaitForEndOfFrame();
		Texture2D tex = Util.CaptureScreenshot();
		string path = Application.persistentDataPath + "/Screenshot.png";
		File.WriteAllBytes(path, tex.EncodeToPNG());
		UnityEngine.Object.Destroy(tex);
		WXShareHelper.Instance.ShareImageToSession(null, null, path);
	}
	//////////////////////////////////////////////////////////////////////////
	//RPCHandler
	//////////////////////////////////////////////////////////////////////////
	private static RpcRspHandler _rpcRspHandler;

	private object OnNotifyOpenCardBag(string eventName, params object[] args)
	{
		// Removes any earlier final card. An empty list means there is nothing to reveal, so the
		// panel goes straight to the choose button with the result buttons hidden.
		Util.ClearChild(cardTrans);
		SprotoType.s2c.shop_notify_open_package_card.request req = (SprotoType.s2c.shop_notify_open_package_card.request)args[0];
		List<int> cardList = Util.ConvertList(req.card_list, true);
		if (cardList.Count <= 0)
		{
			_isVipBag = true;
			ShowBtnEffect();
			BtnGroupGO.SetActive(false);
			this.Show(true);
		}
		else
		{
			ShowNotifyOpenCard(true, cardList);
		}
		this.Show(true);
		return null;
	}
	
	private object OnRequireSelectCardPackage(string eventName, params object[] args)
	{
		// Resets the button stage and shows the panel only when no pack reveal is in progress.
		if (!_showingOpenVCardBag) {
			ShowBtnEffect();
			this.Show(true);
		}
		return null;
	}

	private object OnNotifyPalyerInfo(string eventName, params object[] args) {
		// While a sign-in selection is pending, the button is left as it is. Otherwise Open Next
		// is shown only if the player holds a pack of the stored type, and a stored type of 0
		// leaves the button unchanged.
		if (InfoManager.Instance.SiginHasRequireSltCard)
		{
			return null;
		}
        if (PlayerPrefs.GetInt("curOpenCardBagTpe") != 0)
        {
            BtnOpenNext.gameObject.SetActive(InfoManager.Instance.CurPlayerInfo.HasCardBagWithType(PlayerPrefs.GetInt("curOpenCardBagTpe")) > 0);
        }
		return null;
	}

	private void Update() {
		if (_looper.HasQueueData) {
			_looper.UpdateLooper();
		}
	}

	private BaseQueueLooper _looper = new BaseQueueLooper();
	/// <summary>
	/// Looper entry for one card's voice clip. IsBlockQueue returns true, so the next entry waits
	/// until IsDone.
	/// </summary>
	public class CardAppearAudioData : IQueueble{
		public int CardTag;
		private bool _isPlaying = false;
		private float _playTime = 0f;
		private float _duration;
		private float _audioLength = 0f;
		private CardBagOpenPanel _panel;
		public CardAppearAudioData(int cardTag, float duration, CardBagOpenPanel panel) {
			CardTag = cardTag;
			_duration = duration;
			_panel = panel;
		}
		public bool IsPlaying() {
			return _isPlaying;
		}
		
		public bool IsDone() {
			// The clip length is 0 until the async load reports it. With duration 1 and a 2.5 s
			// clip, the entry is done 3.5 s after Play.
			return Time.time - _playTime > _duration + _audioLength;
		}
		
		public bool IsBlockQueue() {
			return true;
		}

		public void SetBlockQueue(bool value) {
		}

		public void Play() {
			_isPlaying = true;
			_playTime = Time.time;
			_panel.PlayCardUseAudio(CardTag, (leng) => {
				_audioLength = leng;
			});
		}

		public void OnDequeue() {
		}
	}
}
