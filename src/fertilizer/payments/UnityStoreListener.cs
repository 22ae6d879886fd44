/*
 * Implements the plug-in's listener. OnInitialized keeps the store controller, which makes IsReady
 * true and fills Products, and reports success through OnInitializeResult. Purchase parks the
 * caller's promise under the product id. ProcessPurchase or OnPurchaseFailed later takes it out,
 * removes it and resolves or fails it. Purchases nobody waits for are passed on as deferred.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using strange.extensions.promise.api;
using UnityEngine.Events;
using UnityEngine.Purchasing;

namespace fertilizer.payments {
	/// <summary>
	/// Hears the billing plug-in: ready once it is initialized; a purchase resolves with its
	/// receipt when the store processes it, and fails when the store refuses it.
	/// </summary>
	public class UnityStoreListener : IStoreListener, IUnityStoreListener {

		public class InitializeResultEvent : UnityEvent<bool> { }

		public class DeferredPurchaseCompletedEvent : DeferredPurchaseCompleted { }

		private readonly InitializeResultEvent onInitializeResult = new InitializeResultEvent();
		private readonly DeferredPurchaseCompletedEvent onDeferredPurchaseCompleted = new DeferredPurchaseCompletedEvent();
		private readonly Dictionary<string, IPromise<Receipt>> pending = new Dictionary<string, IPromise<Receipt>>();
		private IStoreController controller;

		public InitializeResultEvent OnInitializeResult { get { return onInitializeResult; } }

		public DeferredPurchaseCompletedEvent OnDeferredPurchaseCompleted { get { return onDeferredPurchaseCompleted; } }

		public bool IsReady { get { return controller != null; } }

		public ReadOnlyCollection<Product> Products {
			// Before initialization this is an empty collection, not null.
			get { return new ReadOnlyCollection<Product>(controller != null ? controller.products.all : new Product[0]); }
		}

		public void Purchase(Product product, string userData, IPromise<Receipt> promise) {
			if (controller == null) {
				// Without a controller the promise fails at once and nothing is parked.
				promise.ReportFail(new InvalidOperationException("The store is not ready."));
				return;
			}
			// Only one promise is kept per product id, so a second Purchase of the same product
			// before the first ends replaces the earlier promise.
			pending[product.definition.id] = promise;
			controller.InitiatePurchase(product, userData);
		}

		public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
			this.controller = controller;
			onInitializeResult.Invoke(true);
		}

		public void OnInitializeFailed(InitializationFailureReason error) {
			onInitializeResult.Invoke(false);
		}

		/// <summary>
		/// A purchase that nobody waits for is a deferred one.
		/// </summary>
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e) {
			var product = e.purchasedProduct;
			IPromise<Receipt> promise;
			if (pending.TryGetValue(product.definition.id, out promise)) {
				pending.Remove(product.definition.id);
				// The receipt carries the product's receipt string and transaction id as the store
				// reports them.
				promise.Dispatch(new Receipt(product.receipt, product.transactionID));
			} else {
				onDeferredPurchaseCompleted.Invoke(product);
			}
			// Complete is returned for every purchase, whether or not anyone was waiting for it.
			return PurchaseProcessingResult.Complete;
		}

		public void OnPurchaseFailed(Product product, PurchaseFailureReason reason) {
			IPromise<Receipt> promise;
			// A failure for a product that nobody waits for is dropped.
			if (pending.TryGetValue(product.definition.id, out promise)) {
				pending.Remove(product.definition.id);
				promise.ReportFail(new InvalidOperationException("Purchase failed: " + reason));
			}
		}
	}
}
