/*
 * Copies a power-change log message into plain fields: the event and channel that caused it, the
 * target ID and the amount, each numeric value cast to int.
 */
using s2c = SprotoType.s2c;

public struct BattleLogPowerChangeInfo
{
	public string EventTag;
	
	public int ChannelID;
	
	public int TargetID;
	
	public int Amount;
	
	public int ChannelTag;
	
	public BattleLogPowerChangeInfo(s2c.gameplay_log_power_change.request info)
	{
		this.EventTag = info.event_tag;
		this.ChannelID = (int)info.channel_id;
		this.TargetID = (int)info.target_id;
		this.Amount = (int)info.amount;
		this.ChannelTag = (int)info.channel_tag;
	}
}
