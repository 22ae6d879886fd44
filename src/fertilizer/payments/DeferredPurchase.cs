using UnityEngine.Purchasing;

namespace fertilizer.payments {
	/// <summary>
	/// A purchase that the store completed outside a Purchase call, waiting to be consumed.
	/// </summary>
	public class DeferredPurchase {

		public DeferredPurchase(Product product, Receipt receipt) {
			Product = product;
			Receipt = receipt;
		}

		public Product Product { get; private set; }

		public Receipt Receipt { get; private set; }
	}
}
