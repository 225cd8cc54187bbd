// A plain stand-in for Unity IAP: the store answers unpaid. It initialises with the builder's
// products on the next frame, as a store answers later, and a purchase fails unless a test's own
// call to UnityPurchasing.SetApproved(true) lets it through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
		Subscription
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

	public enum PurchaseProcessingResult
	{
		Complete,
		Pending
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

	public interface IStoreExtension
	{
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IPurchasingModule
	{
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public static class AppleAppStore
	{
		public const string Name = "AppleAppStore";
	}

	public static class GooglePlay
	{
		public const string Name = "GooglePlay";
	}

	public class IDs : IEnumerable
	{
		readonly Dictionary<string, string> ids = new Dictionary<string, string>();

		public void Add(string id, string store)
		{
			ids[store] = id;
		}

		public IEnumerator GetEnumerator()
		{
			return ids.GetEnumerator();
		}
	}

	public class ProductDefinition
	{
		public string id { get; internal set; }
		public string storeSpecificId { get; internal set; }
	}

	public class ProductMetadata
	{
		public string localizedTitle = "";
		public string localizedDescription = "";
		public string isoCurrencyCode = "";
		public decimal localizedPrice;
		public string localizedPriceString = "";
	}

	public class Product
	{
		public ProductDefinition definition { get; internal set; }
		public ProductMetadata metadata { get; internal set; }
		public bool availableToPurchase { get; internal set; }
		public string transactionID { get; internal set; }
		public string receipt { get; internal set; }
	}

	public class ProductCollection
	{
		public Product[] all { get; internal set; }

		public Product WithID(string id)
		{
			return all.FirstOrDefault(p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; internal set; }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(IPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new ProductDefinition { id = id, storeSpecificId = id });
			return this;
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
		{
			// The store IDs are ignored in this stub, so storeSpecificId stays the shared id,
			// while Unity IAP uses the ID listed for the store that is running.
			return AddProduct(id, type);
		}
	}

	public static class UnityPurchasing
	{
		static bool approved;
		static readonly Dictionary<string, ProductMetadata> metadata = new Dictionary<string, ProductMetadata>();

		/// <summary>For a test's own call only: let purchases through (the store otherwise answers unpaid).</summary>
		public static void SetApproved(bool approve)
		{
			approved = approve;
		}

		/// <summary>For a test's own call only: the store's price for a product.</summary>
		public static void SetMetadata(string id, ProductMetadata data)
		{
			metadata[id] = data;
		}

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var store = new Store { listener = listener };
			store.products = new ProductCollection
			{
				all = builder.products.Select(d => new Product
				{
					definition = d,
					metadata = metadata.ContainsKey(d.id) ? metadata[d.id] : new ProductMetadata(),
					availableToPurchase = true,
					transactionID = "",
					receipt = ""
				}).ToArray()
			};
			PlayerLoop.Later(() => listener.OnInitialized(store, store));
		}

		class Store : IStoreController, IExtensionProvider, IAppleExtensions
		{
			public IStoreListener listener;
			public ProductCollection products { get; set; }

			public void InitiatePurchase(Product product)
			{
				if (approved)
					listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
				else
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}

			public T GetExtension<T>() where T : IStoreExtension
			{
				return (T)(object)this;
			}

			public void RestoreTransactions(Action<bool> callback)
			{
				// In this stub a restore always reports failure and brings back nothing, while
				// Apple's store reports whether the restore worked and passes earlier purchases to
				// ProcessPurchase again.
				callback(false);
			}
		}
	}
}

namespace UnityEngine.Purchasing.Security
{
	/// <summary>The scripts only name this namespace; receipt validation is not part of the stand-in.</summary>
	public static class NamespacePlaceholder
	{
	}
}
