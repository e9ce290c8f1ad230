// Stand-in for Unity IAP 1.x (UnityEngine.Purchasing), a billing stand-in (store not rebuilt): Initialize
// answers OnInitialized on a later frame with the builder's products (OnInitializeFailed when there are
// none); the store never takes payment, so every InitiatePurchase answers OnPurchaseFailed(PaymentDeclined)
// on a later frame. Only a test may make the next purchase pay, through UnityPurchasing.TestPaysNextPurchase.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// Imitates the Unity IAP 1.x types the program calls. Initialize wraps the builder's
    /// definitions in Products under one controller, and StoreRunner queues every answer to the
    /// listener for its next Update.
    /// </summary>
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }

    public enum PurchaseProcessingResult
    {
        Complete,
        Pending
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable,
        NoProductsAvailable,
        AppNotKnown
    }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        ExistingPurchasePending,
        ProductUnavailable,
        SignatureInvalid,
        UserCancelled,
        PaymentDeclined,
        DuplicateTransaction,
        Unknown
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(string productId);
        void ConfirmPendingPurchase(Product product);
    }

    public interface IExtensionProvider
    {
    }

    public interface IPurchasingModule
    {
    }

    public interface IStoreConfiguration
    {
    }

    public interface IGooglePlayConfiguration : IStoreConfiguration
    {
        void SetPublicKey(string key);
    }

    public class MacAppStore
    {
        public const string Name = "MacAppStore";
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        static readonly StandardPurchasingModule _instance = new StandardPurchasingModule();

        StandardPurchasingModule()
        {
        }

        public static StandardPurchasingModule Instance()
        {
            return _instance;
        }
    }

    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> _storeIds = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (string store in stores)
                _storeIds[store] = id;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _storeIds.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ConfigurationBuilder
    {
        readonly GooglePlayConfiguration _googlePlay = new GooglePlayConfiguration();
        internal readonly List<ProductDefinition> Products = new List<ProductDefinition>();

        ConfigurationBuilder()
        {
        }

        public static ConfigurationBuilder Instance(IPurchasingModule first)
        {
            // The module argument is ignored here, unlike Unity IAP, which sets up its stores from
            // the modules passed in.
            return new ConfigurationBuilder();
        }

        public T Configure<T>() where T : IStoreConfiguration
        {
            // Only the Google Play configuration is bound in this stub, so any other configuration
            // type reaches the throw.
            if (_googlePlay is T config)
                return config;
            throw new ArgumentException("No binding for configuration type " + typeof(T));
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            // The per-store IDs are dropped, so a product is known only by its id, unlike Unity
            // IAP, which maps it to each store's own ID.
            Products.Add(new ProductDefinition(id, type));
            return this;
        }

        sealed class GooglePlayConfiguration : IGooglePlayConfiguration
        {
            /// <summary>
            /// The key is ignored here; Unity IAP passes it to the Google Play store.
            /// </summary>
            public void SetPublicKey(string key)
            {
            }
        }
    }

    public class ProductDefinition
    {
        public string id { get; private set; }
        public ProductType type { get; private set; }

        internal ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }
    }

    public class ProductMetadata
    {
        // The stand-in store has no price list.
        public string localizedPriceString { get; private set; } = string.Empty;
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; private set; } = new ProductMetadata();
        public string receipt { get; internal set; }

        public bool hasReceipt
        {
            get { return !string.IsNullOrEmpty(receipt); }
        }

        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
        }
    }

    public class ProductCollection
    {
        readonly Product[] _products;

        internal ProductCollection(Product[] products)
        {
            _products = products;
        }

        public Product[] all
        {
            get { return _products; }
        }

        public Product WithID(string id)
        {
            return Array.Find(_products, p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// For tests only; nothing in src or the host sets it. When true, the next InitiatePurchase pays
        /// (ProcessPurchase gets the product with a fake receipt) and the flag falls back to false.
        /// Without it the stand-in store never takes payment.
        /// </summary>
        public static bool TestPaysNextPurchase;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.Products.Count == 0)
            {
                StoreRunner.Post(() => listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable));
                return;
            }
            var products = new ProductCollection(builder.Products.ConvertAll(d => new Product(d)).ToArray());
            var controller = new StoreController(listener, products);
            StoreRunner.Post(() => listener.OnInitialized(controller, controller));
        }

        sealed class StoreController : IStoreController, IExtensionProvider
        {
            readonly IStoreListener _listener;
            readonly ProductCollection _products;

            public StoreController(IStoreListener listener, ProductCollection products)
            {
                _listener = listener;
                _products = products;
            }

            public ProductCollection products
            {
                get { return _products; }
            }

            public void InitiatePurchase(string productId)
            {
                Product product = _products.WithID(productId);
                if (product == null)
                {
                    // As Unity IAP does: an unknown product gets no callback.
                    return;
                }

                bool pays = TestPaysNextPurchase;
                TestPaysNextPurchase = false;
                if (!pays)
                {
                    StoreRunner.Post(() => _listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined));
                    return;
                }

                StoreRunner.Post(() =>
                {
                    product.receipt = "{\"Store\":\"fake\",\"TransactionID\":\"" + Guid.NewGuid().ToString("N") + "\",\"Payload\":\"ThisIsFakeReceiptData\"}";
                    if (_listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Complete)
                        product.receipt = null;
                });
            }

            public void ConfirmPendingPurchase(Product product)
            {
                product.receipt = null;
            }
        }

        // Delivers the store's answers on a later frame, as the store answers asynchronously.
        sealed class StoreRunner : MonoBehaviour
        {
            static StoreRunner _instance;
            readonly List<Action> _pending = new List<Action>();

            public static void Post(Action answer)
            {
                if (_instance == null)
                {
                    var go = new GameObject("[UnityPurchasing]");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<StoreRunner>();
                }
                _instance._pending.Add(answer);
            }

            void Update()
            {
                Action[] answers = _pending.ToArray();
                _pending.Clear();
                foreach (Action answer in answers)
                    answer();
            }

            void OnDestroy()
            {
                if (_instance == this)
                    _instance = null;
            }
        }
    }
}
