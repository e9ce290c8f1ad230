/*
 * Runs the sign-in popup, which holds a reward wheel built from the sign-in reward config, a
 * streak slider with a moving marker, and a sign-in button. Pressing the button sends the sign-in
 * RPC. A successful reply becomes a list of reward items, and the first item is mapped back to a
 * wheel slot that the wheel then spins to in a coroutine. When the spin ends, the slot's mark and
 * text refresh, the reward popup opens and the marker tweens to the new streak slot. The flags
 * canQuit, canClosePanel and isRotating are shared across these steps to block closing or
 * re-signing mid-animation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using static Protocol.s2c;

public class SigninPanel:BasePopupPanel {

	public int StarQ=3;
	public int EndQ=5;
	[Header("RewardItemPref")]
	public GameObject RewardItemPref;
	public Text TextContinuitySignin;
	public Text TextRemainNum;
	public Button BtnClose;
	public Button BtnBG;
	public Button BtnSignin;
	public Button BtnRule;
	public Button BtnRuleGBClose;
	public Button BtnRuleClose;
	public Slider curSlider;
	public Transform[] RewardItemTransArray;
	public RectTransform[] CacheSliderItemTrans;
	public AnimationCurve aniCurve;
	public Transform rotateTrans;
	public SigninSliderItem CurSiginSliderItem;
	public GameObject SigninContinueEffectPrefab;
	public Transform SigninContinueEffectContainer;
	public GameObject SigninBtnEffectPref;
	public Transform SigninBtnEffectContainer;
	public GameObject RulePanelGO;
	
	private int cacheSiginContinueCount=0;

	[Header("签到特效")]
	public GameObject SiginEffectGo;
	public Transform SiginEffectContainer;

	private bool canQuit = true;
	private bool isMoveTweenDown = true;
	private bool isRotating = false;
	private bool canClosePanel = true;
	private MainSceneController _controller;
	private List<RewardItem> _cacheRewardItem = new List<RewardItem>();
	/// <summary>
	/// Degrees per wheel slot; with 8 slots this is 45.
	/// </summary>
	private float anglePerItem;
	private int randomTime;
	private int itemNumber;
	public int curSliderMaxCount = 14;
	private System.Action OnSiginRotatDown;
	private List<SystemItemInfo> _cachedSiginItems;

	public void Init(MainSceneController controller)
	{
		_controller = controller;
	}

	protected override void InitUI ()
	{
		anglePerItem = 360f / RewardItemTransArray.Length;
		base.InitUI ();
		// Streak count taken at setup; ChangeSliderItemPos moves the marker only when the current
		// streak differs from this value.
		cacheSiginContinueCount = InfoManager.Instance.CurPlayerInfo.SigninContinuityCount;
	}

	protected override void InitEvent ()
	{
		base.InitEvent ();
		BtnClose.onClick.AddListener(OnBtnClose);
		BtnBG.onClick.AddListener(OnBtnClose);
		BtnSignin.onClick.AddListener(OnBtnSignin);
		BtnRule.onClick.AddListener (OnBtnRuleClick);
		BtnRuleClose.onClick.AddListener (OnBtnRuleClose);
		BtnRuleGBClose.onClick.AddListener (OnBtnRuleClose);
		// The spin coroutine ends by invoking this delegate, so it must hold OnSiginRotatDownCall
		// before any spin starts.
		OnSiginRotatDown += OnSiginRotatDownCall;
		EventDispatcher.Instance.RegistEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);
	}

	protected override void RemoveEvent ()
	{
		base.RemoveEvent ();
		EventDispatcher.Instance.RemoveEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);
	}

	void StartRotate()
	{
		canClosePanel = false;
		isRotating = true;
		// Random.Range with ints excludes the upper bound, so adding 1 makes EndQ reachable; with
		// 3 and 5 the result is 3, 4 or 5.
		randomTime = Random.Range(StarQ,EndQ+1);
		// randomTime is both the number of full turns and the spin duration in seconds. For
		// example, with randomTime 4, itemNumber 2 and 8 slots: 1440 + 90 - 22.5 = 1507.5 degrees,
		// which aims at the middle of the chosen slot.
		float randomAngle = 360 * randomTime + itemNumber * anglePerItem-anglePerItem/2;
		Loom.Instance.StartUnityStartCoroutine (RotateSping (randomTime,  randomAngle));
	}

	IEnumerator RotateSping(float time,float maxAngle)
	{
		float timer=0;
		float startAngle = rotateTrans.eulerAngles.z;
		// Turns the absolute target into a delta from the current angle, so each spin starts from
		// wherever the previous one stopped.
		maxAngle-=startAngle;
		while (timer < time) { 
			// aniCurve maps the elapsed fraction to a fraction of the sweep, which sets the easing
			// of the spin.
			float angle = maxAngle * aniCurve.Evaluate (timer/time);
			rotateTrans.eulerAngles = new Vector3 (0, 0, angle+startAngle);
			timer += Time.deltaTime;
			yield return 0;
		}
		OnSiginRotatDown.Invoke ();
	}

	void OnSiginRotatDownCall()
	{
		// _cachedSiginItems is assigned in OnBtnSignin right after StartRotate, before the spin
		// can finish.
		if (_cachedSiginItems.Count>0) {
			RewardItem perRewItem = GetRewardItemByIndex (itemNumber);
			if (perRewItem != null) {
				int curCount;
				// TryGetValue leaves curCount at 0 when the slot has no recorded wins; a count
				// above 1 adds the extra slot effect.
				InfoManager.Instance.SiginRewardCount.TryGetValue(perRewItem.CurIndex,out curCount);
				var kvs = BaseDataConfig.Ins.SiginRewardConfig.GetSiginKV ();
				perRewItem.UpdateMark (curCount);
				perRewItem.PlayerTextScaleTween(kvs[perRewItem.CurIndex].ItemCount);
				// itemNumber comes from the config lookup, so it is bounds-checked before it
				// indexes the wheel slots.
				if(itemNumber>=0&&itemNumber<=RewardItemTransArray.Length-1){
					if(curCount>1){
						CreateSiginEffect(RewardItemTransArray[itemNumber]);
					}
				}
			}
			canClosePanel = true;
			isRotating = false;
			InfoManager.Instance.SetIsInSiginSta(false);
			// The reward popup, the top-banner update and the marker move wait 0.2 s after the
			// wheel stops.
			Loom.QueueOnMainThreadWithDely(()=> {
				UIManager.Instance.ShowUI<RecvRewardItemPanel>(true,_cachedSiginItems);

				_controller.TopInfoBannerPanel.UpdateTextAniAndEffect(InfoManager.Instance.CurPlayerInfo);

				ChangeSliderItemPos();
			},0.2f);
		}
	}

	public override void Show (bool show)
	{
		if (show) {
			//p:显示的时候刷新界面
			UpdatePanel ();
		}
		if (show) {
			// Cleared after UpdatePanel has read the flag, so the login animation plays only on
			// this first show.
			InfoManager.Instance.SetShowSigninPanelLoginAnim(false);
		}
		base.Show (show);
	}

	void  UpdatePanel()
	{
		UpdateRewardsShow ();
		//p:根据签到数量更新进度条显示和累计签到和剩余次数
		PlayerInfo info = InfoManager.Instance.CurPlayerInfo;
		TextContinuitySignin.text = GameMsgManager.GetMsg ("signin", "continue_signin_count", new object[]{ info.SigninContinuityCount.ToString () });
		TextRemainNum.text = GameMsgManager.GetMsg ("signin", "signin_remind_num", new object[]{ info.SigninRewardCount.ToString () });

		// Streak over 14; for example, 7 days gives 0.5.
		curSlider.value = (float)info.SigninContinuityCount / 14f;

		//p:刷新签到按钮是否可点击
		bool showAnim = InfoManager.Instance.ShowSigninPanelLoginAnim;

		if (showAnim)
		{
			// Closing stays blocked until the delayed animation path below sets canQuit back to
			// true.
			canQuit = false;
		}
		// The button stays disabled while the login animation is pending; UpdateBtnSigninStat
		// enables it later.
		BtnSignin.interactable=InfoManager.Instance.CurPlayerInfo.SigninRewardCount > 0 && !showAnim;

		// Declared as null first so the lambda can refer to itself to unsubscribe.
		UnityEngine.Events.UnityAction delayShowAnim = null;
		delayShowAnim = () => {

			if (null != _animItem)
			{
				_animItem.OnAnimComplete.RemoveListener(delayShowAnim);
			}

			// The panel may have been closed before the delay or the animation event fired.
			if (!IsShowing)
			{
				return;
			}

			int targetContinueCount = InfoManager.Instance.CurPlayerInfo.SigninContinuityCount;

			// With the login animation and a streak from 2 to curSliderMaxCount, the marker's text
			// is cleared and it tweens from the previous streak slot to the current one. Otherwise
			// it snaps into place.
			if (showAnim && targetContinueCount > 1 && (targetContinueCount <= curSliderMaxCount))
			{
				UpdateSliderItemNum (string.Empty);
				isMoveTweenDown = false;
				CurSiginSliderItem.DomoveItem (GetTatgetPosByIndex (targetContinueCount - 1), GetTatgetPosByIndex (targetContinueCount), OnSigninContinueTweenCallback);
			}
			else
			{
				CurSiginSliderItem.transform.position = GetTatgetPosByIndex(targetContinueCount);

				// isMoveTweenDown is false while a marker tween runs, so the snap path does not
				// overwrite the cleared text.
				if (isMoveTweenDown)
				{
					UpdateSliderItemNum(InfoManager.Instance.CurPlayerInfo.SigninMaxRewardCount.ToString());
				}
				UpdateBtnSigninStat();
				canQuit = true;
			}
		};

		// If _animItem exists, its completion event triggers the update; otherwise the update runs
		// after 0.1 s.
		if (null != _animItem)
		{
			_animItem.OnAnimComplete.AddListener(delayShowAnim);
		}
		else
		{
			Loom.QueueOnMainThreadWithDely(()=> {
				delayShowAnim.Invoke();
			}, 0.1f);
		}
	}

	void UpdateBtnSigninStat()
	{
		bool oldSta = BtnSignin.interactable;
		BtnSignin.interactable = InfoManager.Instance.CurPlayerInfo.SigninRewardCount > 0;
		// The button effect plays only when the button goes from disabled to enabled.
		if (!oldSta &&BtnSignin.interactable) {
			ShowSiginBtnShowEffect ();
		}
	}

	// p:更新滚动条进度显示的文字
	void UpdateSliderItemNum(string str)
	{
		// An empty string clears the label; any other value gets an "x" prefix, so "3" shows as
		// "x3".
		if (str==string.Empty) {
			CurSiginSliderItem.UpdateSliderItem (string.Empty);
		} else {
			CurSiginSliderItem.UpdateSliderItem ("x"+str);
		}
	}

	void UpdateRewardsShow()
	{
		//p:根据签到奖励表随机出对应数目的奖励项
		var kvs = BaseDataConfig.Ins.SiginRewardConfig.GetSiginKV ();
		if (kvs.Length > 0) {
			// Covers the wheel slots that have a matching entry in kvs; any extra slots or
			// entries are skipped.
			int maxCount = Mathf.Min (kvs.Length,RewardItemTransArray.Length);
			BaseDataConfig.SignInRewardItemConfigData.KeyValueData kv;
			SystemItemInfo info;
			for (int i = 0; i < maxCount; i++) {
				kv=kvs[i];
				info= new SystemItemInfo(kv.ItemID,kv.ItemCount);

				RewardItem item;
				// Items are reused by index and created only when missing, so repeated refreshes
				// do not duplicate wheel entries.
				if (i < _cacheRewardItem.Count) {
					item = _cacheRewardItem [i];
				} else {
					item = CreateRewardItem (RewardItemPref, RewardItemTransArray [i]);
					_cacheRewardItem.Add (item);
				}

				// CurIndex is the value GetRewardItemByIndex matches against when the spin ends.
				item.UpdateCurIndex (i);
				item.UpdateData(info);
				item.UpdateImage(kv.IconSpriteName);

				int count;
				//p:显示选中次数
				InfoManager.Instance.SiginRewardCount.TryGetValue(i,out count);
				item.UpdateMark(count);
			}
		}
	}

	RewardItem CreateRewardItem(GameObject pref,Transform parent)
	{
		RewardItem item= UIManager.Instance.CreateUI<RewardItem>(pref,parent);
		return item;
	}

	public Vector3 GetTatgetPosByIndex(int curCount)
	{
		// curCount is 1-based and clamped into the array: 0 maps to slot 0, and 20 with 14 slots
		// maps to slot 13 after logging an error.
		int maxLen = CacheSliderItemTrans.Length;
		int findIndex = curCount - 1;
		if (findIndex < 0) {
			findIndex = 0;
		}
		if (findIndex >= maxLen) {
			DYLogger.LogError ("SinginPanel CacheSliderItemTrans Array out!!!");
			findIndex = maxLen - 1;
		}

		return CacheSliderItemTrans [findIndex].position;
	}

	public void ChangeSliderItemPos()
	{
		int curContinueCount = InfoManager.Instance.CurPlayerInfo.SigninContinuityCount;
		// Past the slider's last slot, the marker stays where it is.
		if (curContinueCount> curSliderMaxCount) {
			return;
		}

		if(curContinueCount!= cacheSiginContinueCount){
		CurSiginSliderItem.DomoveItem (GetTatgetPosByIndex (curContinueCount - 1), GetTatgetPosByIndex (curContinueCount), OnSigninContinueTweenCallback);
		}
	}

	void OnSigninContinueTweenCallback()
	{
		//p:移动动画完成后应该播放一个签到按钮显示特效
		ShowSigninContinueEffect (UpdateBtnSigninStat);
		isMoveTweenDown = true;
		UpdateSliderItemNum(InfoManager.Instance.CurPlayerInfo.SigninMaxRewardCount.ToString());
		canQuit = true;
	}

	//显示签到按钮的特效
	void ShowSigninContinueEffect(System.Action effectCallback)
	{
		EffectElement element =Util.CreateEffect (SigninContinueEffectPrefab,SigninContinueEffectContainer);
		element.AutoUnActive = true;
		element.Init ();
		element.ShowEffect ();
		element.FinishEffectEvent.AddListener (
			(EffectElement effectElement) => {
				if(null!=effectCallback)
					effectCallback();
			}
		);
	}

	void ShowSiginBtnShowEffect()
	{
		EffectElement element = Util.CreateEffect (SigninBtnEffectPref,SigninBtnEffectContainer);
		element.AutoUnActive = true;
		element.Init ();
		element.ShowEffect ();
	}

	//7.10，需求签到获得稀少卡牌需求加入反馈
	void CreateSiginEffect(Transform trans){
		EffectElement element =Util.CreateEffect (SiginEffectGo,SiginEffectContainer);
		if (element != null) {
			element.AutoUnActive = true;
			element.Init ();
			element.ShowEffect (trans);
		}
	}

	//p:找到索引对应的转盘显示
	RewardItem GetRewardItemByIndex(int index)
	{
		if (_cacheRewardItem.Count > 0) {
			for (int i = 0; i < _cacheRewardItem.Count; i++) {
				if (_cacheRewardItem [i].CurIndex == index) {
					return _cacheRewardItem [i];
				}
			}
		} 
		return null;
	}

	void OnBtnClose()
	{
		// Closing is blocked both during a spin and during a marker animation.
		if (!canClosePanel)
		{
			return;
		}

		if (!canQuit) {
			return;
		}
		Show (false);
	}
	void OnBtnSignin()
	{
		if (isRotating){
			return;
		}
		// The sign-in state is set before the RPC and cleared in OnSiginRotatDownCall.
		InfoManager.Instance.SetIsInSiginSta (true);
		InfoManager.Instance.RPCSystemEarnSignReward (delegate(Sproto.SprotoTypeBase rpcRsp) {
			var serverInfo = rpcRsp as SprotoType.c2s.system_earn_sign_reward.response;
			if(serverInfo.result){
				if(serverInfo.HasFinial_reward){
					var reward  = serverInfo.finial_reward;
					List<SystemItemInfo> receiveRewardList = new List<SystemItemInfo>();
					if(reward.HasDust){
						// Each currency field maps to a fixed item id, and the order of these
						// checks decides which reward comes first and so picks the wheel slot.
						receiveRewardList.Add(new SystemItemInfo (3,(int)reward.dust));
					}
					if(reward.HasStone){
						receiveRewardList.Add(new SystemItemInfo (4,(int)reward.stone));
					}
					if(reward.HasCopper){
						receiveRewardList.Add(new SystemItemInfo (1,(int)reward.copper));
					}
					if(reward.HasGold){
						receiveRewardList.Add(new SystemItemInfo (2,(int)reward.gold));
					}
					if(reward.HasCard_package){					
						for(int i=0;i<reward.card_package.Count;i++){
							SprotoType.c2s.card_package_num_info itemData = reward.card_package[i];
							receiveRewardList.Add(new SystemItemInfo(GameConst.GetCardPackageTag((int)itemData.package_type),(int)itemData.num));
						}
					}
					if(receiveRewardList.Count>0){
						// With a multiplier, the first item's count is divided by mult_num so it
						// matches the base config amount; for example, 300 with mult_num 3 is
						// looked up as 100.
						if (serverInfo.mult_num > 1) {
							SystemItemInfo itemInfo = receiveRewardList[0];
							itemInfo.Num = itemInfo.Num / (int)serverInfo.mult_num;
							itemNumber = BaseDataConfig.Ins.SiginRewardConfig.GetSiginRewardIndex(itemInfo);
						} else {
							itemNumber = BaseDataConfig.Ins.SiginRewardConfig.GetSiginRewardIndex(receiveRewardList[0]);
						}
						// The win is recorded before the spin, so the spin-end handler reads the
						// updated count.
						InfoManager.Instance.AddSiginRewardCount(itemNumber);
						StartRotate();

						_cachedSiginItems = new List<SystemItemInfo>();
						for (int i = 0; i < receiveRewardList.Count; i++)
						{
							_cachedSiginItems.Add(receiveRewardList[i]);
						}

					}
				}
			}else{
				UIManager.Instance.ShowDialogTips ("签到失败");
			}
		});
	}
	void OnBtnRuleClick()
	{
		RulePanelGO.SetActive (true);
	}
	void OnBtnRuleClose()
	{
		RulePanelGO.SetActive (false);
	}

	object OnUpdatePlayerBaseInfo(string eventName,params object[] args)
	{
		// Refreshes the texts, the slider and the button state whenever player base info changes.
		UpdatePanel ();
		UpdateBtnSigninStat ();
		return null;
	}
}
