/*
 * Extends IExecutor with a check of whether it is active for a given list of dice views.
 */
using System.Collections.Generic;

namespace Belvalio
{
	public interface IAbilityExecutor : IExecutor
	{
		bool IsActive(List<IDiceView> dice);
	}
}
