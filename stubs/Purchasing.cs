// Stand-in for Unity IAP (UnityEngine.Purchasing, .Security): Initialize answers OnInitialized, on
// a later frame, with the products the game added; their price metadata comes from a catalog file
// (STORE_CATALOG, else store-catalog.json in the working folder; no file: empty strings and 0).
// Nothing here lets a purchase through: CrossPlatformValidator refuses every receipt and the
// store's generated tangle classes hold no key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable }
	public enum InitializationFailureReason { NoProductsAvailable }
	public enum PurchaseFailureReason { PaymentDeclined }
	public enum PurchaseProcessingResult { Complete }

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}
	public interface IStoreController { ProductCollection products { get; } }
	public interface IStoreExtension { }
	public interface IExtensionProvider { T GetExtension<T>() where T : IStoreExtension; }
	public interface IAppleExtensions : IStoreExtension { void RestoreTransactions(Action<bool> callback); }
	public interface IPurchasingModule { }

	public class ProductDefinition
	{
		public string id { get; }
		public ProductType type { get; }
		internal ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
	}
	public class ProductMetadata
	{
		public string localizedPriceString { get; internal set; } = "";
		public decimal localizedPrice { get; internal set; }
		public string isoCurrencyCode { get; internal set; } = "";
	}
	public class Product
	{
		public ProductDefinition definition { get; }
		public ProductMetadata metadata { get; } = new ProductMetadata();
		/// <summary>Null: nothing is ever bought here.</summary>
		public string receipt => null;
		internal Product(ProductDefinition definition) => this.definition = definition;
	}
	public class ProductCollection
	{
		readonly List<Product> all;
		internal ProductCollection(List<Product> all) => this.all = all;
		/// <summary>The product with that id, or null if the game did not add it.</summary>
		public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
	}
	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; }
		/// <summary>Stand-in only: lets a test hand a purchase to ProcessPurchase (its receipt is refused).</summary>
		public PurchaseEventArgs(Product purchasedProduct) => this.purchasedProduct = purchasedProduct;
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
		public static StandardPurchasingModule Instance() => instance;
	}
	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) => new ConfigurationBuilder();
		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.RemoveAll(p => p.id == id);
			products.Add(new ProductDefinition(id, type));
			return this;
		}
	}

	public static class UnityPurchasing
	{
		/// <summary>The catalog file: { "product id": { "localizedPriceString": "$0.99", "localizedPrice": 0.99, "isoCurrencyCode": "USD" } }.</summary>
		public static string CatalogPath => Environment.GetEnvironmentVariable("STORE_CATALOG") is string p && p != "" ? p : "store-catalog.json";

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var definitions = builder.products.ToList();
			Engine.Later(() =>
			{
				if (definitions.Count == 0) { listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable); return; }
				var catalog = File.Exists(CatalogPath) ? JsonDocument.Parse(File.ReadAllText(CatalogPath)).RootElement : default;
				var products = new List<Product>();
				foreach (var d in definitions)
				{
					var p = new Product(d);
					if (catalog.ValueKind == JsonValueKind.Object && catalog.TryGetProperty(d.id, out var e))
					{
						if (e.TryGetProperty("localizedPriceString", out var s)) p.metadata.localizedPriceString = s.GetString();
						if (e.TryGetProperty("localizedPrice", out var v)) p.metadata.localizedPrice = v.GetDecimal();
						if (e.TryGetProperty("isoCurrencyCode", out var c)) p.metadata.isoCurrencyCode = c.GetString();
					}
					products.Add(p);
				}
				var store = new Store(new ProductCollection(products));
				listener.OnInitialized(store, store);
			});
		}

		sealed class Store : IStoreController, IExtensionProvider, IAppleExtensions
		{
			public ProductCollection products { get; }
			public Store(ProductCollection products) => this.products = products;
			public T GetExtension<T>() where T : IStoreExtension => this is T t ? t : default;
			/// <summary>Nothing was bought, so nothing comes back; the restore itself succeeds.</summary>
			public void RestoreTransactions(Action<bool> callback) => Engine.Later(() => callback?.Invoke(true));
		}
	}
}

namespace UnityEngine.Purchasing.Security
{
	public class IAPSecurityException : Exception { public IAPSecurityException(string message) : base(message) { } }

	public interface IPurchaseReceipt
	{
		string productID { get; }
		DateTime purchaseDate { get; }
		string transactionID { get; }
	}
	public enum GooglePurchaseState { }
	public class GooglePlayReceipt : IPurchaseReceipt
	{
		public string productID { get; }
		public DateTime purchaseDate { get; }
		public string transactionID { get; }
		public GooglePurchaseState purchaseState { get; }
		public string purchaseToken { get; }
	}
	public class AppleInAppPurchaseReceipt : IPurchaseReceipt
	{
		public string productID { get; }
		public DateTime purchaseDate { get; }
		public string transactionID { get; }
		public string originalTransactionIdentifier { get; }
		public DateTime subscriptionExpirationDate { get; }
		public DateTime cancellationDate { get; }
		public int quantity { get; }
	}

	/// <summary>Refuses every receipt: there is no store key here to check one with.</summary>
	public class CrossPlatformValidator
	{
		public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId) { }
		public IPurchaseReceipt[] Validate(string unityIAPReceipt) =>
			throw new IAPSecurityException("Receipt refused: the stand-in store holds no key and accepts no receipt.");
	}

	/// <summary>The obfuscated Google Play key: none here.</summary>
	public static class GooglePlayTangle { public static byte[] Data() => new byte[0]; }
	/// <summary>The obfuscated Apple root certificate: none here.</summary>
	public static class AppleTangle { public static byte[] Data() => new byte[0]; }
}
