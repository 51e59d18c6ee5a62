// Stand-in for the billing service (Unity IAP API shape): there is no store here. Initialize hands
// the listener the products the code added, with unknown prices; a purchase answers unpaid
// (PaymentDeclined) unless a test has called StandInStore.PayNextPurchase() first.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
	public enum ProductType {
		Consumable
	}

	public enum PurchaseProcessingResult {
		Complete
	}

	public enum PurchaseFailureReason {
		UserCancelled,
		PaymentDeclined
	}

	public enum InitializationFailureReason {
	}

	public interface IStoreListener {
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController {
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IStoreExtension {
	}

	public interface IAppleExtensions : IStoreExtension {
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IExtensionProvider {
		T GetExtension<T>() where T : IStoreExtension;
	}

	public interface IPurchasingModule {
	}

	public class StandardPurchasingModule : IPurchasingModule {
		private static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

		public static StandardPurchasingModule Instance() {
			return instance;
		}
	}

	public class ProductDefinition {
		public string id { get; private set; }

		public ProductDefinition(string id) {
			this.id = id;
		}
	}

	public class ProductMetadata {
		// Prices are unknown here.
		public string localizedPriceString { get { return null; } }
	}

	public class Product {
		public ProductDefinition definition { get; private set; }
		public ProductMetadata metadata { get; private set; }
		public bool availableToPurchase { get { return true; } }

		internal Product(ProductDefinition definition) {
			this.definition = definition;
			metadata = new ProductMetadata();
		}
	}

	public class ProductCollection {
		private readonly Dictionary<string, Product> byID = new Dictionary<string, Product>();

		internal ProductCollection(IEnumerable<ProductDefinition> definitions) {
			foreach (ProductDefinition d in definitions) {
				byID[d.id] = new Product(d);
			}
		}

		public Product WithID(string id) {
			Product product;
			return id != null && byID.TryGetValue(id, out product) ? product : null;
		}
	}

	public class PurchaseEventArgs {
		public Product purchasedProduct { get; private set; }

		internal PurchaseEventArgs(Product purchasedProduct) {
			this.purchasedProduct = purchasedProduct;
		}
	}

	public class ConfigurationBuilder {
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		private ConfigurationBuilder() {
		}

		/// <summary>
		/// The modules are ignored, unlike Unity IAP, which uses them to choose the stores.
		/// </summary>
		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) {
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type) {
			products.Add(new ProductDefinition(id));
			return this;
		}
	}

	public static class UnityPurchasing {
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
			var store = new StandInStore(listener, new ProductCollection(builder.products));
			// OnInitialized runs before Initialize returns, while Unity IAP calls back later, once
			// the store has answered.
			listener.OnInitialized(store, store);
		}
	}

	// The store the listener is handed. Nothing pays but a test's own call to PayNextPurchase.
	public class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions {
		private static bool payNext;

		private readonly IStoreListener listener;

		public ProductCollection products { get; private set; }

		internal StandInStore(IStoreListener listener, ProductCollection products) {
			this.listener = listener;
			this.products = products;
		}

		// Test-only: the next InitiatePurchase is paid and ends in ProcessPurchase.
		public static void PayNextPurchase() {
			payNext = true;
		}

		public void InitiatePurchase(Product product) {
			bool paid = payNext;
			payNext = false;
			if (paid) {
				// The listener is called before InitiatePurchase returns and its result is
				// ignored, while Unity IAP calls back later and delivers a purchase again while
				// ProcessPurchase answers Pending.
				listener.ProcessPurchase(new PurchaseEventArgs(product));
			} else {
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}
		}

		public T GetExtension<T>() where T : IStoreExtension {
			return this is T ext ? ext : default(T);
		}

		/// <summary>
		/// The callback always gets false, unlike Unity IAP, which passes true when the restore
		/// succeeds.
		/// </summary>
		public void RestoreTransactions(Action<bool> callback) {
			if (callback != null) {
				callback(false);
			}
		}
	}
}
