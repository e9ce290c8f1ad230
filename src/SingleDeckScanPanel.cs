/*
 * Shows a read-only preview of one single-mode level: its leader cards in fixed slots, its other
 * cards split into stratagem and unit lists, per-rank card counts, the level text, its rewards,
 * and whether it is playable or its reward already taken. UpdatePanel rebuilds all of this from
 * one config entry and keeps that entry in curData, which OnBtnEnterBattle later reads.
 * SetSingModeTogItem must be called before a non-newbie battle is entered, because that path
 * reaches the deck selection through the stored item. CheckCard is shared between Show, which
 * clears it, and CreateOtherCard, which fills it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class SingleDeckScanPanel : BaseUI {

	public BaseDataConfig.SingleModeConfigData.keyValueData CurData { get {return curData;} }

	[Header("pref")]
	public GameObject CradOtherPref;
	public GameObject cardHeroPref;
	public GameObject GenerRewardPref;
	public Button BtnClose;
	public Button BtnEneterBattle;
	public Text TextGoldCardNum;
	public Text TextBlueCardNum;
	public Text TextGreenCardNum;
	public Text TextTotalCardNum;
	public Text TextCurLevelDes;
	public Image ImageFaction;
	public Transform CardLeaderContainer;
	public Transform CardOtherStaContainer;
	public Transform CardOtherUnitContainer;
	public Transform RewaidContainer;
	[Header("领主牌初始位置")]
	public Transform[] CacheCardLeaderTrans;
	public RectMask2D OtherStaRectMask;
	public RectMask2D OtherUnitRectMask;

	public GameObject HasGetRewardImageGO;


	private BaseDataConfig.SingleModeConfigData.keyValueData curData;
	/// <summary>
	/// Leader items are reused by position across updates and are never destroyed here; extra ones
	/// are only hidden.
	/// </summary>
	private List<DeckCardLeader> cacheDeckLeaderCardListItem = new List<DeckCardLeader>();
	private SingleModeTogItem _singModeTogItemPanel;
	/// <summary>
	/// Tags that already have a card item, so a repeated tag gets one item; it is reset only in
	/// Show(true), not in UpdatePanel.
	/// </summary>
	private List<int> CheckCard = new List<int>();

	/// <summary>
	/// Opening shows a loading tip and delays the base show by 0.1 seconds; closing happens at
	/// once.
	/// </summary>
	public override void Show (bool show)
	{
		if (show) {
			CheckCard.Clear ();
			UIManager.Instance.ShowLoadingTipAnim ("SingleDeckScanPanel");

			Loom.QueueOnMainThreadWithDely (()=>{
				UIManager.Instance.HideLoadingTipAnim("SingleDeckScanPanel");
				base.Show(show);
			},0.1f);
		} else {
			base.Show (show);
		}
	}

	protected override void InitEvent ()
	{
		BtnClose.onClick.AddListener (OnBtnClose);
		BtnEneterBattle.onClick.AddListener (OnBtnEnterBattle);
		base.InitEvent ();
	}

	public void SetSingModeTogItem(SingleModeTogItem item)
	{
		_singModeTogItemPanel = item;
	}

	public void UpdatePanel(BaseDataConfig.SingleModeConfigData.keyValueData data)
	{
		curData = data;
		Util.ClearChild (CardLeaderContainer);
		Util.ClearChild (CardOtherStaContainer);
		Util.ClearChild (CardOtherUnitContainer);

		// Each leader tag is wrapped in a CardInfo with count 1 and laid out in the slots that
		// match how many leaders there are.
		if (data.kLeaderCardTag.Count > 0) {
			List<CardInfo> listInfo = new List<CardInfo> ();
			CardInfo initCardInfo;
			for (int i = 0; i < data.kLeaderCardTag.Count; i++) {
				initCardInfo = new CardInfo (data.kLeaderCardTag [i],1);
				listInfo.Add (initCardInfo);
			}
			CreateLeaderCardItem (listInfo);

			CardConfigData perCardData;
			// The faction icon comes from the first leader tag only.
			CardConfig.Instance.Get (data.kLeaderCardTag [0], out perCardData);
			ImageFaction.sprite = GenericResourceManager.Instance.GetSprite(UpdateFactionImageName (perCardData.Faction));
		}

		int index = 0;
		int goldCount = 0;
		int silveryCount = 0;
		int bronzeCount = 0;
		// If there are no other cards, the four count texts keep whatever the previous update
		// wrote.
		if (data.kOtherCardTag.Count > 0) {
			for (int i = 0; i < data.kOtherCardTag.Count; i++) {
				index = data.kOtherCardTag [i];//p:配置里的卡牌tag 从1-100这样的数字
				CardConfigData perOtherCradData;
				CardConfig.Instance.Get (index, out perOtherCradData);

				// Ranks are counted before the duplicate check, so repeats count; e.g. tags
				// [5,5,7] with 5 gold and 7 bronze give gold 2, bronze 1, total 3, but only two
				// card items.
				if(perOtherCradData.PowerRank == GameConst.CardPowerRank.kGold){
					goldCount++;
				}else if(perOtherCradData.PowerRank == GameConst.CardPowerRank.kSilver){
					silveryCount++;
				}else if(perOtherCradData.PowerRank == GameConst.CardPowerRank.kBronze){
					bronzeCount++;
				}
				if(CheckCard.Contains(index)){
					continue;
				}
				// A card that is neither a stratagem nor a unit is counted but gets no item.
				if(perOtherCradData.CardType == GameConst.CardType.kStratagem){
					CreateOtherCard(index,CardOtherStaContainer);
				}else if(perOtherCradData.CardType == GameConst.CardType.kUnit){
					CreateOtherCard(index,CardOtherUnitContainer);
				}
			}
			TextGoldCardNum.text =goldCount.ToString();
			TextBlueCardNum.text =silveryCount.ToString();
			TextGreenCardNum.text =bronzeCount.ToString();
			TextTotalCardNum.text =data.kOtherCardTag.Count.ToString();
		}
		TextCurLevelDes.text = GameMsgManager.GetMsg ("singleMode", string.Format("Single_Mode_{0}_desc",data.kServerID));
		// Child items were just replaced, so clipping and layout are redone for both scrolling
		// lists.
		OtherStaRectMask.PerformClipping ();
		OtherUnitRectMask.PerformClipping ();
		LayoutRebuilder.MarkLayoutForRebuild (CardOtherStaContainer as RectTransform);
		LayoutRebuilder.MarkLayoutForRebuild (CardOtherUnitContainer as RectTransform);
		//创建关卡奖励
		Util.ClearChild(RewaidContainer);
		if (data.CurChapterReward.Length > 0) {
			for (int i = 0; i < data.CurChapterReward.Length; i++) {
				CreateGenerRewatdItem (data.CurChapterReward[i]);
			}
		}

		//判断是否可以点击进入副本
		BtnEneterBattle.interactable = InfoManager.Instance.CurPlayerInfo.HasMissionLevelUnlock (data.kServerID);
		//判断是否已经领取过奖励
		bool btnReward1Enable = InfoManager.Instance.CurPlayerInfo.CanMissionLevelRewardable(data.kServerID);  //这一级是不是可领取奖励
		bool btnReward2Enable = InfoManager.Instance.CurPlayerInfo.HasMissionLevelUnlock (data.kServerID + 1);   //大于这一级是不是可挑战
		bool btnReward3Enable = InfoManager.Instance.CurPlayerInfo.HasMissionLevelUnlock (data.kServerID);   //这一级是不是可挑战
		// The taken-reward mark shows only when this level and the next are unlocked and this
		// level's reward can no longer be claimed.
		bool showGetRewardedFlag = btnReward1Enable == false && btnReward3Enable == true && btnReward2Enable == true;

		if (HasGetRewardImageGO != null) {
			HasGetRewardImageGO.SetActive (showGetRewardedFlag);
		}
	}

	/// <summary>
	/// Items are reused or created per index, then reparented to the chosen slot and reset to its
	/// origin; every leader is drawn grey with a CardInfo count of 0.
	/// </summary>
	void CreateLeaderCardItem(List<CardInfo> dataList)
	{
		int index = 0;
		int maxindex = dataList.Count;
		Transform[] transList = GetTransByListCount (maxindex);
		for (; index < maxindex; index++) {
			DeckCardLeader item = null;

			if (index < cacheDeckLeaderCardListItem.Count) {
				item = cacheDeckLeaderCardListItem [index];
			} else {
				item = UIManager.Instance.CreateUI<DeckCardLeader> (cardHeroPref,transList[index]);
				cacheDeckLeaderCardListItem.Add (item);
			}

			item.transform.SetParent (transList [index]);
			item.transform.localPosition = Vector3.zero;
			item.transform.localRotation = Quaternion.identity;
			CardConfigData perData;
			CardConfig.Instance.Get (dataList[index].cardTag, out perData);
			item.SetCardGrey (true);
			item.SetNotHasInfo (new CardInfo (dataList [index].cardTag,0));
			item.UpdateCardLeaderShow (perData);
			item.Show (true);
		}

		// Cached items beyond the current leader count are hidden rather than removed.
		maxindex = cacheDeckLeaderCardListItem.Count;
		for (; index < maxindex; index++) {
			cacheDeckLeaderCardListItem [index].Show (false);

		}
	}

	/// <summary>
	/// Maps a leader count to slots: 1 uses slot 0, 2 uses slots 3 and 4, 3 uses slots 0 to 2. Any
	/// other count returns three nulls, so CacheCardLeaderTrans needs at least five entries and
	/// more than three leaders cannot be placed.
	/// </summary>
	Transform[] GetTransByListCount(int count){
		Transform[] array = new Transform[3];
		switch (count) {
		case 1:
			array [0] = CacheCardLeaderTrans [0];
			break;
		case 2:
			array [0] = CacheCardLeaderTrans [3];
			array [1] = CacheCardLeaderTrans [4];
			break;
		case 3:
			array [0] = CacheCardLeaderTrans [0];
			array [1] = CacheCardLeaderTrans [1];
			array [2] = CacheCardLeaderTrans [2];
			break;
		default:
			break;
		}
		return array;
	}

	/// <summary>
	/// Builds one grey card item under the given list and records its tag in CheckCard so later
	/// repeats are skipped.
	/// </summary>
	DeckEditeCardItem CreateOtherCard(int cardTag,Transform parent)
	{
		CardConfigData perData;
		CardConfig.Instance.Get (cardTag,out perData);
		DeckEditeCardItem item = UIManager.Instance.CreateUI<DeckEditeCardItem> (CradOtherPref,parent);
		item.Init (this);
		item.UpdateData (perData,true,false);
		item.Show (true);
		item.SetCardGrey (true);

		CheckCard.Add (cardTag);

		return item;
	}

	/// <summary>
	/// Shows the reward's icon and count and tags it as a system item with the same ID and count.
	/// </summary>
	RewardItem CreateGenerRewatdItem(BaseDataConfig.SingleModeConfigData.RewardItem item)
	{
		RewardItem reward = UIManager.Instance.CreateUI<RewardItem> (GenerRewardPref,RewaidContainer);
        reward.UpdateImage(item.ItemIconName);
		reward.UpdateText (item.ItemCount);
		reward.SetCurItemType(GameConst.RewardItemType.SysItem,new SystemItemInfo(item.ItemID,item.ItemCount));
		return reward;
	}

	/// <summary>
	/// Returns the icon name for the three known factions and null for any other.
	/// </summary>
	string UpdateFactionImageName(GameConst.CardFaction faction)
	{
		switch (faction) {
		case GameConst.CardFaction.kWei:
			return "Icon_force_wei";
		case GameConst.CardFaction.kShu:
			return "Icon_force_shu";
		case GameConst.CardFaction.kWu:
			return "Icon_force_wu";
		default:
			break;
		}
		return null;
	}

	void OnBtnClose()
	{
		Show (false);
	}
	void OnBtnEnterBattle()
	{
		// Newbie levels start a guide battle chosen by mission order, and the level is stored as
		// the previous one only if that start succeeds.
		if (curData.kChapter ==SingleModeChapter.kNewBie) {
			if (GuideManager.Instance.StartGuideBattle((GuideConst.GuideBattleLevel)curData.kMissonOrder)) {
				InfoManager.Instance.SetPrevSingleModeData (curData);
			}
		} else {
			// The unlock is checked again here, so a locked level does nothing even if the button
			// was clicked.
			bool hasUnlock = InfoManager.Instance.CurPlayerInfo.HasMissionLevelUnlock (curData.kServerID);
			if (!hasUnlock) {
				return;
			}
			// The mission starts only after a deck is picked; the callback first saves the
			// chapter's faction under "curSingleFac", unknown for chapters other than the three
			// listed.
			_singModeTogItemPanel.SingleModePanel.MainSceneController.ShowMatchSltDeckPanel (() => {
                //>@新增阵营参数:当前的单机难度
			    GameConst.CardFaction curFac = GameConst.CardFaction.kUnknow;
			    switch (curData.kChapter)
			    {
			            case SingleModeChapter.kShu: curFac = GameConst.CardFaction.kShu; break;
                        case SingleModeChapter.kWei: curFac = GameConst.CardFaction.kWei; break;
                        case SingleModeChapter.kWu: curFac = GameConst.CardFaction.kWu; break;
			    }
			    PlayerPrefs.SetInt("curSingleFac", (int)curFac);
				MissionManager.Instance.BeginMissionSoloGame (curData);
				TalkingDataSDKHelper.Instance.SingleModeEnter (curData);
			});
		}
	}

}
