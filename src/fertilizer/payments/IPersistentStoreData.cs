namespace fertilizer.payments {
	/// <summary>
	/// Persists purchases until completion, so an interrupted purchase can still be delivered.
	/// </summary>
	public interface IPersistentStoreData {

		/// <summary>
		/// Saves the persistent store data.
		/// </summary>
		void Save();

		/// <summary>
		/// Returns all purchases not completed.
		/// </summary>
		DeferredPurchaseData[] AllPurchases { get; }

		/// <summary>
		/// Remembers the purchase and sets it not completed.
		/// </summary>
		/// <param name="iapid">Iapid.</param>
		/// <param name="receiptPayload">Receipt payload.</param>
		/// <param name="transactionId">Transaction id.</param>
		void AddPurchase(string iapid, string receiptPayload, string transactionId);

		/// <summary>
		/// Remove purchase as it has been completed.
		/// </summary>
		/// <param name="transactionId">Transaction id.</param>
		void RemovePurchase(string transactionId);

	}
}
