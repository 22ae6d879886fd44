/*
 * Plain holder for a purchase receipt's store, transaction id and payload.
 */
namespace fertilizer.payments {
	public class ReceiptData {
		public string Store;
		public string TransactionID;
		public string Payload;
	}
}
