/*
 * Holds the client-side state of one battle, built from the startup message and then refreshed
 * piece by piece by server messages: player profiles, process-area cards, field effects, available
 * actions and the current event. Update methods replace whole collections rather than merging, so
 * each message acts as a full snapshot of its part. Most availability checks loop over the
 * available actions and return true on the first action that accepts the card, target or field.
 * Self and enemy are resolved by comparing player IDs with
 * BattleManager.Instance.BattlePlayerIDSelf, which must be set before construction.
 */
using System;
using System.Collections.Generic;

using s2c = SprotoType.s2c;

public class BattleInfo
{
	/// <summary>
	/// Created on the first profile update. Entries are replaced by player ID, so each player
	/// appears at most once.
	/// </summary>
	private List<BattlePlayerInfo> _battlePlayerInfoList;

	private BattlePlayerInfo _playerInfoSelf = null;

	/// <summary>
	/// Holds the last non-self profile assigned, so with more than two players only one of the
	/// others is reachable here.
	/// </summary>
	private BattlePlayerInfo _playerInfoEnemy = null;

	private BattleEventInfo _eventInfo;

	/// <summary>
	/// Kept sorted by Position ascending after each update.
	/// </summary>
	private List<BattleCardInfo> _processAreaCardInfoList = new List<BattleCardInfo>();
	
	/// <summary>
	/// Replaced by EnterIdle or UpdateBattleAction, and kept in the order the server sent.
	/// </summary>
	private List<BattleActionInfo> _availableActionList = new List<BattleActionInfo>();
	
	private List<BattleFieldEffectInfo> _fieldEffectInfoList = new List<BattleFieldEffectInfo>();

	private bool _isInBattle = false;
	
	/// <summary>
	/// One entry per startup addition record, looked up by playerID in GetStartUpAddtionInfo.
	/// </summary>
	private List<StartUpAddtionInfo> _curStartUpAddtionInfo = new List<StartUpAddtionInfo>();

	/// <summary>
	/// Reset to false on construction, and only SetLogGameStart changes it afterwards.
	/// </summary>
	private bool _logGameStart = false;

	// Battle
	private int _startGameTimeStamp = 0;

	private GameConst.GameMode _gameMode = GameConst.GameMode.kMatchmakingNormal;

	// Round
	private int _roundTimeout = 0;

	/// <summary>
	/// Start point, in Kernel.Instance.LogicTime units, from which RoundLeftTime counts down. It is
	/// always set together with _roundTimeout.
	/// </summary>
	private int _idleStartTimeStamp = 0;

	/// <summary>
	/// Set by UpdateStartRound, EnterIdle or UpdateEventInfo, whichever ran last.
	/// </summary>
	private int _curIdlePlayerID = 0;
	
	/// <summary>
	/// Additions are copied first, then profiles. The profile step needs BattlePlayerIDSelf already
	/// set; if no profile matches it, every profile lands in _playerInfoEnemy.
	/// </summary>
	public BattleInfo(s2c.gameplay_startup.request baseInfo)
	{
		for (int i = 0; i < baseInfo.addtion_info.Count; ++i)
		{
			StartUpAddtionInfo addtion = new StartUpAddtionInfo(baseInfo.addtion_info[i]);
			_curStartUpAddtionInfo.Add(addtion);
		}
		
		UpdatePlayerInfo(baseInfo.profile_list);

		_isInBattle = baseInfo.in_battle;
		
		_startGameTimeStamp = (int)baseInfo.start_time;
		_gameMode = (GameConst.GameMode)baseInfo.game_mode;
		
		SetLogGameStart(false);
	}

	/// <summary>
	/// Like the other list properties, returns the live list rather than a copy, so a caller that
	/// changes it changes this object's state.
	/// </summary>
	public List<BattlePlayerInfo> PlayerInfoList
	{
		get { return _battlePlayerInfoList;} 
	}

	public BattlePlayerInfo PlayerInfoSelf
	{
		get { return _playerInfoSelf;} 
	}
	
	public BattlePlayerInfo PlayerInfoEnemy
	{
		get { return _playerInfoEnemy;} 
	}
	
	public List<BattleCardInfo> ProcessAreaCardInfoList
	{
		get { return _processAreaCardInfoList;}
	}
	
	public List<BattleActionInfo> AvailableActionList
	{
		get { return _availableActionList;}
	}
	
	public List<BattleFieldEffectInfo> FieldEffectInfoList
	{
		get { return _fieldEffectInfoList;}
	}

    public BattleEventInfo EventInfo
    {
        get { return _eventInfo; }
    }
	
	public bool IsInBattle
	{
		get { return _isInBattle;}
	}
	
	public List<StartUpAddtionInfo> CutStartUpAddtionInfo
	{
		get{ return _curStartUpAddtionInfo;}
	}

	public bool LogGameStart
	{
		get { return _logGameStart;}
	}
	
	public int StartGameTimeStamp
	{
		get { return this._startGameTimeStamp;}
	}

	public GameConst.GameMode CurGameMode
	{
		get { return this._gameMode;}
	}

	public int RoundTimeout
	{
		get { return this._roundTimeout;}
	}
	
	// 逻辑时间校准表现时间
	public int RoundLeftTime
	{
		get
		{
		    // Elapsed logic time since the idle or event start is subtracted from the timeout and
		    // clamped at zero. For example, timeout 30, start 100 and LogicTime 112 give 18, while
		    // at LogicTime 140 the raw -10 becomes 0.
		    int leftTime = this._roundTimeout - (Kernel.Instance.LogicTime - this._idleStartTimeStamp);
		    if (leftTime < 0)
		    {
		        leftTime = 0;
		    }
		    return leftTime;
		}
	}

	public int CurRoundPlayerID
	{
		get { return _curIdlePlayerID;}
	}
	
	public bool IsCanContinue
	{
		// True only while the latest action list contains a kContinue action.
		get { return this.HasBattleAction(GameConst.BattleAction.kContinue); }
	}
	
	//-----------------Interface--------------------------
	public void	SetLogGameStart(bool value)
	{
		_logGameStart = value;
	}

	public void UpdatePlayerInfo(s2c.gameplay_update_profile.request info)
	{
		UpdatePlayerInfo(info.profile);
	}
	
	/// <summary>
	/// Re-resolves self and enemy from the existing list without new data. Because the scan runs
	/// from the end, the non-self entry with the lowest index ends up as the enemy when there are
	/// several.
	/// </summary>
	public void UpdatePlayerInfo()
	{
		for (int i = _battlePlayerInfoList.Count -1; i >= 0; --i)
		{
			BattlePlayerInfo playerInfo = _battlePlayerInfoList[i];
			if (playerInfo.PlayerID == BattleManager.Instance.BattlePlayerIDSelf)
			{
				_playerInfoSelf = playerInfo;
			}
			else
			{
				_playerInfoEnemy = playerInfo;
			}
		}
	}
	
	/// <summary>
	/// The list is cleared first, so a null argument empties the process area. Sorting uses
	/// SortCardPosFunc, and List.Sort is not stable, so cards with equal Position may come out in
	/// any order.
	/// </summary>
	public void UpdateProcessAreaCardInfo(List<s2c.gameplay_card_profile> cardInfoList)
	{
		this._processAreaCardInfoList.Clear();
		if (cardInfoList != null)
		{
			for(int i = 0, count = cardInfoList.Count; i < count; ++i)
			{
				s2c.gameplay_card_profile baseInfo = cardInfoList[i];
				this._processAreaCardInfoList.Add(new BattleCardInfo(baseInfo));
			}
			
			_processAreaCardInfoList.Sort(SortCardPosFunc);
		}
	}

	/// <summary>
	/// A null list clears all field effects.
	/// </summary>
	public void UpdateBattleFieldInfo(List<s2c.gameplay_field_effect> fieldInfoList)
	{
		_fieldEffectInfoList.Clear();
		if (fieldInfoList != null)
		{
			for (int i = 0, count = fieldInfoList.Count; i < count; ++i)
			{
				BattleFieldEffectInfo info = new BattleFieldEffectInfo(fieldInfoList[i]);
				_fieldEffectInfoList.Add(info);
			}
		}
	}
	
	/// <summary>
	/// Only changes whose round it is. The timeout and its start point stay as the last EnterIdle
	/// or event set them.
	/// </summary>
	public void UpdateStartRound(s2c.gameplay_log_startround.request info)
	{
		this._curIdlePlayerID = (int)info.player_id;
	}

	/// <summary>
	/// Sets the current player, the timeout and its start point for RoundLeftTime, then replaces
	/// the action list from the same message.
	/// </summary>
	public void EnterIdle(s2c.gameplay_enter_idle.request info)
	{
		this._curIdlePlayerID = (int)info.player_id;
		this._roundTimeout = (int)info.timeout;
		this._idleStartTimeStamp = (int)info.start_click;
		
		UpdateBattleAction(info.avilable_action);
	}

	/// <summary>
	/// A null argument leaves no actions, so every availability check then returns false.
	/// </summary>
	public void UpdateBattleAction(List<s2c.gameplay_avilable_action> actions)
	{
		_availableActionList.Clear();
		
		if (actions != null)
		{
			actions.ForEach((s2c.gameplay_avilable_action action) =>
			{
				_availableActionList.Add(new BattleActionInfo(action));
			});
		}
	}

    /// <summary>
    /// An event also restarts the round timer with its own player, timeout and start click,
    /// overriding the values from EnterIdle.
    /// </summary>
    public void UpdateEventInfo(s2c.gameplay_response_to_event.request info)
    {
        _eventInfo = new BattleEventInfo(info);
        _curIdlePlayerID = _eventInfo.PlayerID;
        _roundTimeout = _eventInfo.Timeout;
        _idleStartTimeStamp = _eventInfo.StartClick;
    }

    /// <summary>
    /// Replaces the event with a default-constructed info rather than null, so EventInfo can still
    /// be dereferenced afterwards.
    /// </summary>
    public void ClearEventInfo()
    {
        _eventInfo = new BattleEventInfo();
    }
	
	public BattlePlayerInfo GetPlayerInfo(int playerID)
	{
		return this.GetPlayerInfo(playerID, true);
	}
	
	/// <summary>
	/// Searches from the end and returns null when the player is absent. Pass logErr false where
	/// absence is expected, as when replacing profiles.
	/// </summary>
	public BattlePlayerInfo GetPlayerInfo(int playerID, bool logErr)
	{
		BattlePlayerInfo playerInfo = null;
		for (int i = _battlePlayerInfoList.Count -1; i >= 0; --i)
		{
			if(_battlePlayerInfoList[i].PlayerID == playerID)
			{
				playerInfo = _battlePlayerInfoList[i];
				break;
			}
		}
		
		if (logErr && playerInfo == null)
		{
			DYLogger.LogError("GetPlayerInfo fail! playerid= " + playerID);
		}
		
		return playerInfo;
	}
	
	/// <summary>
	/// Returns null when the player has no addition record, and logs no error.
	/// </summary>
	public StartUpAddtionInfo GetStartUpAddtionInfo(int playerID)
	{
		for (int i = _curStartUpAddtionInfo.Count -1; i >= 0; --i)
		{
			if (_curStartUpAddtionInfo[i].playerID == playerID)
			{
				return _curStartUpAddtionInfo[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Never returns null. When nothing matches, a fresh BattleCardInfo is returned, and a CardID
	/// of 0 is what triggers the error log.
	/// </summary>
	public BattleCardInfo GetProcessAreaCardInfo(int cardID, bool logErr)
	{
		BattleCardInfo card = new BattleCardInfo();
		for (int i = _processAreaCardInfoList.Count -1; i >= 0; --i)
		{
			if (_processAreaCardInfoList[i].CardID == cardID)
			{
				card = _processAreaCardInfoList[i];
				break;
			}
		}

		if (logErr && card.CardID == 0)
		{
			DYLogger.LogError("GetProcessAreaCardInfo fail! cardid= " + cardID);
		}
		
		return card;
	}

	// 特定玩家特定区域的卡片
	public List<BattleCardInfo> GetProcessAreaCardInfo(int playerId, GameConst.BattleFieldType field)
	{
		// Keeps process-area order, so the result is also sorted by Position.
		List<BattleCardInfo> result = new List<BattleCardInfo>();
		for(int i = 0, count = _processAreaCardInfoList.Count; i < count; ++i)
		{
			BattleCardInfo info = _processAreaCardInfoList[i];
			if (info.SidePlayerID == playerId && info.CardField == field)
			{
				result.Add(info);
			} 
		}
		
		return result;
	}
	
	/// <summary>
	/// Returns the last effect that matches the player's side and row. With no match it returns a
	/// new info built from fieldInfo, so callers can read FieldEffectTag without a null check.
	/// </summary>
	public BattleFieldEffectInfo GetBattleFieldEffectInfo(BattleFieldTargetInfo fieldInfo)
	{
		BattleFieldEffectInfo effectInfo = new BattleFieldEffectInfo(fieldInfo);
		for (int i = _fieldEffectInfoList.Count -1; i >= 0; --i)
		{
			BattleFieldEffectInfo temp = _fieldEffectInfoList[i];
			if (temp.SidePlayerID == fieldInfo.SidePlayerID
				&& temp.FieldType == fieldInfo.Field)
			{
				effectInfo = temp;
				break;
			}
		}
		return effectInfo;
	}
	
	public bool HasBattleAction(GameConst.BattleAction action)
	{
		BattleActionInfo temp;
		return this.HasBattleAction(action, out temp);
	}

	/// <summary>
	/// If several actions share the type, the one nearest the end wins. When the type is absent,
	/// actionInfo is a new BattleActionInfo rather than null.
	/// </summary>
	public bool HasBattleAction(GameConst.BattleAction action, out BattleActionInfo actionInfo)
	{
		for (int i = _availableActionList.Count -1; i >= 0; --i)
		{
			if (_availableActionList[i].BattleAction == action)
			{
				actionInfo = _availableActionList[i];
				return true;
			}
		}
		actionInfo = new BattleActionInfo();
		return false;
	}
	
	public bool CheckCardAvailable(BattleCardInfo card)
	{
		return CheckCardAvailable(card.CardID);
	}
	
	/// <summary>
	/// True if any available action accepts the card; an empty action list gives false.
	/// </summary>
	public bool CheckCardAvailable(int cardID)
	{
		List<BattleActionInfo> actionList = AvailableActionList;
		for (int i = 0, count = actionList.Count; i < count; ++i)
		{
			BattleActionInfo action = actionList[i];
			if (action.IsAvailableCard(cardID))
			{
				return true;
			}
		}
		
		return false;
	}
	
	public bool CheckAvailableCardTarget(int selectedCardTag, int checkCardID)
	{
		List<BattleActionInfo> actionList = this.AvailableActionList;
		for (int i = 0, count = actionList.Count; i < count; ++i)
		{
			BattleActionInfo action = actionList[i];
			if (action.IsAvailableCardTarget(selectedCardTag, checkCardID))
			{
				return true;
			}
		}
		
		return false;
	}

	public bool HasAvailableCardTarget(int cardTag)
	{
		List<BattleActionInfo> actionList = this.AvailableActionList;
		for (int i = 0, count = actionList.Count; i < count; ++i)
		{
			BattleActionInfo action = actionList[i];
			if (action.HasAvailableCardTarget(cardTag))
			{
				return true;
			}
		}
		
		return false;
	}
	
	public bool CheckFieldAvailable(BattleFieldTargetInfo field)
	{
		List<BattleActionInfo> actionList = this.AvailableActionList;
		for (int i = 0, count = actionList.Count; i < count; ++i)
		{
			BattleActionInfo action = actionList[i];
			if (action.IsAvailableField(field))
			{
				return true;
			}
		}
		
		return false;
	}
	
	public bool HasFieldAvailable()
	{
		List<BattleActionInfo> actionList = this.AvailableActionList;
		for (int i = 0, count = actionList.Count; i < count; ++i)
		{
			BattleActionInfo action = actionList[i];
			if (action.HasAvailableField())
			{
				return true;
			}
		}
		
		return false;
	}
	
	public bool HasFieldEffect(string fieldEffectTag, BattleFieldTargetInfo targetInfo)
	{
		return (this.GetBattleFieldEffectInfo(targetInfo).FieldEffectTag == fieldEffectTag);
	}
	
	/// <summary>
	/// The camp selects self's or the enemy's player ID, so both must already be resolved.
	/// </summary>
	public bool HasFieldEffect(string fieldEffectTag, CampType camp, GameConst.BattleFieldType fieldType)
	{
		BattleFieldTargetInfo targetInfo = new BattleFieldTargetInfo(camp == CampType.kSelf ? PlayerInfoSelf.PlayerID : PlayerInfoEnemy.PlayerID, fieldType);
		return HasFieldEffect(fieldEffectTag, targetInfo);
	}

	/// <summary>
	/// Every tag must be present on every listed field type; for example, one tag and two field
	/// types needs that tag on both rows. Null or empty arrays give false.
	/// </summary>
	public bool HasFieldEffect(string[] fieldEffectTags, CampType camp, GameConst.BattleFieldType[] fieldTypes)
	{
		if (fieldEffectTags != null && fieldEffectTags.Length > 0 && fieldTypes != null && fieldTypes.Length > 0)
		{
			for (int i = fieldEffectTags.Length -1; i >= 0; --i)
			{
				for (int j = fieldTypes.Length -1; j >= 0; --j)
				{
					if (!HasFieldEffect(fieldEffectTags[i], camp, fieldTypes[j]))
					{
						return false;
					}
				}
			}
			return true;
		}
		return false;
	}

	public bool HasCardAllSee(CampType camp, GameConst.CardArea area, List<GameConst.CardType> cardTypes)
	{
		return HasCardAllSee(GetCardInfos(camp, area, cardTypes));
	}
	
	/// <summary>
	/// True if at least one card is visible to all; a null or empty list gives false.
	/// </summary>
	public bool HasCardAllSee(List<BattleCardInfo> cardInfos)
	{
		if (cardInfos != null)
		{
			for (int i = cardInfos.Count -1; i >= 0; --i)
			{
				BattleCardInfo info = cardInfos[i];
				if (info.AllSee)
				{
					return true;
				}
			}
		}
		
		return false;
	}
	
	public bool IsCardHasKeyword(CampType camp, GameConst.CardArea area, List<GameConst.CardType> cardTypes, GameConst.CardKeyWord keyword)
	{
		return IsCardHasKeyword(GetCardInfos(camp, area, cardTypes), keyword);
	}

	public bool IsCardHasKeyword(List<BattleCardInfo> cardInfos, GameConst.CardKeyWord keyword)
	{
		if (cardInfos != null)
		{
			for (int i = cardInfos.Count -1; i >= 0; --i)
			{
				BattleCardInfo info = cardInfos[i];
				if(info.KeywordList.Contains(keyword))
				{
					return true;
				}
			}
		}
		return false;
	}

	public bool IsCardHasKeyword(CampType camp, GameConst.CardArea area, List<GameConst.CardType> cardTypes, List<GameConst.CardKeyWord> keywords)
	{
		return IsCardHasKeyword(GetCardInfos(camp, area, cardTypes), keywords);
	}
	
	/// <summary>
	/// Each keyword must appear on some card, not necessarily the same one: keywords X and Y pass
	/// if one card has X and another has Y. An empty keyword list gives false.
	/// </summary>
	public bool IsCardHasKeyword(List<BattleCardInfo> cardInfos, List<GameConst.CardKeyWord> keywords)
	{
		if (keywords != null && keywords.Count > 0)
		{
			for (int i = keywords.Count -1; i >= 0; --i)
			{
				if(!IsCardHasKeyword(cardInfos, keywords[i]))
				{
					return false;
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Process-area cards are filtered on a copy, so the shared list is left untouched; hand,
	/// discard and leader lists are read in place. The result is built by scanning backwards, so it
	/// comes out in reverse source order. Null or empty cardTypes and unsupported areas give an
	/// empty list.
	/// </summary>
	public List<BattleCardInfo> GetCardInfos(CampType camp, GameConst.CardArea area, List<GameConst.CardType> cardTypes)
	{
		if (cardTypes == null || cardTypes.Count == 0)
		{
			return new List<BattleCardInfo>(0);
		}
		
		List<BattleCardInfo> result = new List<BattleCardInfo>();
		BattlePlayerInfo playerInfo = camp == CampType.kSelf ? PlayerInfoSelf : PlayerInfoEnemy;

		List<BattleCardInfo> temp = null;
		if (area == GameConst.CardArea.kProcessArea)
		{
			temp = new List<BattleCardInfo>(this.ProcessAreaCardInfoList);
			for (int i = temp.Count -1; i >= 0; --i)
			{
				if(temp[i].SidePlayerID != playerInfo.PlayerID)
				{
					temp.RemoveAt(i);
				}
			}
		}
		else if (area == GameConst.CardArea.kDiscard)
		{
			temp = playerInfo.DiscardedCardInfoList;
		}
		else if (area == GameConst.CardArea.kHand)
		{
			temp = playerInfo.HandCardInfoList;
		}
		else if (area == GameConst.CardArea.kLeader)
		{
			temp = playerInfo.LeaderCardList;
		}
		else
		{
			DYLogger.LogError("not support card filter " + camp + " " + area);
			return result;
		}
		
		for (int j = temp.Count -1; j >= 0; --j)
		{
			BattleCardInfo info = temp[j];
			if(cardTypes.Contains(info.CardType))
			{
				result.Add(info);
			}
		}
		
		return result;
	}
	
	public bool IsAvailableFieldTargetForCard(BattleFieldTargetInfo field, BattleCardInfo cardInfo)
	{
		List<BattleActionInfo> actionList = AvailableActionList;
		
		for (int i = 0, count = actionList.Count; i < count; ++i)
		{
			BattleActionInfo action = actionList[i];

			if (action.IsAvailableFieldTargetForCard(field, cardInfo))
			{
				return true;
			}
		}
		
		return false;
	}

    /// <summary>
    /// Needs a current event with a tag and an assign-card-position action before the event channel
    /// decides whether the field is allowed.
    /// </summary>
    public bool IsAvailableFieldForEventCard(BattleFieldTargetInfo field)
    {
        if (string.IsNullOrEmpty(EventInfo.EventTag))
        {
            return false;
        }

        if (!HasBattleAction(GameConst.BattleAction.kAssignCardPosition))
        {
            return false;
        }

        var channelInfo = EventInfo.EventChannel;
        return channelInfo.IsAvailableField(field);
    }

    /// <summary>
    /// Reports the pair count of the first action that needs card-pair selection. If no action
    /// does, it returns false with a count of 0.
    /// </summary>
    public bool CheckNeedSelectPair(out int pairNum)
    {
        var actionList = AvailableActionList;

        for (int i = 0, count = actionList.Count; i < count; ++i)
        {
            var action = actionList[i];
            if (action.IsNeedSelectCardPair())
            {
                pairNum = action.AvailableCardPairNum;
                return true;
            }
        }
        
        pairNum = 0;
        return false;
    }

    /// <summary>
    /// Searches self's cards, then the enemy's, then extra cards carried by available actions.
    /// Process-area cards are looked up separately through GetProcessAreaCardInfo. Both player
    /// infos must be set.
    /// </summary>
    public bool TryGetBattleCardInfo(int cardID, out BattleCardInfo cardInfo)
    {
        var playerInfo = _playerInfoSelf;
        if (playerInfo.TryGetBattleCardInfo(cardID, out cardInfo))
        {
            return true;
        }

        playerInfo = _playerInfoEnemy;
        if (playerInfo.TryGetBattleCardInfo(cardID, out cardInfo))
        {
            return true;
        }

		List<BattleActionInfo> actionList = AvailableActionList;
		for (int i = 0, count = actionList.Count; i < count; ++i)
		{
			BattleActionInfo action = actionList[i];
            if (action.TryGetAdditionCardInfo(cardID, ref cardInfo))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Looks up the card's keeper with error logging, then compares the card with that player's
    /// first leader card. A player with no leader cards yields -1.
    /// </summary>
    public bool IsMainLeaderCard(BattleCardInfo cardInfo)
    {
        BattlePlayerInfo actPlayerInfo = this.GetPlayerInfo(cardInfo.CardKepper);
        return actPlayerInfo.LeaderCardID == cardInfo.CardID;
    }

	/// <summary>
	/// Each incoming profile replaces any existing entry with the same ID. The new entry goes to
	/// the end, so list order follows update order. Non-self profiles become the enemy.
	/// </summary>
	private void UpdatePlayerInfo(List<s2c.gameplay_player_profile> baseInfo)
	{
		if (_battlePlayerInfoList == null)
		{
			_battlePlayerInfoList = new List<BattlePlayerInfo>(baseInfo.Count);
		}

        BattlePlayerInfo tempPlayerInfo;
        BattlePlayerInfo prevPlayerInfo;
        baseInfo.ForEach((s2c.gameplay_player_profile info) =>
        {
            tempPlayerInfo = new BattlePlayerInfo(info);
            
            prevPlayerInfo = this.GetPlayerInfo(tempPlayerInfo.PlayerID, false);
			if (prevPlayerInfo != null)
			{
                _battlePlayerInfoList.Remove(prevPlayerInfo);
			}

			_battlePlayerInfoList.Add(tempPlayerInfo);
			if (tempPlayerInfo.PlayerID == BattleManager.Instance.BattlePlayerIDSelf)
			{
				_playerInfoSelf = tempPlayerInfo;
			}
			else
			{
				_playerInfoEnemy = tempPlayerInfo;
			}
		});
	}

    /// <summary>
    /// Sorts ascending by Position only; cards with the same Position compare as equal.
    /// </summary>
    public static int SortCardPosFunc(BattleCardInfo a, BattleCardInfo b)
    {
        if (a.Position != b.Position)
        {
            return a.Position.CompareTo(b.Position);
        }        
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Orders by CardType descending, then PowerRank descending, then CardBasePower ascending, then
    /// CardID ascending. For example, with equal type and rank, base powers 3 and 5 sort 3 first.
    /// BattlePlayerInfo uses it for hand and discard lists.
    /// </summary>
    public static int SrotCardFunc(BattleCardInfo a, BattleCardInfo b)
    {
        if (a.CardType != b.CardType)
        {
            return b.CardType.CompareTo(a.CardType);
        }
        else if (a.PowerRank != b.PowerRank)
        {
            return b.PowerRank.CompareTo(a.PowerRank);
        }
        else if (a.CardBasePower != b.CardBasePower)
        {
            return a.CardBasePower.CompareTo(b.CardBasePower);
        }
        else
        {
            return a.CardID.CompareTo(b.CardID);
        }
    }

    /// <summary>
    /// Self and enemy are re-resolved first so that card clearing hits the objects currently in the
    /// list. The player entries stay; only their card data, the shared collections and the event
    /// are reset.
    /// </summary>
    public void ClearBattleInfo()
    {
        UpdatePlayerInfo();
        _playerInfoSelf.ClearCardData();
        _playerInfoEnemy.ClearCardData();
        _processAreaCardInfoList.Clear();
        _availableActionList.Clear();
        _fieldEffectInfoList.Clear();
        ClearEventInfo();
    }
}
