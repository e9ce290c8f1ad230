/*
 * Builds the recharge tab from the player's available payment list and places each payment in one
 * of three containers by payment type. Every showing and every available-payment notice clears the
 * containers and creates new item views from scratch. This keeps the list matching InfoManager's
 * list at that moment.
 */
using UnityEngine;
using UnityEngine.UI;
using static Protocol.s2c;
using SprotoType;

public class MallPurchasePanel : BaseUI {
	[HeaderAttribute("pref")]
	public GameObject ItemAllPref;
	public GameObject ItemChestPref;
	public GameObject ItemNormalPref;

	public Transform ItemAllContainer;
	public Transform ItemChestContainer;
	public Transform ItemNormalContainer;

	private MallPanel _mallPanel;

	public void Init( MallPanel mallpanel ) {
		_mallPanel = mallpanel;
	}

	public override void Show( bool show ) {
		if ( show ) {
			UpdatePanel();

			// Clears the recharge flag so the next MallPanel.Show resets the tabs.
			_mallPanel.MarkShowFromRechargeBtn( false );
		}
		base.Show( show );
	}

	protected override void InitEvent() {
		EventDispatcher.Instance.RegistEvent<system_notify_player_avilable_payment>( OnAvaliablePaynet );
		base.InitEvent();
	}

	protected override void RemoveEvent() {
		EventDispatcher.Instance.RemoveEvent<system_notify_player_avilable_payment>( OnAvaliablePaynet );
		base.RemoveEvent();
	}

	private void UpdatePanel() {
		Util.ClearChild( ItemAllContainer );
		Util.ClearChild( ItemChestContainer );
		Util.ClearChild( ItemNormalContainer );

		int length = InfoManager.Instance.PlayerAvilablePaymentList.Count;
		if ( length > 0 ) {
			int itemIndex = 0;
			PaymentInfo item;
			MallRechargeItem mitem;
			for ( int i = 0; i < length; i++ ) {
				item = InfoManager.Instance.PlayerAvilablePaymentList[i];
				mitem = null;
				// Payments of other types are skipped and use no display index. For example, types
				// Normal, unknown and AllCard get indexes 0 and 1.
				if ( item.payment_type == GameConst.PaymentType.AllCard ) {
					mitem = CreateMaillRechargeItem( item, ItemAllPref, ItemAllContainer );
				} else if ( item.payment_type == GameConst.PaymentType.Favour ) {
					mitem = CreateMaillRechargeItem( item, ItemChestPref, ItemChestContainer );
				} else if ( item.payment_type == GameConst.PaymentType.Normal ) {
					mitem = CreateMaillRechargeItem( item, ItemNormalPref, ItemNormalContainer );
				}

				if ( null != mitem ) {
					mitem.SetItemIndex( itemIndex++ );
					mitem.Show( true );
				}
			}
		}
	}

	private MallRechargeItem CreateMaillRechargeItem( PaymentInfo info, GameObject pref, Transform parent ) {
		// Each view is filled with its payment data here. The caller then assigns its index and
		// shows it.
		var mitem = UIManager.Instance.CreateUI<MallRechargeItem>( pref, parent, false );
		mitem.UpdateData( info );
		return mitem;
	}

	#region handlers:
	private object OnAvaliablePaynet( string eventName, params object[] args ) {
		UpdatePanel();
		return null;
	}
	#endregion
}
