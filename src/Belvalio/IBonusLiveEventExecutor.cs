/*
 * A live event executor that exposes its bonus event and a lightning color.
 */
using UnityEngine;

namespace Belvalio
{
	public interface IBonusLiveEventExecutor : ILiveEventExecutor
	{
		Color LightningColor { get; }
		IBonusLiveEvent BonusEvent { get; }
	}
}
