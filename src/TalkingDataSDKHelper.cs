/*
 * Reports player, single-mode level and item events to the TalkingData analytics SDK through a
 * lazily created singleton. InitSDK registers the account from InfoManager's current player and
 * has to run before the other calls, which rely on the SDK knowing the player. SingleModeEnter and
 * SingleModeCompleted both build the mission name with GetSingleModeChapterName, so a level's
 * begin and result are reported under the same key.
 */
using UnityEngine;
using LitJson;

public class TalkingDataSDKHelper {
    private static TalkingDataSDKHelper instance;
    public TalkingDataSDKHelper() { }

    public static TalkingDataSDKHelper Instance
    {
        get
        {
            if ( instance == null )
            {
                instance = new TalkingDataSDKHelper();
            }
            return instance;
        }
    }
    public PlayerInfo CurInfo{
		get
		 {
			return InfoManager.Instance.CurPlayerInfo;
		}
	}
	/// <summary>
	/// 通知SDK用户的唯一ID。
	/// </summary>
	TDGAAccount _originPlayerCount;
	public TDGAAccount OriginPlayerCount{
		get{
			return _originPlayerCount;
		}
	}
	public void InitSDK()
	{
		// The account ID, level and name are copied once from CurPlayerInfo, so that info must
		// already be loaded when this runs.
		_originPlayerCount = TDGAAccount.SetAccount(CurInfo.PlayerID.ToString());
		_originPlayerCount.SetLevel(CurInfo.PlayerLevel);
		_originPlayerCount.SetAccountName(CurInfo.PlayerName);
		_originPlayerCount.SetAccountType(AccountType.REGISTERED);
	}
	/// <summary>
	/// 点击单人模式小怪时调用
	/// </summary>
	/// <param name="curData">Current data.</param>
	public  void SingleModeEnter(BaseDataConfig.SingleModeConfigData.keyValueData curData){
		string tempName = GetSingleModeChapterName(curData);
		//通知SDK用户开始一关活动。可以按情况调用多次。
		TDGAMission.OnBegin(tempName);
	}
	public void SingleModeCompleted(BattleGameCompleteInfo compInfo){
		if (compInfo.CompleteGameMode == GameConst.GameMode.kMatchmakingSolo) {

					// The name is rebuilt from PrevSingleModeData. It matches the begin event only
					// if that data still describes the level passed to SingleModeEnter.
					BaseDataConfig.SingleModeConfigData.keyValueData curData = InfoManager.Instance.PrevSingleModeData;
					string tempName = GetSingleModeChapterName(curData);

					// The player counts as winning only if their ID is in WinnerList. Otherwise
					// the failure is reported with a fixed reason string.
					if(compInfo.WinnerList.Contains(InfoManager.Instance.CurPlayerInfo.PlayerID))
						TDGAMission.OnCompleted(tempName);
					else
						TDGAMission.OnFailed(tempName, "暂不开放");
		}
	}
	public void MallPurchasePackage(MallPurchaseCardBag bag, int bagCount){
		// Only gold-priced bags are reported, so purchases in other currencies send no event.
		if (bag.MoneyType == GameConst.MoneyType.kGold) {
			ShopItemInfo tempItemInfo = MallManager.Instance.GetShopItemInfo(bag.ShopItemID);
			BaseDataConfig.ShopItemConfigData.KeyValueData curData = BaseDataConfig.Ins.ShopItemConfig.GetShopItemConfigData(tempItemInfo.ShopItemID);
			// The name is the localized name under key "item_tag_" plus ItemID, then "x" and the
			// display count. For example, ItemID 7 with count 10 gives the localized item_tag_7
			// name followed by "x10".
			string tempName = LanguageManager.Instance.GetMessageData(
					"ItemMsg",
					string.Format("{0}{1}", "item_tag_", curData.ItemID),
					GameMsgConst.Key.name.ToString()) +"x"+curData.DisplayItemCount.ToString();
		    int tempVirtualCurrencyAmount =  bag.ItemInfo.GetPrice(bag.MoneyType);
			TDGAItem.OnPurchase(tempName, bagCount, tempVirtualCurrencyAmount);
		
		}

	}
	public void OpenPackage(int packageType){
		int tempItemId = 0;
		// Package types 1, 3, 4, 5 and 6 map to item IDs 11 to 15. Type 2 or any other value
		// leaves the ID at 0, so the lookup key becomes "item_tag_0".
		switch(packageType){
		case 1:
			tempItemId = 11;
			break;
		case 3:
			tempItemId = 12;
			break;
		case 4:
			tempItemId = 13;
			break;
		case 5:
			tempItemId = 14;
			break;
		case 6:
			tempItemId = 15;
			break;
		}
		string tempName = LanguageManager.Instance.GetMessageData(
							"ItemMsg",
							string.Format("{0}{1}", "item_tag_", tempItemId),
							GameMsgConst.Key.name.ToString());
		TDGAItem.OnUse(tempName, 1);
	}

	private string GetSingleModeChapterName(BaseDataConfig.SingleModeConfigData.keyValueData curData){
	
		SingleModeChapter curChapter = curData.kChapter;
		string factionStr = string.Empty;
		// kNone, kNewBie and any unlisted chapter get no faction prefix, so the name is just the
		// level number.
		switch (curChapter) {
		case SingleModeChapter.kNone:
			break;
		case SingleModeChapter.kNewBie:
			break;
		case SingleModeChapter.kShu:
			factionStr = "蜀国-";
			break;
		case SingleModeChapter.kWei:
			factionStr = "魏国-";
			break;
		case SingleModeChapter.kWu:
			factionStr = "吴国-";
			break;
		}
		// The level is kServerID minus the chapter's numeric value times 100. For example, a
		// chapter value of 2 and kServerID 205 give level 5, so the name is the faction prefix
		// followed by 5.
		int curLevel = curData.kServerID - (int)curChapter*100;
		string tempName = string.Format("{0}{1}",factionStr, curLevel);
		return tempName;
	}
}	
