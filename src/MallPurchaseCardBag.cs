/*
 * Displays one shop card in the mall list, showing an item's price, count, icon, tip and
 * description, and opens the confirmation popup when its buy button is pressed. UpdateData takes
 * the server's ShopItemInfo, looks up the matching config by shop ID and stores both. The
 * confirmation panel later reads MoneyType, ItemInfo, ItemConfigData and PurSuccessAudio from this
 * object.
 */
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

#region MallPurchaseCardBag
public class MallPurchaseCardBag : BaseAnimtedItem {
	public GameConst.MoneyType MoneyType;
	public int ShopItemID;

	public Text TextTittle;
	public Text TextCardBagNum;
	public Text TextCardBagPrice;
	public Text TextCardBagPriceUnCheck;
	public Image ItemMoneyTypeImage;

	public Image ItemImage;

	public GameObject DiscountMarkGO;
	public Text TextDiscount;
	public GameObject TextDesGO;
	public Text TextDes;
	public Button BtnPurchase;

	public DYAudioItem PurSuccessAudio;

    public GameObject CopperBG;
    public GameObject GoldBG;

	public ShopItemInfo ItemInfo { get; private set; }
	public BaseDataConfig.ShopItemConfigData.KeyValueData ItemConfigData { get; private set; }

	protected override void InitEvent() {
		base.InitEvent();
		BtnPurchase.onClick.AddListener( OnBtnPurchase );
	}

	/// <summary>
	/// Config IsCopper selects copper; anything else is priced in gold. The choice sets MoneyType,
	/// the background, the currency sprite and which player balance is compared.
	/// </summary>
	public virtual void UpdateData( ShopItemInfo info ) {
		var data = BaseDataConfig.Ins.ShopItemConfig.GetShopItemConfigData( info.ShopItemID );
		ShopItemID = info.ShopItemID;
		ItemConfigData = data;
		ItemInfo = info;

		var playerInfo = InfoManager.Instance.CurPlayerInfo;
		var moneyHad = 0;
		if ( data.IsCopper ) {
			MoneyType = GameConst.MoneyType.kCopper;
            CopperBG.SetActive(true);
			ItemMoneyTypeImage.sprite = GenericResourceManager.Instance.GetSprite( "ITEM_MONEY_COPPER" );
			moneyHad = playerInfo.Copper;
		} else {
			MoneyType = GameConst.MoneyType.kGold;
            GoldBG.SetActive(true);
			ItemMoneyTypeImage.sprite = GenericResourceManager.Instance.GetSprite( "ITEM_MONEY_GOLD" );
			moneyHad = playerInfo.Gold;
		}
		// Both price texts show the same number and only one is active. For example, a price of
		// 200 with 150 copper shows the unchecked text.
		TextCardBagPrice.text = info.GetPrice( MoneyType ).ToString();
		TextCardBagPriceUnCheck.text = info.GetPrice( MoneyType ).ToString();
		bool isMoneySatisfy = moneyHad >= info.GetPrice( MoneyType );
		TextCardBagPrice.gameObject.SetActive( isMoneySatisfy );
		TextCardBagPriceUnCheck.gameObject.SetActive( !isMoneySatisfy );

		TextCardBagNum.text = "x" + data.DisplayItemCount.ToString();
		// The title is the localized item name followed by "x" and the display count.
		TextTittle.text = LanguageManager.Instance.GetMessageData( "ItemMsg", string.Format( "{0}{1}", "item_tag_", data.ItemID ), GameMsgConst.Key.name.ToString() ) + "x" + data.DisplayItemCount.ToString();
		if ( !string.IsNullOrEmpty( data.ItemIconTag ) ) {
			ItemImage.sprite = GenericResourceManager.Instance.GetSprite( data.ItemIconTag );
		}
		bool hasTip = !string.IsNullOrEmpty( data.ItemTip );
		// The discount mark appears only when the config has a tip. Subclasses can override this
		// afterwards through SetDisCountMarkGO.
		DiscountMarkGO.SetActive( hasTip );
		if ( hasTip )
			TextDiscount.text = GameMsgManager.GetMsg( "mall", data.ItemTip );
		bool hasDes = !string.IsNullOrEmpty( data.ItemDes );
		TextDesGO.SetActive( hasDes );
		if ( hasDes ) {
			TextDes.text = GameMsgManager.GetMsg( "mall", data.ItemDes );
		}
	}

	public void SetDisCountMarkGO( bool isOn ) {
		DiscountMarkGO.SetActive( isOn );
	}

	private void OnBtnPurchase() {
		// Passes this card as args[0], which MallConfirmPurchasePanel.Show casts back.
		UIManager.Instance.ShowUI<MallConfirmPurchasePanel>( true, this );

		GuideManager.Instance.DispatchGuideTriggerEvent( GuideTriggerEventType.kOnBtnPurchaseCardBag );
	}
}
#endregion
