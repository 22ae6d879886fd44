/*
 * Declares the store listener contract: callers check IsReady, read the product list, and start a
 * purchase by passing a product, user data and a promise that is meant to receive the Receipt.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System.Collections.ObjectModel;

namespace fertilizer.payments {
	public interface IUnityStoreListener {
		UnityStoreListener.InitializeResultEvent OnInitializeResult { get; }
		UnityStoreListener.DeferredPurchaseCompletedEvent OnDeferredPurchaseCompleted { get; }
		bool IsReady { get; } 
		ReadOnlyCollection<Product> Products { get; }
		void Purchase(Product product, string userData, global::strange.extensions.promise.api.IPromise<Receipt> promise);
	}

	public enum ProductType { Consumable = 0, NonConsumable = 1 };
}
