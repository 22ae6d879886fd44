/*
 * Opens a deep link given as a DeepLink value.
 */
using UnityEngine;

namespace Belvalio
{
	public interface IDeepLinkService
	{
		void Open (DeepLink link);
	}
}
