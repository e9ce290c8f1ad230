/*
 * Unpacks a move-card log message into the moved card, its source and target areas and rows, and
 * the event channel it belongs to. Channel ID and tag fall back to 0 when the message omits them,
 * so 0 also means absent.
 */
using s2c = SprotoType.s2c;

public struct BattleLogMoveCardInfo
{
	public BattleCardInfo CardInfo;
	
	public GameConst.CardArea SourceArea;

	public GameConst.CardArea TargetArea;
	
	public BattleFieldTargetInfo SourceRow;
	
	public BattleFieldTargetInfo TargetRow;
	
	public string EventTag;
	
	public int ChannelID;
	
	public int ChannelTag;
	
	public BattleLogMoveCardInfo(s2c.gameplay_log_move_card.request info)
	{
		this.CardInfo = new BattleCardInfo(info.move_card);
		
		this.SourceArea = (GameConst.CardArea)info.source_area;
		this.TargetArea = (GameConst.CardArea)info.target_area;
		
		this.SourceRow = new BattleFieldTargetInfo(info.source_row);
		this.TargetRow = new BattleFieldTargetInfo(info.target_row);
		
		this.EventTag = info.event_tag;
		this.ChannelID = info.HasChannel_id ? (int)info.channel_id : 0;
		this.ChannelTag = info.HasChannel_tag ? (int)info.channel_tag : 0;
	}
}
