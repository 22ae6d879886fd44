/*
 * Sets low and high framerate limits and lets requester objects toggle a request for the high
 * limit.
 */
namespace fertilizer.performance {
	public interface ITargetFramerate {

		bool Enabled { get; set; }

		void ClearRequesters ();

		void SetLimits (int low, int high);

		void RequestHighLimit (object requester, bool flag);
	}
}
