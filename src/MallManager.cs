/*
 * Singleton shop manager that caches card-package prices, the cards offered for a selection step
 * and the normal shop item list, all filled by server pushes registered in InitEvent. UI code
 * reads the cache through properties and GetShopItemInfo. Purchases, package opening, card
 * selection and fragment exchanges go through the RPC methods, which hand each response to the
 * caller's handler.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

public class MallManager : Manager
{
	private static MallManager _instance;

        private MallManager()
        {
        }

        public static MallManager Instance
        {
            get 
			{ 
			    if(_instance == null)
			    {
					_instance = new MallManager();
			    }
				return _instance;
			}
        }


		private CardPackagePriceInfo _cardPackagePriceInfo;
		public CardPackagePriceInfo CurCardPackagePriceInfo { get { return _cardPackagePriceInfo; } }

		private List<int> _cardPackageRequireSelectionList;
		public List<int> CardPackageRequireSelectionList { get { return _cardPackageRequireSelectionList; } }

		private List<ShopItemInfo> _shopItemInfoList = new List<ShopItemInfo>();
		public List<ShopItemInfo> ShopItemInfoList { get { return _shopItemInfoList; } }


		///------------------
		/// 注册监听
		protected override void InitEvent()
        {
            base.InitEvent();

			NetworkManager.Instance.AddRpcHandler<Protocol.s2c.shop_notify_open_package_card>(RPCMallNotifyOpenPackageCard);
			NetworkManager.Instance.AddRpcHandler<Protocol.s2c.shop_require_select_package_card>(RPCMallRequireSelectPackageCard);
			NetworkManager.Instance.AddRpcHandler<Protocol.s2c.shop_notify_card_package_price>(RPCMallNotifyCardPackagePrice);
			NetworkManager.Instance.AddRpcHandler<Protocol.s2c.shop_notify_shop_normal_item_info>(RPCMallNotifyShopNormalItemInfo);
		}

		public void ClearCardPackageRequireSelection()
		{
			_cardPackageRequireSelectionList = null;
		}

		public ShopItemInfo GetShopItemInfo(int shopItemID)
		{
			// Scans from the end, so when two entries share an ID the later one wins. A miss logs
			// an error and returns a new default ShopItemInfo, so callers always get an object
			// rather than null.
			for(int i = _shopItemInfoList.Count-1; i >= 0; i--)
			{
				var item = _shopItemInfoList [i];
				if (item.ShopItemID == shopItemID)
					return item;
			}

			DYLogger.LogError("GetShopItemInfo fail, not found shop item with id " + shopItemID);
			return new ShopItemInfo();
		}

		#region req
		
		public void RPCMallOpenCardReq(int package_type,RpcRspHandler onResponse)
		{
			SprotoType.c2s.shop_open_card_package.request req = new SprotoType.c2s.shop_open_card_package.request();
			// The package type is saved to PlayerPrefs before the request is sent, so it is stored
			// whether or not the request then succeeds.
			PlayerPrefs.SetInt("curOpenCardBagTpe", package_type);
			req.package_type = package_type;

			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.shop_open_card_package>(req, onResponse);
		}
		
		public void RPCMallSelectPackageCardReq(int cardTag,RpcRspHandler onResponse)
		{
			SprotoType.c2s.shop_select_package_card.request req = new SprotoType.c2s.shop_select_package_card.request();
			req.select_card_tag = cardTag;
			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.shop_select_package_card>(req, onResponse);
		}

		public void RPCMallBuyCardPackage(GameConst.MoneyType moneyType, int num, RpcRspHandler onResponse)
		{
			SprotoType.c2s.shop_buy_card_package.request req = new SprotoType.c2s.shop_buy_card_package.request();
			// The money type enum is sent as its int value.
			req.money_type = (int)moneyType;
			req.num = num;
			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.shop_buy_card_package>(req, onResponse);
		}

		public void RPCMallBuyShopItem(int shopItemID, GameConst.MoneyType moneyType, int num, RpcRspHandler onResponse)
		{
			SprotoType.c2s.shop_buy_normal_item.request req = new SprotoType.c2s.shop_buy_normal_item.request();
			req.shop_item_id = shopItemID;
			req.money_type = (int)moneyType;
			req.num = num;
			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.shop_buy_normal_item>(req, onResponse);
		}

		public void RPCMallUseCardFragment(RpcRspHandler onResponse)
		{
			// Both fragment exchanges send a null body; they differ only in the message type.
			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.shop_random_card_with_card_fragment>(null, onResponse);
		}

		public void RPCMallUseCardFragmetRank4(RpcRspHandler onResponse)
		{
			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.shop_random_rank4_card_with_card_fragment>(null, onResponse);
		}

		#endregion

		private void RPCMallNotifyOpenPackageCard(Sproto.SprotoTypeBase args)
		{
		}
		
		private void RPCMallRequireSelectPackageCard(Sproto.SprotoTypeBase args)
		{
			var req = args as SprotoType.s2c.shop_require_select_package_card.request;
			// Each selection message replaces the whole list. It becomes null again only through
			// ClearCardPackageRequireSelection.
			_cardPackageRequireSelectionList = Util.ConvertList(req.card_list);
		}
		
		private void RPCMallNotifyCardPackagePrice(Sproto.SprotoTypeBase args)
		{
			var req = args as SprotoType.s2c.shop_notify_card_package_price.request;
			// Every price message builds a new object that replaces the old one;
			// CurCardPackagePriceInfo stays null until the first message arrives.
			_cardPackagePriceInfo = new CardPackagePriceInfo(req);
		}

		private void RPCMallNotifyShopNormalItemInfo(Sproto.SprotoTypeBase args)
		{
			var req = args as SprotoType.s2c.shop_notify_shop_normal_item_info.request;

			var infos = req.info;

			// The list is cleared before it is rebuilt, so a message whose info is null leaves the
			// shop empty. The same list object is kept, so references taken from ShopItemInfoList
			// see the new items.
			_shopItemInfoList.Clear();

			if(infos != null)
			{
				for(int i=0,length=infos.Count; i<length; i++)
				{
					var info = new ShopItemInfo(infos[i]);
					_shopItemInfoList.Add(info);
				}
			}
		}
}
