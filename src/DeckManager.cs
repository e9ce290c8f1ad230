/*
 * Tracks the player's card decks, owned cards and the full card catalogue, and sends the server
 * requests that change them. DeckCardSetStat condenses a card collection into totals per power
 * rank and per collection rank. DeckManager caches every card config at Init and builds the
 * catalogue-wide stat from it. Server pushes through UpdateDeckSet and UpdateAvailableCard replace
 * the deck and owned-card lists and rebuild their stats. The query methods read those cached
 * lists, so their answers reflect only the latest push. Reset clears the per-player data but keeps
 * the catalogue cache.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


/// <summary>
/// Counts of cards in a collection, split by power rank (gold, silver, bronze) and by collection
/// rank (1 to 3); a card whose rank falls outside these adds to TotalCount only.
/// </summary>
public struct DeckCardSetStat
{
	public int TotalCount;
	public int GoldCardCount;
	public int SilverCardCount;
	public int BronzeCardCard;
	public int CollectionRankCount_one;
	public int CollectionRankCount_two;
	public int CollectionRankCount_three;
	
	
	/// <summary>
	/// Copies the counts that one deck reports about itself.
	/// </summary>
	public DeckCardSetStat(DeckListObjectInfo info)
	{
		TotalCount = info.GetCardCount();
		GoldCardCount = info.GetCardCount(GameConst.CardPowerRank.kGold);
		SilverCardCount = info.GetCardCount(GameConst.CardPowerRank.kSilver);
		BronzeCardCard = info.GetCardCount(GameConst.CardPowerRank.kBronze);
		
		CollectionRankCount_one = info.GetCardCountByCollectionRank(1);
		CollectionRankCount_two = info.GetCardCountByCollectionRank(2);
		CollectionRankCount_three = info.GetCardCountByCollectionRank(3);
	}
	
	/// <summary>
	/// Sums the counts of several decks; countDuplicate is passed through to each deck's own
	/// counting.
	/// </summary>
	public DeckCardSetStat(List<DeckListObjectInfo> infoList, bool countDuplicate)
	{
		// A struct constructor must assign every field before use, so all counters start at zero
		// here.
		TotalCount = GoldCardCount = SilverCardCount = BronzeCardCard = CollectionRankCount_one = CollectionRankCount_two = CollectionRankCount_three = 0;
		DeckListObjectInfo info;
		for (int i = infoList.Count - 1; i >= 0; --i)
		{
			info = infoList[i];
			TotalCount += info.GetCardCount(countDuplicate);
			GoldCardCount += info.GetCardCount(GameConst.CardPowerRank.kGold, countDuplicate);
			SilverCardCount += info.GetCardCount(GameConst.CardPowerRank.kSilver, countDuplicate);
			BronzeCardCard += info.GetCardCount(GameConst.CardPowerRank.kBronze, countDuplicate);

			CollectionRankCount_one += info.GetCardCountByCollectionRank(1, countDuplicate);
			CollectionRankCount_two += info.GetCardCountByCollectionRank(2, countDuplicate);
			CollectionRankCount_three += info.GetCardCountByCollectionRank(3, countDuplicate);
		}
	}
	
	/// <summary>
	/// Counts each config once, so TotalCount equals the list length even when some entries match
	/// no rank bucket.
	/// </summary>
	public DeckCardSetStat(List<CardConfigData> infoList)
	{
		TotalCount = infoList.Count;
		GoldCardCount = SilverCardCount = BronzeCardCard  = CollectionRankCount_one = CollectionRankCount_two = CollectionRankCount_three = 0;
		CardConfigData configData;
		for (int i = infoList.Count - 1; i >= 0; --i)
		{
			configData = infoList[i];
			if (configData.PowerRank == GameConst.CardPowerRank.kGold)
				++GoldCardCount;
			else if (configData.PowerRank == GameConst.CardPowerRank.kSilver)
				++SilverCardCount;
			else if (configData.PowerRank == GameConst.CardPowerRank.kBronze)
				++BronzeCardCard;
			
			if (configData.CollectionRank == 1)
				++CollectionRankCount_one;
			else if (configData.CollectionRank == 2)
				++CollectionRankCount_two;
			else if (configData.CollectionRank == 3)
				++CollectionRankCount_three;
		}
	}
	
	/// <summary>
	/// With countDuplicate false each distinct card adds 1; with true it adds its cardNum, e.g. an
	/// entry with cardNum 3 adds 3 to TotalCount and 3 to its gold, silver or bronze counter.
	/// </summary>
	public DeckCardSetStat(List<CardInfo> cardInfoList, bool countDuplicate)
	{
		TotalCount = 0;
		GoldCardCount = SilverCardCount = BronzeCardCard  = CollectionRankCount_one = CollectionRankCount_two = CollectionRankCount_three = 0;
		CardConfigData configData;
		CardInfo cardInfo;
		int count = 0;
		for (int i = cardInfoList.Count - 1; i >= 0; --i)
		{
			cardInfo = cardInfoList[i];
			// Entries with zero copies and tags with no config are skipped and add nothing.
			if (cardInfo.cardNum == 0)
				continue;
			
			if (!CardConfig.Instance.Get(cardInfo.cardTag, out configData))
				continue;
			
			count = countDuplicate ? cardInfo.cardNum : 1;
			// This branch is reached only when countDuplicate is true, because otherwise count is
			// already 1.
			if(count == -1) //count ==-1 means has inifed  card num
			{
				// An unlimited entry counts as the duplicate limit of its power rank rather than
				// as -1.
				count = GameConst.GetCardDuplicateLimit(configData.PowerRank);
			}
			TotalCount += count;
			if (configData.PowerRank == GameConst.CardPowerRank.kGold)
				GoldCardCount += count;
			else if (configData.PowerRank == GameConst.CardPowerRank.kSilver)
				SilverCardCount += count;
			else if (configData.PowerRank == GameConst.CardPowerRank.kBronze)
				BronzeCardCard += count;
			
			if (configData.CollectionRank == 1)
				CollectionRankCount_one += count;
			else if (configData.CollectionRank == 2)
				CollectionRankCount_two += count;
			else if (configData.CollectionRank == 3)
				CollectionRankCount_three += count;
		}
	}
	
	/// <summary>
	/// Returns 0 for any power rank other than gold, silver or bronze.
	/// </summary>
	public int GetCardCount(GameConst.CardPowerRank powerRank)
	{
		switch (powerRank)
		{
			case GameConst.CardPowerRank.kGold:
				return GoldCardCount;
			case GameConst.CardPowerRank.kSilver:
				return SilverCardCount;
			case GameConst.CardPowerRank.kBronze:
				return BronzeCardCard;
		}
		return 0;
	}
}


/// <summary>
/// Holds the player's decks, the selected deck, the owned-card list and the cached card catalogue,
/// and wraps the deck and card RPCs.
/// </summary>
public class DeckManager : Manager
{
	private static DeckManager instance;
	/// <summary>
	/// Created on first access.
	/// </summary>
	public static DeckManager Instance
	{
		get
		{
			if (instance == null) 
			{
				instance = new DeckManager();
			}
			return instance;
		}
	}
	
	
	/// <summary>
	/// Rebuilt from scratch on every UpdateDeckSet; the returned list is the live one, not a copy.
	/// </summary>
	private List<DeckListObjectInfo> _deckListObjs = new List<DeckListObjectInfo>();
	public List<DeckListObjectInfo> DeckListObjs { get { return _deckListObjs; }}
	
	private List<CardConfigData> _allCardConfigDataList = new List<CardConfigData>();
	public List<CardConfigData> AllCardConfigDataList { get { return _allCardConfigDataList; } }
	
	
	/// <summary>
	/// Must be an instance found in _deckListObjs; UpdateDeckSet re-resolves it by id after the
	/// list is rebuilt.
	/// </summary>
	private DeckListObjectInfo _selectedDeckSet;
	public DeckListObjectInfo SelectedDeckSet { get { return _selectedDeckSet; }}
	
	
	#region DeckCardSetStat
	
	/// <summary>
	/// Stat of the whole catalogue, built once in CacheCardConfigData.
	/// </summary>
	private DeckCardSetStat _cardSetStatTotal;
	public DeckCardSetStat CardSetStatTotal { get { return _cardSetStatTotal; }}
	
	/// <summary>
	/// Stat of all decks with countDuplicate false, rebuilt in UpdateDeckSet.
	/// </summary>
	private DeckCardSetStat _cardSetStatBuilded;
	public DeckCardSetStat CardSetStatBuilded { get { return _cardSetStatBuilded; }}
	
	/// <summary>
	/// Stat of owned cards with countDuplicate false, so each owned card counts once, rebuilt in
	/// UpdateAvailableCard.
	/// </summary>
	private DeckCardSetStat _cardSetStatAvailable;
	public DeckCardSetStat CardSetStatAvailable { get { return _cardSetStatAvailable; }}
	
	#endregion DeckCardSetStat
	
	
	#region CardInfo
	
	private List<CardInfo> _availableCardInfoList = new List<CardInfo>();
	public List<CardInfo> AvailableCardInfoList { get { return _availableCardInfoList; }}
	/// <summary>
	/// Restored to true by Reset.
	/// </summary>
	private bool _contRecoCard = true ;//auto recommend cards while building
    public bool ContRecoCard { get { return _contRecoCard; } }
	#endregion CardInfo
	

	public override IManager Init()
	{
		// The catalogue must be cached before any query that reads AllCardConfigDataList.
		CacheCardConfigData();
		
		return base.Init();
	}
	
	#region Init
	
	/// <summary>
	/// Copies the config dictionary's values into a list in enumeration order, then derives the
	/// catalogue-wide stat from it.
	/// </summary>
	private void CacheCardConfigData()
	{
		_allCardConfigDataList.Clear();
		Dictionary<int, CardConfigData> allCardConfigDataDic = CardConfig.Instance.AllCardConfigDataDic;
		foreach (CardConfigData configData in allCardConfigDataDic.Values)
		{
			_allCardConfigDataList.Add(configData);
		}
		
		_cardSetStatTotal = new DeckCardSetStat(_allCardConfigDataList);
	}
	protected override void InitEvent()
	{
		base.InitEvent();
		
	}
	#endregion Init

	/// <summary>
	/// Acts as replace-or-add: every entry with the same cardSetId is removed and info is appended
	/// at the end.
	/// </summary>
	public void UpdateDeckListObjectInfo(List<DeckListObjectInfo> List , DeckListObjectInfo info)
	{
		RemoveDeckListObjectInfo(List , info);
		List.Add(info);
	}
	
	/// <summary>
	/// Walks backwards so RemoveAt does not shift unvisited items; removes every match, and does
	/// nothing on a null list.
	/// </summary>
	public void RemoveDeckListObjectInfo(List<DeckListObjectInfo> List , DeckListObjectInfo info)
	{
		if(List != null)
			for (int i = List.Count - 1; i >= 0; i--) 
		{
	        if (List[i].cardSetId == info.cardSetId)
	        {
	            List.RemoveAt(i);
	        }
	    }
	}
		
	/// <summary>
	/// Add a card set
	/// </summary>
	public void AddDeckObj(DeckListObjectInfo setInfo, RpcRspHandler onResponse)
	{
        // Goes through Instance rather than this, so the singleton sends the request.
        Instance.RPCAddPersonalCardSet(setInfo, onResponse);
	}
			
	/// <summary>
	/// Delete a card set
	/// </summary>
	public void DelCardSet(int cardSetID, string cardGroupName, System.Action<bool> delCallback)
	{
		// 删除确认
		UIManager.Instance.ShowDialogConfirmable(GameMsgManager.GetMsg("deck", "deck_del_comfirm_desc",
                                                         cardGroupName), 
		(DialogBase.DialogResult result, object[] args) => { 
		
		// Any result other than Yes closes the dialog without sending a request or calling
		// delCallback.
		if (result != DialogBase.DialogResult.Yes)
		{
			return;			
		}
		
		// Stays null when no callback is given, so the removal is still sent but its response is
		// not read.
		RpcRspHandler handler = null;

        if(null != delCallback)
        {
            handler = (rpcRsp)=>{
		            // The callback gets the server's result flag from the removal response.
		            SprotoType.c2s.system_remove_personal_card_set.response response = rpcRsp as SprotoType.c2s.system_remove_personal_card_set.response;
                    delCallback(response.result);
            };
        }
		
		Instance.RPCRemovePersonalCardSet(cardSetID, handler);
		
		}
		);
       
		
	}

	/// <summary>
	/// Update a card set
	/// </summary>
	public void UpdateDeckObj(int cardSetID, DeckListObjectInfo setInfo, RpcRspHandler onResponse)
	{
        // Forwards to PRCUpdatePersonalCardSet, which sends the whole set, leaders and other cards
        // included.
        Instance.PRCUpdatePersonalCardSet(cardSetID, setInfo, onResponse);
	}
	
	/// <summary>
	/// Replaces all decks with the server's list, restores a selection and recomputes the
	/// built-deck stat.
	/// </summary>
	public void UpdateDeckSet(List<SprotoType.s2c.system_card_set> setInfoList)
	{
		_deckListObjs.Clear();
		if (setInfoList != null)
		{
			DeckListObjectInfo deckListObj;
			for (int i = 0, imax = setInfoList.Count; i < imax; ++i)
			{
				deckListObj = new DeckListObjectInfo(setInfoList[i]);
				_deckListObjs.Add(deckListObj);
			}
		}
		
		// The old selection points at a discarded object, so it is looked up again by id and
		// becomes null if that deck no longer exists.
		if (_selectedDeckSet != null)
			_selectedDeckSet = GetDeckListObjectInfoByID(_selectedDeckSet.cardSetId);
		
		if (_selectedDeckSet == null)
		{
			if (_deckListObjs.Count > 0)
			{
				// Falls back to the stored default id, which itself defaults to the first deck's
				// id; e.g. a stored id of a deleted deck finds nothing and the first deck is
				// chosen.
				string defaultCardSetId = Util.GetString("DefaultCardSetID", _deckListObjs[0].cardSetId.ToString());
				DeckListObjectInfo deckListObj = GetDeckListObjectInfoByID(int.Parse(defaultCardSetId));
				if (deckListObj == null)
					deckListObj = _deckListObjs[0];
				// Selecting also stores this deck's id as the new default.
				SelectDeckSet(deckListObj);
				
				
			}
				
		}
		
		// Recomputed even when the list is empty, giving all-zero counts.
		_cardSetStatBuilded = new DeckCardSetStat(_deckListObjs, false);
	}

	/// <summary>
	/// Replaces the owned-card list with the server's data; cardInfo must not be null.
	/// </summary>
	public void UpdateAvailableCard(List<SprotoType.s2c.card_num_list_info> cardInfo)
	{
        _availableCardInfoList.Clear();
		for(int i = 0, imax = cardInfo.Count; i < imax; ++i)
		{
            _availableCardInfoList.Add(new CardInfo(cardInfo[i]));
		}
		
		_cardSetStatAvailable = new DeckCardSetStat(_availableCardInfoList, false);
	}
	
	public void SelectDeckSet(DeckListObjectInfo info)
	{
		// Reselecting the same instance neither writes the stored default again nor changes
		// anything.
		if (_selectedDeckSet == info)
			return;
		// A null info clears the selection but keeps the previously stored default id.
		if(info != null)	
		Util.SetString ("DefaultCardSetID", info.cardSetId.ToString());
		_selectedDeckSet = info;
	}
	
	/// <summary>
	/// Leaves the selection unchanged when no deck has this id.
	/// </summary>
	public void SelectDeckSet(int setID)
	{
		for (int i = _deckListObjs.Count - 1; i >= 0; --i)
		{
			if (_deckListObjs[i].cardSetId == setID)
			{
				SelectDeckSet(_deckListObjs[i]);
				break;
			}
		}
	}
	/// <summary>
	/// Returns the first deck with a matching id, or null when none matches.
	/// </summary>
	public DeckListObjectInfo GetDeckListObjectInfoByID(int ID)
	{
		if (_deckListObjs.Count < 0)
		{
			return null;
		}
		
		for (int i = 0; i < _deckListObjs.Count; i++)
		{
			if (_deckListObjs [i].cardSetId == ID)
			{
				return _deckListObjs [i];
			}
		}
		return null;
	}

    /// <summary>
    /// Returns kUnknow when the card tag has no config.
    /// </summary>
    public GameConst.CardFaction GetCardFaction(int id)
    {
		CardConfigData config;
        if (CardConfig.Instance.Get(id, out config))
        {
            return config.Faction;
        }
		return GameConst.CardFaction.kUnknow;
    }
	
	/// <summary>
	/// Comparison for List.Sort: card type descending, then power rank descending, then base power
	/// ascending, then tag ascending; e.g. two cards of equal type and rank with powers 3 and 5
	/// sort the power-3 card first.
	/// </summary>
	public int SortCardFunc(CardConfigData a, CardConfigData b)
	{
		if (a.CardType != b.CardType)
			return b.CardType.CompareTo(a.CardType);
		if (a.PowerRank != b.PowerRank)
			return b.PowerRank.CompareTo(a.PowerRank);
		if (a.CardBasePower != b.CardBasePower)
			return a.CardBasePower.CompareTo(b.CardBasePower);
		return a.Tag.CompareTo(b.Tag);
	}
	
	/// <summary>
	/// By faction and type
	/// </summary>
	public List<CardConfigData> GetCardConfigData(GameConst.CardFaction faction, GameConst.CardType cardType)
	{
		List<CardConfigData> resultList = new List<CardConfigData>();
		CardConfigData cardConfigData;
		for (int i = AllCardConfigDataList.Count - 1; i >= 0; --i)
		{
			cardConfigData = AllCardConfigDataList[i];
			if (cardConfigData.Faction == faction && cardConfigData.CardType == cardType)
			{
				resultList.Add(cardConfigData);
			}
		}
		return resultList;

	}
	/// <summary>
	/// 根据阵营类型返回卡牌信息
	/// </summary>
	/// <returns>The card config data in vailue.</returns>
	/// <param name="faction">Faction.</param>
	/// <param name="cardType">Card type.</param>
	public List<CardConfigData> GetCardConfigDataInValiue(GameConst.CardFaction faction, GameConst.CardType cardType)
	{
		List<CardConfigData> resultList = new List<CardConfigData>();
		CardConfigData cardConfigData;
		for (int i = _availableCardInfoList.Count - 1; i >= 0; --i)
		{
			CardConfig.Instance.Get(_availableCardInfoList[i].cardTag, out cardConfigData);
			if (cardConfigData.Faction == faction && cardConfigData.CardType == cardType)
			{
				if(_availableCardInfoList[i].cardNum > 0)
				{
					resultList.Add(cardConfigData);
					
				}
				
			}
		}
		return resultList;
		
	}
	/// <summary>
	/// 按阵营和卡牌类型搜索可用卡牌
	/// </summary>
	/// <param name="faction">Faction.</param>
	/// <param name="cardType">Card type.</param>
	public List<CardInfo> GetCardInfoInVailue(GameConst.CardFaction faction, GameConst.CardType cardType)
	{
		List<CardInfo> resultList = new List<CardInfo>();
		CardConfigData cardConfigData;
		for (int i = _availableCardInfoList.Count - 1; i >= 0; --i)
		{
			CardConfig.Instance.Get(_availableCardInfoList[i].cardTag, out cardConfigData);
			if (cardConfigData.Faction == faction && cardConfigData.CardType == cardType)
			{
				if (_availableCardInfoList[i].cardNum > 0)
				{
					resultList.Add(_availableCardInfoList[i]);
				}
				
			}
		}
		return resultList;
		
	}
	/// <summary>
	/// By the faction get card list
	/// </summary>
	public List<CardInfo> GetCardInfoInVailueByFac(GameConst.CardFaction faction)
	{
		List<CardInfo> resultList = new List<CardInfo>();
		CardConfigData cardConfigData;
		for (int i = _availableCardInfoList.Count - 1; i >= 0; --i)
		{
			CardConfig.Instance.Get(_availableCardInfoList[i].cardTag, out cardConfigData);
			if (cardConfigData.Faction == faction )
			{
				if (_availableCardInfoList[i].cardNum > 0)
				{
					for (int x = 0;x<_availableCardInfoList[i].cardNum ;x++ )
					{
						resultList.Add(new CardInfo(_availableCardInfoList[i].cardTag,1));
					}
					
				}
				
			}
		}
		return resultList;
		
	}
	/// <summary>
	/// 根据卡牌的tag获取可用卡包牌用cardinfo
	/// </summary>
	/// <param name="cardTag"></param>
	public CardInfo GetAvailableCard(int cardTag)
	{
		
		if (_availableCardInfoList != null)
		{
			for (int i = _availableCardInfoList.Count - 1; i >= 0; i--)
			{
				if (_availableCardInfoList[i].cardTag == cardTag)
				{
					return _availableCardInfoList[i];
				}
			}
		}
		return new CardInfo(cardTag,0);
		
	}
	
	/// <summary>
	/// 获取所有不拥有的卡包牌
	/// </summary>
	/// <returns>The unavailable cards.</returns>
	public List<CardConfigData> GetUnAvaliableCard()
	{
		List<CardConfigData> ava  = new List<CardConfigData>();
		List<int> hasCardTags = new List<int>();
		for (int i = 0 ; i< _availableCardInfoList.Count ; i++)
		{
			if(_availableCardInfoList[i].cardNum <= 0)
				continue;
			hasCardTags.Add(_availableCardInfoList[i].cardTag);
		}
		for ( int i =0 ; i<_allCardConfigDataList.Count ; i++)
		{
			if(hasCardTags.Contains(_allCardConfigDataList[i].Tag))
				continue ;
			ava.Add(_allCardConfigDataList[i]);
		}
		
		return ava ;
	}
	
	/// <summary>
	/// Gets the card total number by hidden card; ingore the hidden cards if isHidden is false;
	/// </summary>
	/// <returns>The card total number hidden.</returns>
	/// <param name="isHidden">If set to <c>true</c> is hidden.</param>
	public int GetCardTotalNumHidden(bool isHidden)
	{
		int totalNum = 0;
		for (int i = 0; i < _allCardConfigDataList.Count ; i++)
		{
			if(_allCardConfigDataList[i].IsHidden == isHidden)
				totalNum ++;
		}
		return totalNum;
		
	}
	
	/// <summary>
	/// Gets the card total number hidden by available cards;
	/// </summary>
	/// <returns>The ava card total number hidden.</returns>
	/// <param name="isHidden">If set to <c>true</c> is hidden.</param>
	public int GetAvaCardTotalNumHidden(bool isHidden)
	{
		int totalNum = 0;
		CardConfigData cardConfigData;
		for (int i = 0; i < _availableCardInfoList.Count ; i++)
		{
			CardConfig.Instance.Get(_availableCardInfoList[i].cardTag, out cardConfigData);
			
			if(cardConfigData.IsHidden == isHidden)
				totalNum ++;
		}
		return totalNum;
	}
	
	
	/// <summary>
	/// True only if an owned entry with this tag has a positive count; stops at the first such
	/// entry.
	/// </summary>
	public bool CheckHasCard(int cardTag)
	{
		bool hasCard = false;
		for (int i = 0; i< _availableCardInfoList.Count ; i++)
		{
			if(cardTag == _availableCardInfoList[i].cardTag)
			{
				if(_availableCardInfoList[i].cardNum > 0)
				{
					hasCard = true;
					break;
				}
				
			}
		}
		return hasCard;
	}
	
	/// <summary>
	/// By the dataLists search the Card powerRank
	/// </summary>
	public List<CardConfigData> GetCardConfigByPowrank(List<CardConfigData> dataLists , GameConst.CardPowerRank rank)
	{
		List<CardConfigData> cardlist = new List<CardConfigData>();
		if(dataLists.Count > 0)
		{
			for (int i = 0; i < dataLists.Count ; i++)
			{
				if(dataLists[i].PowerRank == rank)
				{
					cardlist.Add(dataLists[i]);
				}
			}
		}
		return cardlist;
	}
	/// <returns>The card config by powranmilt.</returns>
	/// <param name="infolist">Infolist.</param>
	/// <param name="rank">Rank.</param>
	public List<CardConfigData> GetCardConfigByPowranMilt(List<CardInfo> infolist , GameConst.CardPowerRank rank)
	{
		List<CardConfigData> cardlist = new List<CardConfigData>();
		CardConfigData cardConfigData;
		for (int i = 0; i < infolist.Count ; i++)
		{
			CardConfig.Instance.Get(infolist[i].cardTag, out cardConfigData);
			if(cardConfigData.PowerRank == rank)
			{
				cardlist.Add(cardConfigData);
			}
		}
		return cardlist;
	}
	//set card auto rec while build
	public void SetContRecoCardSta( bool val)
	{
		_contRecoCard = val;
	}
	
	#region RPC
	
	/// <summary>
	/// Converts the deck into the protocol card set, copying tag and count of each leader and other
	/// card, and sends it; onResponse receives the reply.
	/// </summary>
	public void RPCAddPersonalCardSet(DeckListObjectInfo setInfo, RpcRspHandler onResponse)
	{
		SprotoType.c2s.system_add_personal_card_set.request request = new SprotoType.c2s.system_add_personal_card_set.request();
		SprotoType.c2s.system_card_set cardSet = new SprotoType.c2s.system_card_set();
		cardSet.leader = new List<SprotoType.c2s.system_card_set_item>();
		cardSet.other = new List<SprotoType.c2s.system_card_set_item>();
		cardSet.default_leader = setInfo.defaultLeader;
		cardSet.card_set_name = setInfo.cardGroupName;
		for (int i = 0; i < setInfo.leader.Count; ++i)
		{
			SprotoType.c2s.system_card_set_item csi = new SprotoType.c2s.system_card_set_item();
			csi.card_tag = setInfo.leader[i].cardTag;
			csi.num = setInfo.leader[i].cardNum;
			cardSet.leader.Add(csi);
		}
		for (int i = 0; i < setInfo.other.Count; ++i)
		{
			SprotoType.c2s.system_card_set_item csi = new SprotoType.c2s.system_card_set_item();
			csi.card_tag = setInfo.other[i].cardTag;
			csi.num = setInfo.other[i].cardNum;
			cardSet.other.Add(csi);
		}
		request.card_set_info = cardSet;
		
		NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_add_personal_card_set>(request, onResponse);
	}
	
	
	
	public void RPCRemovePersonalCardSet(int cardSetID, RpcRspHandler onResponse)
	{
		SprotoType.c2s.system_remove_personal_card_set.request request = new SprotoType.c2s.system_remove_personal_card_set.request();
		request.card_set_id = cardSetID;
		NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_remove_personal_card_set>(request, onResponse);
	}
	
	/// <summary>
	/// Same conversion as RPCAddPersonalCardSet, plus the id of the set being replaced.
	/// </summary>
	public void PRCUpdatePersonalCardSet(int cardSetID, DeckListObjectInfo setInfo, RpcRspHandler onResponse)
	{
		SprotoType.c2s.system_update_personal_card_set.request request = new SprotoType.c2s.system_update_personal_card_set.request();
		request.card_set_id = cardSetID;
		SprotoType.c2s.system_card_set cardSet = new SprotoType.c2s.system_card_set();
		cardSet.default_leader = setInfo.defaultLeader;
		cardSet.card_set_name = setInfo.cardGroupName;
		cardSet.leader = new List<SprotoType.c2s.system_card_set_item>();
		cardSet.other = new List<SprotoType.c2s.system_card_set_item>();
		for (int i = 0; i < setInfo.leader.Count; ++i)
		{
			SprotoType.c2s.system_card_set_item csi = new SprotoType.c2s.system_card_set_item();
			csi.card_tag = setInfo.leader[i].cardTag;
			csi.num = setInfo.leader[i].cardNum;
			cardSet.leader.Add(csi);
		}
		for (int i = 0; i < setInfo.other.Count; ++i)
		{
			SprotoType.c2s.system_card_set_item csi = new SprotoType.c2s.system_card_set_item();
			csi.card_tag = setInfo.other[i].cardTag;
			csi.num = setInfo.other[i].cardNum;
			cardSet.other.Add(csi);
		}
		request.card_set_info = cardSet;
		
		NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_update_personal_card_set>(request, onResponse);
	}
	
	//compose a card
	public void RPCComposeCard(int cardTag, RpcRspHandler onResponse)
	{
        SprotoType.c2s.system_compose_card.request request = new SprotoType.c2s.system_compose_card.request();
        request.card_tag = cardTag;
	    
		NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_compose_card>(request, onResponse);
	}
	
	//decompose cards
	public void RPCDecomposeCard(List<CardInfo> cardList, RpcRspHandler onResponse)
    {
        SprotoType.c2s.system_decompose_card.request request = new SprotoType.c2s.system_decompose_card.request();
		if (cardList != null)
        {
			request.decompose_info = new List<SprotoType.c2s.system_decompose_card.request.decompose_item>(cardList.Count);
			SprotoType.c2s.system_decompose_card.request.decompose_item decomposeItem;
			for (int i = cardList.Count - 1; i >= 0; --i)
			{
				decomposeItem = new SprotoType.c2s.system_decompose_card.request.decompose_item();
				decomposeItem.card_tag = cardList[i].cardTag;
				decomposeItem.num = cardList[i].cardNum;
				request.decompose_info.Add(decomposeItem);
			}
        }
		
		NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_decompose_card>(request, onResponse);
    }
	//dust to stone
	public void RPCTransformDust2Stone(int stoneNum, RpcRspHandler onResponse)
    {
        SprotoType.c2s.system_tranform_dust_to_stone.request request = new SprotoType.c2s.system_tranform_dust_to_stone.request();
        request.num = stoneNum;
		NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_tranform_dust_to_stone>(request, onResponse);
    }
	#endregion RPC

	/// <summary>
	/// Returns the copies of each owned card above its rank's duplicate limit; e.g. with a limit of
	/// 2 and cardNum 5 it returns that tag with count 3.
	/// </summary>
	public List<CardInfo> GetExtraCard()
	{
		List<CardInfo> cardInfoList = new List<CardInfo>();
		var list = Instance.AvailableCardInfoList;
		
		for (int i = list.Count - 1; i >= 0; --i)
		{
			CardInfo cardInfo = list[i];
			// Unlimited entries have no surplus.
			if (cardInfo.cardNum == -1)
				continue;
			
			CardConfigData configData;
			if (!CardConfig.Instance.Get(cardInfo.cardTag, out configData))
				continue;
			
			int duplicate = GameConst.GetCardDuplicateLimit(configData.PowerRank);
			if (cardInfo.cardNum > duplicate)
			{
				cardInfoList.Add(new CardInfo(cardInfo.cardTag, cardInfo.cardNum - duplicate));
			}
		}
		return cardInfoList;
	}
	
	/// <summary>
	/// Clears player-specific data but keeps the catalogue cache and the three stats as they were.
	/// </summary>
	public override void Reset ()
	{
		_deckListObjs.Clear();
		_selectedDeckSet = null;
		
		_availableCardInfoList.Clear();


		_contRecoCard = true;

		base.Reset();
	}
}
