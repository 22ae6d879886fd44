/*
 * A live feature that checks a user, together with an integrity object, against a blacklist.
 */
using fertilizer;
using fertilizer.livefeature;
using fertilizer.util;
using UnityEngine;

namespace Belvalio
{
	public interface IBlacklistFeature : ILiveFeature
	{
		bool IsBlacklisted (string user, IIntegrity integrity);
	}
}
