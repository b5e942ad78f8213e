// Stand-in for Unity IAP 1.x's UnityEngine.Purchasing (no store available here): the store initializes with the products
// it is given (metadata from their definitions, no real price) and every purchase fails with PurchasingUnavailable.
// For tests only: StandInPayments.PayNextPurchase(), called by a test's own code (nothing in the game, the host, a setting
// or a start argument calls it), has the next purchase started paid: the store then hands it to the listener's
// ProcessPurchase with a receipt that the stand-in validator (Security.cs) accepts.
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public interface IStoreExtension { }
    public interface IStoreConfiguration { }

    public interface IGooglePlayConfiguration : IStoreConfiguration
    {
        void SetPublicKey(string key);
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RefreshAppReceipt(System.Action<string> successCallback, System.Action errorCallback);
        void RestoreTransactions(System.Action<bool> callback);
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
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }

        public string id { get; private set; }
        public ProductType type { get; private set; }
    }

    public class ProductMetadata
    {
        public ProductMetadata(string priceString, string title, string description, string currencyCode, decimal localizedPrice)
        {
            localizedPriceString = priceString;
            localizedTitle = title;
            localizedDescription = description;
            isoCurrencyCode = currencyCode;
            this.localizedPrice = localizedPrice;
        }

        public string localizedPriceString { get; internal set; }
        public string localizedTitle { get; internal set; }
        public string localizedDescription { get; internal set; }
        public string isoCurrencyCode { get; internal set; }
        public decimal localizedPrice { get; internal set; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
            metadata = new ProductMetadata(string.Empty, definition.id, string.Empty, string.Empty, 0m);
            availableToPurchase = true;
        }

        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; private set; }
        public bool availableToPurchase { get; private set; }
        /// <summary>Null: nothing is bought here, so no product has a receipt (but the one a test paid for).</summary>
        public string receipt { get; internal set; }
    }

    public class ProductCollection
    {
        private readonly Dictionary<string, Product> byId = new Dictionary<string, Product>();

        internal ProductCollection(IEnumerable<ProductDefinition> definitions)
        {
            foreach (ProductDefinition definition in definitions)
                byId[definition.id] = new Product(definition);
        }

        /// <summary>The product with this id, or null when the store was not given it.</summary>
        public Product WithID(string id)
        {
            Product product;
            return id != null && byId.TryGetValue(id, out product) ? product : null;
        }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }

        public Product purchasedProduct { get; private set; }
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        private static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance() { return instance; }
    }

    public class ConfigurationBuilder
    {
        private readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            definitions.RemoveAll(d => d.id == id);
            definitions.Add(new ProductDefinition(id, type));
            return this;
        }

        /// <summary>The store settings (keys and the like): there is no store to give them to, so they are dropped.</summary>
        public T Configure<T>() where T : IStoreConfiguration { return (T)(object)StandInStore.Configuration; }

        internal List<ProductDefinition> products { get { return definitions; } }
    }

    public static class UnityPurchasing
    {
        /// <summary>Initializes at once with the builder's products and calls the listener's OnInitialized.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            listener.OnInitialized(new StandInStore(listener, builder.products), StandInStore.Extensions);
        }
    }

    /// <summary>For tests only: see the top of this file.</summary>
    public static class StandInPayments
    {
        internal static int paidPurchases;

        /// <summary>The next purchase started is paid (once).</summary>
        public static void PayNextPurchase() { paidPurchases++; }
    }

    // the store behind the interfaces: it knows the products it was given and sells none of them
    internal class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions, IGooglePlayConfiguration
    {
        internal static readonly StandInStore Configuration = new StandInStore(null, new ProductDefinition[0]);
        internal static readonly StandInStore Extensions = Configuration;

        private readonly IStoreListener listener;

        internal StandInStore(IStoreListener listener, IEnumerable<ProductDefinition> definitions)
        {
            this.listener = listener;
            products = new ProductCollection(definitions);
        }

        public ProductCollection products { get; private set; }

        internal static readonly HashSet<string> IssuedReceipts = new HashSet<string>();

        /// <summary>No purchase succeeds: the listener hears PurchasingUnavailable (unless a test paid for it: see the top of this file).</summary>
        public void InitiatePurchase(Product product)
        {
            if (StandInPayments.paidPurchases > 0)
            {
                StandInPayments.paidPurchases--;
                product.receipt = "stand-in:" + product.definition.id + ":" + System.Guid.NewGuid().ToString("N");
                IssuedReceipts.Add(product.receipt);
                listener.ProcessPurchase(new PurchaseEventArgs(product));
                return;
            }
            Debug.Log("Unity IAP: purchase of " + product.definition.id + " failed: " + PurchaseFailureReason.PurchasingUnavailable);
            listener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable);
        }

        public T GetExtension<T>() where T : IStoreExtension { return this is T extension ? extension : default(T); }

        public void SetPublicKey(string key) { }

        /// <summary>There is no App Store: the receipt cannot be refreshed.</summary>
        public void RefreshAppReceipt(System.Action<string> successCallback, System.Action errorCallback) { if (errorCallback != null) errorCallback(); }

        /// <summary>Nothing was ever bought, so there is nothing to restore.</summary>
        public void RestoreTransactions(System.Action<bool> callback) { if (callback != null) callback(false); }
    }
}
