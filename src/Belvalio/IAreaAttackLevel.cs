/*
 * A player skill level for area attacks: a damage range at the epicenter, damage reductions per
 * direction, a check for valid directions and an integer limit on the damage range.
 */
using System.Collections.Generic;
using fertilizer;
using UnityEngine;
using fertilizer.geom;
using System;

namespace Belvalio
{

	public interface IAreaAttackLevel : IPlayerSkillLevel
	{
		Range EpicenterDamage { get; }

		List<DamageReduction> DamageReductions { get; }

		DamageReduction GetReduction (Direction dir);

		bool ValidDirection (Direction d);

		int LimitDamageRange { get; }
	}
}
