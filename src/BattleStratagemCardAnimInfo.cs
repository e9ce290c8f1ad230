/*
 * Animation step for a stratagem card that subtracts hover time from its duration. BeginHovering
 * records Time.time, and SetDuration unblocks the queue and sets the auto-done delay to what
 * remains, clamped at 0; for example, a duration of 2 after 0.5 seconds of hovering gives 1.5.
 */
using UnityEngine;

public class BattleStratagemCardAnimInfo : BattleEmptyAnimInfo
{
	public BattleStratagemCardAnimInfo(BattleCard3D stratagemCard)
	{
		StratagemCard = stratagemCard;
	}

	public BattleCard3D StratagemCard { get; private set; }

	float _beginHoveringTime;
	public void BeginHovering()
	{
		_beginHoveringTime = Time.time;
	}

	/// <summary>
	/// BeginHovering must run first; otherwise the elapsed time counts from the start of the game.
	/// </summary>
	public void SetDuration(float duration)
	{
		this.SetBlockQueue(false);
		this._autoDoneDelay = Mathf.Max(duration - (Time.time - _beginHoveringTime), 0);
	}
}
