/*
 * Shows the result of a mall purchase and, when the purchase was a card bag, offers to open one
 * right away. Show picks the card layout when a bag is passed and the VIP layout when it is not.
 * UpdateData fills the title, description, count and icon from localized messages and shop config,
 * and picks either the confirm/cancel pair or the single confirm button. UpdateData stores the bag
 * in CurCardBag, and the confirm handler reads it from there, so confirming relies on an earlier
 * Show with a bag. Confirming sends an open-card request for the mapped pack type, then hides the
 * panel and fires a guide trigger.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MallPurchaseSuccessfulPanel: BasePopupPanel
{
/// <summary>
    /// 确认使用道具界面
    /// </summary>
    public Text TextConfirmUseTitle;
    public Text TextConfirmUseDesc;
    public Text TextConfirmUseNum;
    public Image ImgConfirmUseItemIcon;
    public GameObject ImgVipIconGO;
    public GameObject CardBagConfirmLayout;
    public GameObject OtherConfirmLayout;
    public Button BtnConfirmUseItem;
    public Button BtnCancelUseItem;
    public Button BtnOtherConfirm;

    [Space]
    public GameObject PurchaseCardLayout;
    public GameObject PurchaseVipLayout;

    private MallPurchaseCardBag CurCardBag;

    /// <summary>
    /// Message-key patterns that take the shop item ID, e.g. ID 2 gives the key
    /// "title_purchase_shop_item_2" in the "mall" group.
    /// </summary>
    public string PreTitlePattern = "title_purchase_shop_item_{0}";
    public string PrePurchasedTipPattern = "tip_purchused_shop_item_{0}";
    /// <summary>
    /// Shop item IDs that get the single confirm button instead of the confirm/cancel pair;
    /// IsOhterShopItem checks membership here.
    /// </summary>
    public int[] OtherShopItemID = new int[] { 4 };

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnConfirmUseItem.onClick.AddListener(OnBtnConfirmUseItem);
        BtnCancelUseItem.onClick.AddListener(OnBtnCancelUseItem);
        // The cancel button and the single confirm button both only close the panel.
        BtnOtherConfirm.onClick.AddListener(OnBtnCancelUseItem);
    }

    /// <summary>
    /// Expects args[0] as MallPurchaseCardBag (may be null) and args[1] as a boxed int count. The
    /// layout toggle allows a null bag, and UpdateData runs only when a bag is given.
    /// </summary>
    public override void Show(bool show, params object[] args)
    {
        if (show)
        {
            MallPurchaseCardBag bag = args[0] as MallPurchaseCardBag;
            PurchaseCardLayout.SetActive(null != bag);
            PurchaseVipLayout.SetActive(null == bag);
            // args[1] must be a boxed int whenever show is true, including the VIP case with no
            // bag.
            int count = (int)args[1];
            if (null != bag)
            {
                UpdateData(bag, count);
            }
        }
        base.Show(show, args);
    }

    private void UpdateData(MallPurchaseCardBag cardBag, int buyCount)
    {
        CurCardBag = cardBag;
        TextConfirmUseTitle.text = GameMsgManager.GetMsg("mall", string.Format(PreTitlePattern, cardBag.ShopItemID));
        BaseDataConfig.ShopItemConfigData.KeyValueData config = BaseDataConfig.Ins.ShopItemConfig.GetShopItemConfigData(cardBag.ShopItemID);

        if (4 == cardBag.ShopItemID)
        {
            // For item 4 the tip's number is buyCount times 30, e.g. buying 2 gives 60, and the
            // VIP icon replaces the item icon; config is not read on this path.
            TextConfirmUseDesc.text = GameMsgManager.GetMsg("mall", string.Format(PrePurchasedTipPattern, cardBag.ShopItemID), buyCount * 30);
            TextConfirmUseNum.text = "x" + buyCount;
            ImgVipIconGO.SetActive(true);
            ImgConfirmUseItemIcon.gameObject.SetActive(false);
        }
        else
        {
            // Other items scale by the configured DisplayItemCount: buying 3 of an item with
            // DisplayItemCount 5 puts 15 in the tip and shows "x15".
            TextConfirmUseDesc.text = GameMsgManager.GetMsg("mall", string.Format(PrePurchasedTipPattern, cardBag.ShopItemID), buyCount * config.DisplayItemCount);
            TextConfirmUseNum.text = "x" + (buyCount * config.DisplayItemCount);
            ImgVipIconGO.SetActive(false);
            ImgConfirmUseItemIcon.gameObject.SetActive(true);

            ImgConfirmUseItemIcon.sprite = GenericResourceManager.Instance.GetSprite(cardBag.ItemConfigData.ItemIconTag);
        }

        bool isOtherShopItem = IsOhterShopItem(cardBag.ShopItemID);

        // Exactly one of the two button layouts is active after this.
        CardBagConfirmLayout.SetActive(false == isOtherShopItem);
        OtherConfirmLayout.SetActive(isOtherShopItem);
    }

    private bool IsOhterShopItem(int id)
    {
        // Order of the scan doesn't matter; only whether the ID is present.
        for (int index = OtherShopItemID.Length - 1; index >= 0; index--)
        {
            if (OtherShopItemID[index] == id)
            {
                return true;
            }
        }
        return false;
    }

    private void OnBtnConfirmUseItem()
    {
        // With no card packages nothing is requested, but the panel still closes and the guide
        // event still fires below.
        List<CardPackageInfo> packList = InfoManager.Instance.CurPlayerInfo.CardPackageList;
        if (packList.Count > 0)
        {
            // Shop IDs not listed in the switch, such as 5, leave the type at 0, and 0 is still
            // sent.
            int cardPackType = 0;
            switch (CurCardBag.ShopItemID)
            {
                case 1:
                case 2:
                case 3:
                    cardPackType = (int)ECardPackageType.ECPT_NormalPackage;
                    break;
                case 4:
                    cardPackType = (int)ECardPackageType.ECPT_BigPackage;
                    break;
                case 6:
                    cardPackType = (int)ECardPackageType.ECPT_Climb_Advanced;
                    break;
                case 7:
                    cardPackType = (int)ECardPackageType.ECPT_Climb_Senior;
                    break;
                case 8:
                    cardPackType = (int)ECardPackageType.ECPT_Climb_Elite;
                    break;
            }
            // The response callback is empty, so the panel neither waits for nor reacts to the
            // result.
            MallManager.Instance.RPCMallOpenCardReq(cardPackType, (rpcRsp) =>
            {
            });
            
            // Reports the same pack type to the analytics helper.
            TalkingDataSDKHelper.Instance.OpenPackage(cardPackType);
        }

        Show(false);
        // The guide trigger fires after hiding, on both the empty and non-empty package paths.
        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnBtnConfirmPurchaseUseItem);
    }

    private void OnBtnCancelUseItem()
    {
        Show(false);
    }
}
