/*
 * An executable that reports, for a given list of dice views, whether it is active.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Belvalio
{
	public interface IAbility : IExecutable
	{
		bool IsActive (List<IDiceView> dice);
	}
}
