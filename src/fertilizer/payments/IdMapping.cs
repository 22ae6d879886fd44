namespace fertilizer.payments {
	/// <summary>
	/// The game's id of a product and the store's id for it.
	/// </summary>
	public class IdMapping {

		public string Id;
		public string StoreId;
	}
}
