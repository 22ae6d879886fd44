/*
 * GetTip returns a string from total progress and target level, given a list of tips already seen.
 */
using System.Collections.Generic;

namespace Belvalio
{
	public interface ITips
	{
        string GetTip(int totalProgress, int targetLevel, List<string> alreadySeen);
	}
}
