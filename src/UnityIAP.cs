/*
 * Wraps Unity IAP in a lazily created singleton that acts as the store listener. Init registers
 * consumable products and starts asynchronous initialization, and OnInitialized then stores the
 * controller and sets _inited, which gates every query and purchase. DoPurchase allows one
 * purchase at a time and keeps the caller's callbacks; ProcessPurchase or OnPurchaseFailed clears
 * the in-progress flag, then invokes and discards the matching callback. Purchases are left
 * pending until the Payment server step succeeds and ConfirmPurchase finishes them with the store.
 */
using UnityEngine;
using LitJson;
using UnityEngine.Purchasing;
using System.Collections.Generic;

/// <summary>
/// Unity IAP单例
/// </summary>
public class UnityIAP : IStoreListener
{
    private static UnityIAP _instance;

    private IStoreController _controller;

    private bool _purchaseInProgress;

    private bool _inited;

    /// <summary>
    /// 在这种方法处理支付回调
    /// </summary>
    public delegate void UnityIAPProcessPurchaseDelegate(PurchaseEventArgs e);

    private UnityIAPProcessPurchaseDelegate _onProcessPurchase;

    /// <summary>
    /// 处理支付失败
    /// </summary>
    public delegate void UnityIAPPurchaseFailDelegate(Product item, PurchaseFailureReason r);

    private UnityIAPPurchaseFailDelegate _onPurchaseFail;

    private UnityIAP() { }

    public static UnityIAP Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new UnityIAP();
            }

            return _instance;
        }
    }

    public bool PurchaseInProgress
    {
        get { return _purchaseInProgress; }
    }

    public bool IsInited
    {
        get { return _inited; }
    }

    /// <summary>
    /// 初始化Unity IAP
    /// </summary>
    public void Init(List<string> produceIdList)
    {
        var module = StandardPurchasingModule.Instance();
        var builder = ConfigurationBuilder.Instance(module);

        builder.Configure<IGooglePlayConfiguration>().SetPublicKey(@"YOUR_GOOGLE_PLAY_PUBLIC_KEY");

        if ( produceIdList != null )
        {
            for (int i = produceIdList.Count-1; i >= 0; i-- )
            {
                // Each ID is registered as a consumable. On the Mac App Store it uses the same ID
                // with "_mac" appended, so "gem100" becomes "gem100_mac".
                builder.AddProduct(produceIdList[i], ProductType.Consumable, new IDs() { { produceIdList[i] + "_mac", MacAppStore.Name } });
            }
        }
        else
        {
            DYLogger.LogError("init produce null?!");
        }

        // Initialization runs asynchronously and ends in OnInitialized or OnInitializeFailed.
        // Until it succeeds, the query methods return an empty string or null, and DoPurchase
        // returns false.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// 获取本地价格
    /// </summary>
    /// <param name="produceId">商品Id</param>
    /// <returns></returns>
    public string GetLocalizedPrice(string produceId)
    {
        string price = string.Empty;

        if (_inited)
        {
            // This is a linear scan. An empty string is returned when IAP is not initialized or no
            // product has a matching ID.
            foreach (Product item in _controller.products.all)
            {
                if (produceId == item.definition.id)
                {
                    price = item.metadata.localizedPriceString;
                    break;
                }
            }
        }

        return price;
    }

    public Product GetProduct(string produceId)
    {
        if ( _inited )
        {
            return _controller.products.WithID(produceId);
        }
        return null;
    }

    public void ConfirmPurchase(string produceId)
    {
        if (!_inited) {
            return;
        }
        Product p = _controller.products.WithID(produceId);
        // The store transaction is finished only when the product holds a receipt.
        if (p.hasReceipt) {
            this._controller.ConfirmPendingPurchase(p);
        }
        // An empty payment number is stored for this ID. ProcessPurchase skips server completion
        // whenever GetPaymentNo returns empty.
        Payment.SetPaymentNo(produceId, string.Empty);
    }

    public bool DoPurchase(string produceId, UnityIAPProcessPurchaseDelegate onProcessPurchase, UnityIAPPurchaseFailDelegate onPurchaseFail)
    {
        if ( !_inited )
        {
            DYLogger.LogError("iap not inited");
            return false;
        }
        // A second request while one is outstanding is rejected, and the stored callbacks stay
        // unchanged.
        if ( _purchaseInProgress == true )
        {
            DYLogger.LogError("processing a purchase!");
            return false;
        }

        _controller.InitiatePurchase(produceId);
        // The flag blocks further DoPurchase calls until ProcessPurchase or OnPurchaseFailed
        // clears it.
        _purchaseInProgress = true;

        _onProcessPurchase = onProcessPurchase;
        _onPurchaseFail = onPurchaseFail;

        return true;
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extension)
    {
        // Only the controller is kept; the extension provider is not stored.
        _controller = controller;
        _inited = true;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        DYLogger.LogError("(Unity IAP)Billing failed to initialize!");

        // Failure reasons other than the three listed get only the general error log.
        switch (error)
        {
            case InitializationFailureReason.AppNotKnown:
                DYLogger.LogError("Is your App correctly uploaded on the relevant publisher console?");
                break;
            case InitializationFailureReason.PurchasingUnavailable:
                // Ask the user if billing is disabled in device settings.
                DYLogger.LogError("Billing disabled!");
                break;
            case InitializationFailureReason.NoProductsAvailable:
                // Developer configuration error; check product metadata.
                DYLogger.LogError("No products available for purchase!");
                break;
        }
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        DYLogger.Log( "Purchase OK: " + e.purchasedProduct.definition.id);
        DYLogger.Log( "Receipt: " + e.purchasedProduct.receipt);

        // The payment number is looked up by product ID. If none is found, there is no server
        // completion and no confirmation, so the purchase stays pending in the store.
        string paymentNo = Payment.GetPaymentNo(e.purchasedProduct.definition.id);
        if (!string.IsNullOrEmpty(paymentNo))
        {
            //纪录充值
            Payment.RpcClientCompleteOrder(paymentNo, e.purchasedProduct.receipt, delegate(bool result)
            {
                //如果客户端和服务器通讯正常，转告iOS服务端订单已完成，可以确认收货。
                //若客户端和服务器无法通讯，该订单会转为未确认的订单，在下一次验证的时候，会有一个向iOS服务器确认的过程
                if (result)
                {
                    // Confirmation happens only after the server reports success. Otherwise the
                    // order remains unconfirmed for a later check.
                    UnityIAP.Instance.ConfirmPurchase(e.purchasedProduct.definition.id);
                }
                // The order status check runs whatever the server result was.
                Payment.CheckPaymentOrderStat(null);
            });
        }

        // The flag is cleared and the caller's callback runs right away, before the server reply
        // arrives. When no DoPurchase is outstanding, the callback is null and only the server
        // step happens.
        _purchaseInProgress = false;

        if (_onProcessPurchase != null)
        {
            _onProcessPurchase(e);
        }

        _onProcessPurchase = null;

        // Returning Pending keeps the transaction open in the store until ConfirmPendingPurchase
        // is called from ConfirmPurchase.
        return PurchaseProcessingResult.Pending;
    }

    public void OnPurchaseFailed(Product item, PurchaseFailureReason r)
    {
        _purchaseInProgress = false;

        DYLogger.LogErrorFormat("Purchase failed: {0}\n{1}", item.definition.id, r);

        // The failure callback is invoked once and then discarded.
        if ( _onPurchaseFail != null )
        {
            _onPurchaseFail(item, r);
        }

        _onPurchaseFail = null;
    }

    private void OnDeferred(Product item)
    {
        DYLogger.Log( "Purchase deferred: " + item.definition.id);
    }
}
