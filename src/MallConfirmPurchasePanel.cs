/*
 * Shows a popup where the player confirms buying one shop card, chooses how many to buy and sends
 * the purchase request. Show takes the card from args[0]. UpdatePanel(card) sets the currency
 * icon, title, description and image and resets the count. The parameterless UpdatePanel
 * recomputes everything that depends on the count after each plus or minus click. The card is kept
 * in _cardBag for all button handlers, so Show must run before any button is used. Confirm sends
 * the shop ID, money type and count to MallManager, and the response decides whether the success
 * popup or a failure tip appears.
 */
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class MallConfirmPurchasePanel : BasePopupPanel {
	public Button BtnConfirmPurchase;
	public Button BtnCancelPurchase;
	public Button BtnIncreaseBuyCount;
	public Button BtnDecreaseBuyCount;

	public Text TextConfirmPrice;
	public Text TextConfirmPriceUnCheck;
	public GameObject MoneyIconMarkGOGold;
	public GameObject MoneyIconMarkGOCopper;
	public Image ImgCardBagIcon;
	public GameObject VipIcon;

	public Text TextBuyCount;
	public Text TextTitle;
	public Text TextDesc;

	private MallPurchaseCardBag _cardBag;
	private int _buyCount;

	public string PreTitlePattern = "title_purchase_shop_item_{0}";
	public string PreDescPattern = "desc_purchase_shop_item_{0}";

	/// <summary>
	/// args[0] must be a MallPurchaseCardBag or the cast throws. The panel is filled before
	/// base.Show, so it never appears with the previous card's data.
	/// </summary>
	public override void Show( bool show, params object[] args ) {
		if ( show ) {
			var item = (MallPurchaseCardBag)args[0];
			UpdatePanel( item );
		}
		base.Show( show, args );
	}

	protected override void InitEvent() {
		base.InitEvent();
		BtnConfirmPurchase.onClick.AddListener( OnBtnConfirmPurchase );
		BtnCancelPurchase.onClick.AddListener( OnBtnCancelPurchase );
		BtnIncreaseBuyCount.onClick.AddListener( OnBtnIncreaseBuyCount );
		BtnDecreaseBuyCount.onClick.AddListener( OnBtnDecreaseBuyCount );
	}

	private void UpdatePanel( MallPurchaseCardBag cardBag ) {
		MoneyIconMarkGOCopper.SetActive( cardBag.MoneyType == GameConst.MoneyType.kCopper );
		MoneyIconMarkGOGold.SetActive( cardBag.MoneyType == GameConst.MoneyType.kGold );

		// The localization keys are built from the shop ID. For example, ID 7 gives
		// "title_purchase_shop_item_7" in the "mall" group.
		TextTitle.text = GameMsgManager.GetMsg( "mall", string.Format( PreTitlePattern, cardBag.ShopItemID ) );
        TextDesc.text = GameMsgManager.GetMsg("mall", string.Format(PreDescPattern, cardBag.ShopItemID));

		// Shop item 4 shows VipIcon in place of the configured card sprite.
		if ( cardBag.ShopItemID == 4 ) {
            VipIcon.SetActive(true);
			ImgCardBagIcon.gameObject.SetActive( false );
		} else {
            VipIcon.SetActive(false);
            ImgCardBagIcon.gameObject.SetActive( true );
            ImgCardBagIcon.sprite = GenericResourceManager.Instance.GetSprite( cardBag.ItemConfigData.ItemIconTag );
		}

		// Each opening starts the count at 1 and does not keep the amount chosen last time.
		_buyCount = 1;
		_cardBag = cardBag;
		UpdatePanel();
	}

	private void UpdatePanel() {
		TextBuyCount.text = _buyCount.ToString();
		// Plus is enabled only below MaxBuyCount and minus only above MinBuyCount.
		BtnIncreaseBuyCount.interactable = ( _buyCount < _cardBag.ItemInfo.MaxBuyCount );
		BtnDecreaseBuyCount.interactable = ( _buyCount > _cardBag.ItemInfo.MinBuyCount );

		// The total is unit price times count. For example, price 50 and count 3 give 150. With
		// 120 gold the unchecked price text shows and the confirm button is disabled.
		int needMoney = _cardBag.ItemInfo.GetPrice( _cardBag.MoneyType ) * _buyCount;
		int curMoney = 0;
		if ( _cardBag.MoneyType == GameConst.MoneyType.kCopper ) {
			curMoney = InfoManager.Instance.CurPlayerInfo.Copper;
		} else if ( _cardBag.MoneyType == GameConst.MoneyType.kGold ) {
			curMoney = InfoManager.Instance.CurPlayerInfo.Gold;
		}
		bool isMoneySatisfy = ( needMoney <= curMoney ? true : false );
		TextConfirmPrice.gameObject.SetActive( isMoneySatisfy );
		TextConfirmPriceUnCheck.gameObject.SetActive( !isMoneySatisfy );

		TextConfirmPrice.text = needMoney.ToString();
		TextConfirmPriceUnCheck.text = needMoney.ToString();
		BtnConfirmPurchase.interactable = ( needMoney <= InfoManager.Instance.CurPlayerInfo.GetMoney( _cardBag.MoneyType ) );
	}

	private void OnBtnConfirmPurchase() {
		// The guide event below fires as soon as the request is sent, before this callback runs.
		MallManager.Instance.RPCMallBuyShopItem( _cardBag.ItemInfo.ShopItemID, _cardBag.MoneyType, _buyCount, ( rpcRsp ) => {
			var rsp = rpcRsp as SprotoType.c2s.shop_buy_normal_item.response;
			long result = rsp.result;
			if ( result == ( long )GameConst.ShopResult.kSucceed ) {
				UIManager.Instance.ShowUI<MallPurchaseSuccessfulPanel>( true, _cardBag, _buyCount );

				TalkingDataSDKHelper.Instance.MallPurchasePackage( _cardBag, _buyCount );
				_cardBag.PurSuccessAudio.Play();
				Show( false );
			} else {
				UIManager.Instance.ShowDialogTips( "购买失败" );
			}
		});

		GuideManager.Instance.DispatchGuideTriggerEvent( GuideTriggerEventType.kOnBtnConfirmPurchase );
	}

	private void OnBtnCancelPurchase() {
		this.Show( false );
	}

	private void OnBtnIncreaseBuyCount() {
		_buyCount++;
		// The clamp keeps the count inside the configured range. For example, with Max 5 a count
		// of 5 becomes 6 and is clamped back to 5.
		_buyCount = Mathf.Clamp( _buyCount, _cardBag.ItemInfo.MinBuyCount, _cardBag.ItemInfo.MaxBuyCount );
		UpdatePanel();
	}

	private void OnBtnDecreaseBuyCount() {
		_buyCount--;
		_buyCount = Mathf.Clamp( _buyCount, _cardBag.ItemInfo.MinBuyCount, _cardBag.ItemInfo.MaxBuyCount );
		UpdatePanel();
	}
}
