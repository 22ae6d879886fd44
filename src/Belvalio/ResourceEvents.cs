using System.Collections.Generic;

namespace Belvalio
{
	/// <summary>
	/// Reports resources spent: which resource, how much, in which episode, on what and, for a
	/// die's level-up, which die.
	/// </summary>
	public abstract class BaseResourceSinkEvent
	{
		protected void _Send(string resource, int amount, int episode, ResourceSink sink, Dice dice)
		{
			UnityEngine.Analytics.Analytics.CustomEvent("ResourceSink", new Dictionary<string, object>
			{
				{ "resource", resource },
				{ "amount", amount },
				{ "episode", episode },
				{ "sink", sink },
				{ "dice", dice != null ? dice.Name : string.Empty }
			});
		}
	}

	/// <summary>
	/// Reports resources won: which resource, how much, in which episode and from where.
	/// </summary>
	public abstract class BaseResourceSourceEvent
	{
		protected void _Send(string resource, int amount, int episode, ResourceSource source)
		{
			UnityEngine.Analytics.Analytics.CustomEvent("ResourceSource", new Dictionary<string, object>
			{
				{ "resource", resource },
				{ "amount", amount },
				{ "episode", episode },
				{ "source", source }
			});
		}
	}
}
