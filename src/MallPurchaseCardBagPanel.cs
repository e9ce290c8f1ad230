/*
 * Builds the card-bag tab from shop config, placing normal and VIP items in separate containers.
 * Each refresh sorts the config entries by ItemIndex and pairs each entry with live shop info from
 * MallManager. The results fill pooled item views, and new views are created only when the pool is
 * shorter than the list. Shop item notices and player base info notices both trigger a refresh, so
 * prices and affordability follow server changes. Init must run before Show, because Show reads
 * the mall panel's controller and recharge flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Protocol.s2c;
using SprotoType;

public class MallPurchaseCardBagPanel : BaseUI {
	[HeaderAttribute("pref")]
	public GameObject ItemNormalpref;
	public GameObject ItemVipPref;
	public Transform NormalItemsContainer;
	public Transform VipItemsContainer;

	private MallPanel _mallPanel;

	/// <summary>
	/// A running display index shared by both lists. With three normal items, the VIP items get 3,
	/// 4 and so on.
	/// </summary>
	private int _itemIndex = 0;
	private List<MallPurchaseCardBag> _cacaheNormalItems = new List<MallPurchaseCardBag>();
	private List<MallPurchaseCardBagVIP> _cacheVipItens = new List<MallPurchaseCardBagVIP>();

	protected override void InitEvent() {
		base.InitEvent();
		EventDispatcher.Instance.RegistEvent<shop_notify_shop_normal_item_info>( OnNotifyShopNormalItemInfo );
		EventDispatcher.Instance.RegistEvent<system_notify_player_base_info>( OnNotifyPlayerInfo );
	}

	protected override void RemoveEvent() {
		base.RemoveEvent();
		EventDispatcher.Instance.RemoveEvent<shop_notify_shop_normal_item_info>( OnNotifyShopNormalItemInfo );
		EventDispatcher.Instance.RemoveEvent<system_notify_player_base_info>( OnNotifyPlayerInfo );
	}

	public void Init( MallPanel mallPanel ) {
		_mallPanel = mallPanel;
	}

	/// <summary>
	/// All pooled items are hidden first, on hide as well. A showing refresh then shows again only
	/// the items the config still lists.
	/// </summary>
	public override void Show( bool show ) {
		// hide first
		HideCachedItems();

		if ( show ) {
			UpdatePanel();

			if ( null != _mallPanel.Controller && !_mallPanel.IsShowFromRechargeBtn ) {
				// The guide trigger fires only when the mall is the centered or
				// soon-to-be-centered page and was not opened from the recharge button.
				if ( _mallPanel.Controller.CurCenterGO == _mallPanel.gameObject || _mallPanel.Controller.NeedCenteringGO == _mallPanel.gameObject ) {
					GuideManager.Instance.DispatchGuideTriggerEvent( GuideTriggerEventType.kOnShowMallPurchaseCardBagPanel );
				}
			}


			// Clears the recharge flag so the next MallPanel.Show resets the tabs.
			_mallPanel.MarkShowFromRechargeBtn( false );
		}

		base.Show( show );
	}

	private void HideCachedItems() {
		BaseUI item;
		int i;
		for ( i = _cacaheNormalItems.Count - 1; i >= 0; i-- ) {
			item = _cacaheNormalItems[i];
			// Null entries in the pool are skipped.
			if ( null == item ) {
				continue;
			}

			if ( item.IsShowing ) {
				item.Show( false );
			}
		}

		for ( i = _cacheVipItens.Count - 1; i >= 0; i-- ) {
			item = _cacheVipItens[i];
			if ( null == item ) {
				continue;
			}

			if ( item.IsShowing ) {
				item.Show( false );
			}
		}
	}

	private void UpdatePanel() {
		UpdateCardBagPrice();
	}

	private void UpdateCardBagPrice() {
		_itemIndex = 0;
		var list = BaseDataConfig.Ins.ShopItemConfig.GetShopItemsByPurType( GameConst.ShopPurchseType.Normal );
		list.Sort( SortFunc );
		AddNormalItemsToParent( list, ItemNormalpref, NormalItemsContainer );

		var listVip = BaseDataConfig.Ins.ShopItemConfig.GetShopItemsByPurType( GameConst.ShopPurchseType.Vip );
		listVip.Sort( SortFunc );
		AddVipItemsToParent( listVip, ItemVipPref, VipItemsContainer );
	}

	private void AddNormalItemsToParent( List<BaseDataConfig.ShopItemConfigData.KeyValueData> list, GameObject pref, Transform parent ) {
		int i = 0;
		int length = list.Count;
		for ( ; i < length; i++ ) {
			MallPurchaseCardBag item;
			// Reuses pooled views by position. For example, a pool of 5 and a list of 3 reuses
			// views 0 to 2, and the loop below hides views 3 and 4.
			if ( i < _cacaheNormalItems.Count ) {
				item = _cacaheNormalItems[i];
			} else {
				item = UIManager.Instance.CreateUI<MallPurchaseCardBag>( pref, parent );
				_cacaheNormalItems.Add( item );
			}
			item.SetItemIndex( _itemIndex++ );
			var shopitem = MallManager.Instance.GetShopItemInfo( list[i].ShopItemID );
			item.UpdateData( shopitem );
			item.Show( true );
		}

		// i continues from the list length, so only pool entries past the list are hidden.
		length = _cacaheNormalItems.Count;
		for ( ; i < length; i++ ) {
			_cacaheNormalItems[i].Show( false );
		}
	}

	private void AddVipItemsToParent( List<BaseDataConfig.ShopItemConfigData.KeyValueData> list, GameObject pref, Transform parent ) {
		int i = 0;
		int length = list.Count;
		for ( ; i < length; i++ ) {
			MallPurchaseCardBagVIP item;
			if ( i < _cacheVipItens.Count ) {
				item = _cacheVipItens[i];
			} else {
				item = UIManager.Instance.CreateUI<MallPurchaseCardBagVIP>( pref, parent );
				_cacheVipItens.Add( item );
			}
			item.SetItemIndex( _itemIndex++ );
			var shopitem = MallManager.Instance.GetShopItemInfo( list[i].ShopItemID );
			item.UpdateData( shopitem );
			item.Show( true );
		}

		length = _cacheVipItens.Count;
		for ( ; i < length; i++ ) {
			_cacheVipItens[i].Show( false );
		}
	}

	/// <summary>
	/// Ascending ItemIndex, so entries with lower config indices come first.
	/// </summary>
	private int SortFunc( BaseDataConfig.ShopItemConfigData.KeyValueData item1, BaseDataConfig.ShopItemConfigData.KeyValueData item2 ) {
		return item1.ItemIndex.CompareTo( item2.ItemIndex );
	}

	private object OnNotifyShopNormalItemInfo( string eventName, params object[] args ) {
		UpdateCardBagPrice();
		return null;
	}

	/// <summary>
	/// A change in money changes which price text each card shows, so the whole list is rebuilt.
	/// </summary>
	private object OnNotifyPlayerInfo( string eventName, params object[] args ) {
		UpdatePanel();
		return null;
	}
}
