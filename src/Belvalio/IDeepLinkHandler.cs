/*
 * Receives a deep link as a URL string through SetDeepLink.
 */
using UnityEngine;

namespace Belvalio
{
	public interface IDeepLinkHandler
	{
		void SetDeepLink (string url);
	}
}
