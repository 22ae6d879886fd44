/*
 * Builds a Receipt from a payload string and a transaction id.
 */
namespace fertilizer.payments {

	public interface IReceiptCreator {
		Receipt CreateReceipt(string payload, string transactionId);
	}
}
