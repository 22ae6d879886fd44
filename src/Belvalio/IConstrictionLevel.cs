/*
 * A player skill level that adds an integer count of extra locks.
 */
using UnityEngine;
using fertilizer;

namespace Belvalio
{
	public interface IConstrictionLevel : IPlayerSkillLevel
	{
		int ExtraLocks { get; }
	}
}
