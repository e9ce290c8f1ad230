/*
 * Describes one shop item: buy limits, copper and gold prices, sale window, discount and the items
 * it contains. ContainMoneyType reports whether a currency has a positive price, and GetPrice
 * returns the price for copper or gold.
 */
using System.Collections.Generic;
using UnityEngine;
using SprotoType;

public struct ShopItemInfo
{
    public int ShopItemID;
    public int MaxBuyCount;
    public int MinBuyCount;
    public int PriceGold;
    public int PriceCopper;
    public int StartTime;
    public int EndTime;
    public int Discount;
    public List<SystemItemInfo> ItemContent;

    public ShopItemInfo(s2c.shop_notify_shop_normal_item_info.request.shop_item_info info)
    {
        ShopItemID = (int)info.shop_item_id;
        MaxBuyCount = (int)info.max_buy_count;
        MinBuyCount = (int)info.min_buy_count;
        PriceGold = (int)info.gold_price;
        PriceCopper = (int)info.copper_price;
        StartTime = (int)info.start_time;
        EndTime = (int)info.end_time;
        Discount = (int)info.discount;

        // An absent content list becomes an empty list.
        if(info.HasItem_content)
        {
            int i = 0, count = info.item_content.Count;
            ItemContent = new List<SystemItemInfo>(count);
            for (; i < count; i++)
                ItemContent.Add(new SystemItemInfo(info.item_content[i]));
        }
        else
        {
            ItemContent = new List<SystemItemInfo>(0);
        }
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this is true for copper with a copper price above 0 or
    /// for gold with a gold price above 0; a price of 0, or any other money type, gives false.
    /// </summary>
    public bool ContainMoneyType(GameConst.MoneyType moneyType)
    {
        //没有人民币价格的商品不会被显示出来
        return moneyType == GameConst.MoneyType.kCopper && PriceCopper > 0 || moneyType == GameConst.MoneyType.kGold && PriceGold > 0;
    }

    public int GetPrice(GameConst.MoneyType moneyType)
    {
        switch (moneyType)
        {
            case GameConst.MoneyType.kCopper:
                return PriceCopper;
            case GameConst.MoneyType.kGold:
                return PriceGold;
            // Any other money type is logged as an error and gives -1, which is not a real price.
            default:
                DYLogger.LogError("get price fail! moneyType = " + moneyType + " " + ShopItemID);
                return -1;
        }
    }
}
