/*
 * Connects a social media service and resolves to connected, different-user-connected or
 * network-error status.
 */
using strange.extensions.promise.api;

namespace fertilizer.social
{
	public enum ConnectStatus
	{
		Connected,

		DifferentUserConnected,

		NetworkError

	}

	public interface ISocialMediaConnector
	{
		IPromise<ConnectStatus> Connect (ISocialMediaService service);
	}
}
