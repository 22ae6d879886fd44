using System;
using System.Collections.Generic;
using UnityStore = UnityEngine.Purchasing.IAppleConfiguration;
using UnityEngine.Purchasing;
using strange.extensions.promise.api;

namespace fertilizer.payments {
	
	/// <summary>
	/// Wraps the store: setup, purchases and deferred purchase handling.
	/// </summary>
	public interface IStore {

		/// <summary>
		/// Occurs when a deferred purchase is made true and completed.
		/// After this, the deferredpurchase should be consumed with ConsumeDeferredPurchase()
		/// </summary>
		event Action<Product> DeferredPurchaseCompleted;

		/// <summary>
		/// Waits until the initialization of the store has been completed.
		/// </summary>
		/// <value>The wait until ready.</value>
		IPromise WaitUntilReady { get; }

		/// <summary>
		/// Returns true if everything is initialized.
		/// </summary>
		bool IsReady { get; }
		/// <summary>
		/// Set when the store could not be set up.
		/// </summary>
		string InitializationError { get; }
		
		/// <summary>
		/// Gets all completed deferred purchases with their receipts.
		/// </summary>
		/// <value>The completed deferred purchases.</value>
		List<DeferredPurchase> CompletedDeferredPurchases { get; }
		
		/// <summary>
		/// Consumes the deferred purchase from completed deferred purchases.
		/// </summary>
		/// <param name="product">given purchase.</param>
		void ConsumeDeferredPurchase(DeferredPurchase product);

		/// <summary>
		/// Gets the product by iap id.
		/// </summary>
		/// <returns>The product by identifier.</returns>
		/// <param name="id">Requested id.</param>
		Product GetProductById(string id);

		/// <summary>
		/// Inits this instance.
		/// </summary>
		/// <param name="productMapping">ProductMapping</param>
		IPromise Init(List<IdMapping> productMapping);

		/// <summary>
		/// Purchase the specified product.
		/// </summary>
		/// <returns>The purchase.</returns>
		/// <param name="product">Product.</param>
		IPromise<Receipt> Purchase(Product product);

		/// <summary>
		/// Purchases the item with a static response. This is to be used where a product offering
		/// has been server authorized to be given to the player.
		/// </summary>
		/// <returns>The with static response.</returns>
		/// <param name="id">Identifier.</param>
		IPromise<Receipt> PurchaseWithStaticResponse(string id);
	}

	/// <summary>
	/// States of the store listener while it is set up.
	/// </summary>
	public enum StoreListenerInitState {
		Initializing,
		Ready,
		Failed
	}
}
