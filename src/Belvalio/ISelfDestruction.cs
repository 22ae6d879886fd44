/*
 * Monster skill with an integer damage and a flag for removing loot.
 */
using fertilizer.io;

namespace Belvalio
{
	public interface ISelfDestruction : IMonsterSkill, IExecutable
	{
		int Damage { get; }
		bool RemoveLoot { get; }
	}
}
