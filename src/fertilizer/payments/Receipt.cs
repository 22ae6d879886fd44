namespace fertilizer.payments {
	/// <summary>
	/// The store's proof of a purchase.
	/// </summary>
	public class Receipt {

		public Receipt(string payload, string transactionId) {
			Payload = payload;
			TransactionId = transactionId;
		}

		public string Payload { get; private set; }

		public string TransactionId { get; private set; }
	}
}
