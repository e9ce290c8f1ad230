/*
 * Converts a server player profile into per-player battle state: flags, card lists, points and
 * round results. Hand and discard lists are sorted with BattleInfo.SrotCardFunc on construction.
 * Leader cards keep server order, so the first one is what LeaderCardID and CardSetFaction report.
 * BattleInfo replaces the whole object on each profile update and calls ClearCardData when the
 * battle is cleared.
 */
using System;
using System.Collections.Generic;

using s2c = SprotoType.s2c;

public class BattlePlayerInfo
{

	public int PlayerID;
	
	public bool IsController;
	
	public bool IsDeath;
	
	public List<BattleCardInfo> HandCardInfoList;
	
	public List<BattleCardInfo> DiscardedCardInfoList;
	
	public bool IsQuit;
	
	public bool IsLeave;
	
	public int PlayerRound;
	
	public int LastCardNum;
	
	public int RoundPower;
	
	public int TotalPoint;
	
	public List<BattleCardInfo> LeaderCardList;
	
	public List<int> UnusedLeaderCardList;
	
	public int TurnCount;
	
	public bool IsPassed;
	
	public List<bool> WinRound;
	
	public BattlePlayerInfo(s2c.gameplay_player_profile baseInfo)
	{
		this.PlayerID = (int)baseInfo.player_id;
		this.IsController = baseInfo.is_controller;
		this.IsDeath = baseInfo.death;
		
		BattleCardInfo cardInfo;
		List<s2c.gameplay_card_profile> cardList;
		
		// Capacity matches the incoming count, or 0 when the hand is absent, so the list exists
		// either way.
		this.HandCardInfoList = new List<BattleCardInfo>(baseInfo.HasHand ? baseInfo.hand.Count : 0);
		if (baseInfo.HasHand)
		{
			cardList = baseInfo.hand;
			for (int index = 0, count = cardList.Count; index < count; ++index)
			{
				cardInfo = new BattleCardInfo(cardList[index]);
				HandCardInfoList.Add(cardInfo);
			}
			
			HandCardInfoList.Sort(BattleInfo.SrotCardFunc);
		}
		
		this.DiscardedCardInfoList = new List<BattleCardInfo>(baseInfo.HasDiscarded_card ? baseInfo.discarded_card.Count : 0);
		if (baseInfo.HasDiscarded_card)
		{
			cardList = baseInfo.discarded_card;
			for (int index = 0, count = cardList.Count; index < count; ++index)
			{
				cardInfo = new BattleCardInfo(cardList[index]);
				DiscardedCardInfoList.Add(cardInfo);
			}
			
			DiscardedCardInfoList.Sort(BattleInfo.SrotCardFunc);
		}
		
		this.IsQuit = baseInfo.is_quit;
		this.IsLeave = baseInfo.is_leave;
		this.PlayerRound = (int)baseInfo.player_round;
		this.LastCardNum = (int)baseInfo.last_card_num;
		this.RoundPower = (int)baseInfo.round_power;
		this.TotalPoint = (int)baseInfo.total_point;
		
		this.LeaderCardList = new List<BattleCardInfo>(baseInfo.HasLeader_card ? baseInfo.leader_card.Count : 0);
		if (baseInfo.HasLeader_card)
		{
			cardList = baseInfo.leader_card;
			for (int index = 0, count = cardList.Count; index < count; ++index)
			{
				cardInfo = new BattleCardInfo(cardList[index]);
				this.LeaderCardList.Add(cardInfo);
			}
		}
		
		this.UnusedLeaderCardList = Util.ConvertList(baseInfo.unused_leader_card, true);
		
		this.TurnCount = (int)baseInfo.turn_count;
		this.IsPassed = baseInfo.passed;
		
		if (baseInfo.HasWin_round)
		{
			// The incoming list itself is kept, not a copy.
			this.WinRound = baseInfo.win_round;
		}
		else
		{
			this.WinRound = new List<bool>(0);
		}
	}
	
	public int LastPoint
	{
		get 
		{
			int winRoundPoint = 0;
			// If the current turn's entry exists and is false, one point is added, e.g. TotalPoint
			// 1, TurnCount 2, WinRound [true,false] gives 2. Nothing is added when TurnCount is 0.
			if (this.TurnCount > 0 && this.WinRound.Count > (this.TurnCount - 1))
			{
				winRoundPoint = (this.WinRound[this.TurnCount - 1] ? 0 : 1);
			}
			return this.TotalPoint + winRoundPoint;
		}
	}
	
	public int LeaderCardID
	{
		get 
		{ 
			// -1 marks a player with no leader card, and IsMainLeaderCard compares against it.
			return this.LeaderCardList.Count > 0 ? this.LeaderCardList[0].CardID : -1;
		}
	}
	
	public GameConst.CardFaction CardSetFaction
	{
		get 
		{ 
			if (this.LeaderCardList.Count > 0)
			{
				return this.LeaderCardList[0].CardFaction;
			}
			else
			{
				return GameConst.CardFaction.kUnknow;
			}
		}
	}
	
	/// <summary>
	/// Looks in hand, then discard, then leader cards, and returns the first hit.
	/// </summary>
	public bool TryGetBattleCardInfo(int cardID, out BattleCardInfo cardInfo)
	{
		if (BattleManager.Instance.TryGetBattleCardInfo(cardID, HandCardInfoList, out cardInfo))
		{
			return true;
		}
		else if (BattleManager.Instance.TryGetBattleCardInfo(cardID, DiscardedCardInfoList, out cardInfo))
		{
			return true;
		}
		else if (BattleManager.Instance.TryGetBattleCardInfo(cardID, LeaderCardList, out cardInfo))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Assigns new empty lists instead of clearing the old ones, so lists already handed out keep
	/// their old contents.
	/// </summary>
	public void ClearCardData()
	{
		this.HandCardInfoList = new List<BattleCardInfo>(0);		
		this.DiscardedCardInfoList = new List<BattleCardInfo>(0);		
		this.LeaderCardList = new List<BattleCardInfo>(0);
		this.UnusedLeaderCardList = new List<int>(0);		
		this.WinRound = new List<bool>(0);
	}
	
	/// <summary>
	/// Only IDs in UnusedLeaderCardList count as usable; after ClearCardData none do.
	/// </summary>
	public bool IsLeaderCardUsable(int cardID)
	{
		return this.UnusedLeaderCardList.Contains(cardID);
	}
}
