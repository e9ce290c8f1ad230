/*
 * Holds the copper and gold price of one card package and a discount table keyed first by money
 * type, then by purchase count. Lookups fall back to a discount of 100, which the percentage
 * overload turns into a factor of 1.
 */
using UnityEngine;
using System.Collections.Generic;
using s2c = SprotoType.s2c;

public struct CardPackagePriceInfo
{
    public int PriceCopper;
    public int PriceGold;
    /// <summary>
    /// Null when the server sent no discount list; GetDiscount checks for that before reading.
    /// </summary>
    private Dictionary<GameConst.MoneyType, Dictionary<int, int>> _priceDiscount;

    public CardPackagePriceInfo(s2c.shop_notify_card_package_price.request baseInfo)
    {
        PriceCopper = (int)baseInfo.card_package_copper_price;
        PriceGold = (int)baseInfo.card_package_gold_price;

        if (baseInfo.HasDiscount_list)
        {
            var discountList = baseInfo.discount_list;
            _priceDiscount = new Dictionary<GameConst.MoneyType, Dictionary<int, int>>(discountList.Count);
            Dictionary<int, int> tempDict;
            s2c.shop_notify_card_package_price.request.discount_item discount;
            for (int i = 0, cnt = discountList.Count; i < cnt; i++)
            {
                discount = discountList[i];
                // A later item with the same money type and buy count overwrites the earlier one.
                if (!_priceDiscount.TryGetValue((GameConst.MoneyType) discount.money_type, out tempDict))
                {
                    tempDict = new Dictionary<int, int>(cnt);
                    _priceDiscount.Add((GameConst.MoneyType) discount.money_type, tempDict);
                }
                tempDict[(int) discount.buy_count] = (int) discount.discount;
            }
        }
        else
        {
            _priceDiscount = null;
        }
    }


    /// <summary>
    /// With percentage true the stored value is divided by 100, so 80 gives 0.8; otherwise the raw
    /// 80 comes back as a float.
    /// </summary>
    public float GetDiscount(GameConst.MoneyType moneyType, int buyCount, bool percentage)
    {
        int discount = GetDiscount(moneyType, buyCount);
        if (percentage)
            return discount * 1.0F / 100;
        else
            return discount;
    }

    public int GetDiscount(GameConst.MoneyType moneyType, int buyCount)
    {
        Dictionary<int, int> info;
        if (_priceDiscount != null && _priceDiscount.TryGetValue(moneyType, out info) && info.ContainsKey(buyCount))
            return info[buyCount];
        else
            return 100;
    }

    public int GetPrice(GameConst.MoneyType moneyType)
    {
        return moneyType == GameConst.MoneyType.kCopper ? PriceCopper : PriceGold;
    }

    /// <summary>
    /// Reads the manager's current package price info, not this instance. Example: realCount 5,
    /// price 100 and discount 80 give RoundToInt(5 * 100 * 0.8) = 400.
    /// </summary>
    public int GetPrice(GameConst.MoneyType moneyType, int realCount)
    {
        CardPackagePriceInfo priceInfo = MallManager.Instance.CurCardPackagePriceInfo;
        return Mathf.RoundToInt(realCount * priceInfo.GetPrice(moneyType) *
                                priceInfo.GetDiscount(moneyType, realCount, true));
    }
}
