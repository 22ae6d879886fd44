/*
 * Wraps the billing plug-in through a UnityStoreListener. Init hands the products' store ids to
 * the plug-in and returns the ready promise, which the listener's init result fulfils or fails.
 * Purchases go to the listener with a fresh promise. Purchases that the store finishes with nobody
 * waiting are kept in a list until they are consumed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine.Purchasing;

namespace fertilizer.payments {
	/// <summary>
	/// The game's store over the billing plug-in: ready once the plug-in initializes.
	/// </summary>
	public class UnityStore : IStore {

		private readonly UnityStoreListener listener;
		private readonly Promise ready = new Promise();
		private readonly List<DeferredPurchase> deferred = new List<DeferredPurchase>();

		public event Action<Product> DeferredPurchaseCompleted;

		public UnityStore(UnityStoreListener listener) {
			this.listener = listener;
			// Subscribed in the constructor, before Init runs, so the init result cannot arrive
			// before a handler is attached.
			listener.OnInitializeResult.AddListener(initialized);
			listener.OnDeferredPurchaseCompleted.AddListener(deferredPurchase);
		}

		public IPromise WaitUntilReady { get { return ready; } }

		public bool IsReady { get { return listener.IsReady; } }

		public string InitializationError { get; private set; }

		public List<DeferredPurchase> CompletedDeferredPurchases { get { return deferred; } }

		public void ConsumeDeferredPurchase(DeferredPurchase product) {
			deferred.Remove(product);
		}

		public Product GetProductById(string id) {
			return listener.Products.FirstOrDefault(p => p.definition.id == id);
		}

		public IPromise Init(List<IdMapping> productMapping) {
			UnityPurchasing.Initialize(listener, productMapping.Select(m => m.StoreId).ToArray());
			// Every call returns the same ready promise, so it is settled only once, by the first
			// init result.
			return ready;
		}

		public IPromise<Receipt> Purchase(Product product) {
			var promise = new Promise<Receipt>();
			listener.Purchase(product, null, promise);
			return promise;
		}

		/// <summary>
		/// A purchase that resolves at once with a receipt the game makes itself, for products
		/// the store needn't be asked about.
		/// </summary>
		public IPromise<Receipt> PurchaseWithStaticResponse(string id) {
			var promise = new Promise<Receipt>();
			// The payload is the product id itself and the transaction id a new GUID, so each such
			// receipt is distinct.
			promise.Dispatch(new Receipt(id, Guid.NewGuid().ToString()));
			return promise;
		}

		private void initialized(bool success) {
			if (success) {
				ready.Dispatch();
			} else {
				InitializationError = "The store could not be initialized.";
				// The promise fails with the message that InitializationError keeps for later
				// readers.
				ready.ReportFail(new InvalidOperationException(InitializationError));
			}
		}

		private void deferredPurchase(Product product) {
			// The purchase is added to the list before the event fires, so handlers already find
			// it in CompletedDeferredPurchases.
			deferred.Add(new DeferredPurchase(product, new Receipt(product.receipt, product.transactionID)));
			if (DeferredPurchaseCompleted != null) {
				DeferredPurchaseCompleted(product);
			}
		}
	}
}
