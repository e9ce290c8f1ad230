/*
 * Unpacks a use-card log message: who played which card, its card and row targets, where it was
 * placed and on which side, and the target area.
 */
using System.Collections.Generic;

using GConst = GameConst;
using s2c = SprotoType.s2c;

public struct BattleLogUseCardInfo
{
	public int SourcePlayerID;
	public BattleCardInfo CardInfo;
	public List<int> TargetCardList;
	public List<BattleFieldTargetInfo> TargetRowList;
	public GConst.BattleFieldType UseRow;
	public int UsePosition;
	public int SidePlayerID;
	
	public GConst.CardArea TargetArea;
	
	public BattleLogUseCardInfo(s2c.gameplay_log_use_card.request info)
	{
		this.SourcePlayerID = (int)info.source_player_id;
		this.CardInfo = new BattleCardInfo(info.channel);
		this.TargetCardList = Util.ConvertList(info.card_target_list, true);
		// When the message carries no row targets the list is still created empty, so
		// TargetRowList is never null after construction.
		if (info.HasRow_target_list)
		{
			int index = 0;
			int count = info.row_target_list.Count;
			this.TargetRowList = new List<BattleFieldTargetInfo>(count);
			for (; index < count; ++index)
			{
				this.TargetRowList.Add(new BattleFieldTargetInfo(info.row_target_list[index]));
			}
		}
		else
		{
			this.TargetRowList = new List<BattleFieldTargetInfo>(0);
		}
		this.UseRow = (GConst.BattleFieldType)info.row;
		this.UsePosition = (int)info.position;
		this.SidePlayerID = (int)info.side_id;
		this.TargetArea = (GConst.CardArea)info.target_area;
	}
}
