/*
 * Extends the shop card for VIP items by tracking the player's VIP end time. After the base card
 * data is filled, it shows either a remaining-time mark or the discount mark. Update recomputes
 * the remaining-days text at most once per CountLeftTimeGap seconds of frame time. It also listens
 * for the daily VIP reward notice and shows the reward popup.
 */
using static Protocol.s2c;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

#region MallPurchaseCardBagVIP
public class MallPurchaseCardBagVIP : MallPurchaseCardBag {
	public GameObject LeftTimeMarkGO;
	public Text TextLeftTime;

	private float _cachedCountLeftTime = 0;
	private int _vipEndTime;
	/// <summary>
	/// Seconds between text refreshes; _cachedCountLeftTime counts down to the next refresh.
	/// </summary>
	public float CountLeftTimeGap = 3600;

	protected override void InitEvent() {
		base.InitEvent();
		EventDispatcher.Instance.RegistEvent<system_notify_player_base_info>( OnNotifyPlayerBaseInfo );
		EventDispatcher.Instance.RegistEvent<system_notify_vip_daily_reward>( OnNotifyVipDailyReward);
	}

	protected override void RemoveEvent() {
		base.RemoveEvent();
		EventDispatcher.Instance.RemoveEvent<system_notify_player_base_info>( OnNotifyPlayerBaseInfo );
		EventDispatcher.Instance.RemoveEvent<system_notify_vip_daily_reward>( OnNotifyVipDailyReward );
	}

	public override void UpdateData( ShopItemInfo info ) {
		base.UpdateData( info );
		UpdateLeftTimeMark();
	}

	private void UpdateItemsData() {

	}

	private void UpdateLeftTimeMark() {
		_vipEndTime = InfoManager.Instance.CurPlayerInfo.VipEndTime;
		// VIP means a positive end time that is still later than Kernel.LogicTime. A VIP player
		// sees the time mark and no discount mark; other players see the discount mark whatever
		// the config tip says.
		bool isVip = ( _vipEndTime > 0 && _vipEndTime > Kernel.Instance.LogicTime );
		LeftTimeMarkGO.SetActive( isVip );
		if ( isVip ) {
			SetDisCountMarkGO( false );
		} else {
			SetDisCountMarkGO( true );
		}

		// Zeroing the countdown makes the next frame refresh the text at once.
		_cachedCountLeftTime = 0;
	}

	private void UpdateLeftTime() {
		if ( _vipEndTime > 0 ) {
			_cachedCountLeftTime -= Time.deltaTime;
			if ( _cachedCountLeftTime < 0 && _vipEndTime - Kernel.Instance.LogicTime > 0 ) {
				float leftTime = _vipEndTime - Kernel.Instance.LogicTime;
				// Counts whole days left. For example, 200000 seconds gives 2.
				int day = (int)( leftTime / 86400f );
				if ( day < 0 ) {
					day = (int)( ( leftTime % 86400f ) / 3600f );
				}
				TextLeftTime.text = GameMsgManager.GetMsg( "mall", "tip_vip_left_time", day );
				_cachedCountLeftTime = CountLeftTimeGap;
			}
		}
	}

	private void Update() {
		UpdateLeftTime();
	}

	private object OnNotifyPlayerBaseInfo( string eventName, params object[] args ) {
		UpdateLeftTimeMark();
		return null;
	}

	private object OnNotifyVipDailyReward( string eventName, params object[] args ) {
		if ( !InfoManager.Instance.NotifyVipDailyReward ) {
			return null;
		}

		List<SystemItemInfo> list = new List<SystemItemInfo>();
		int itemId = 12;
		SystemItemInfo sysItemInfo = new SystemItemInfo( itemId, 1 );
		list.Add( sysItemInfo );
		// The popup lists one unit of item 12.
		UIManager.Instance.ShowUI<RecvRewardItemPanel>( true, list );

		// The flag is cleared after showing. If this call resets NotifyVipDailyReward, other VIP
		// cards handling the same event return early, so the popup appears once.
		InfoManager.Instance.SetNotifyVipReward( false );
		return null;
	}
}
#endregion
