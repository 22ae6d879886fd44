using fertilizer.social;

namespace fertilizer.sync.friend {
	/// <summary>
	/// Provides mock friends
	/// </summary>
	public interface IMockFriendProvider {
		/// <summary>
		/// Number of mock friends to generate.
		/// </summary>
		int FriendAmount { get; set; }
		/// <summary>
		/// Builds fake data of type T for the given friend.
		/// </summary>
		T GenerateData<T>(UserInfo friend) where T : class, new ();
	}
}
