/*
 * Extends IReusableRecipe with one effect, exposed as MonsterHealthDamageEffect.
 */
using Belvalio;
using UnityEngine;

namespace Belvalio
{
	public interface IArmorRecipe : IReusableRecipe
	{
		IEffect MonsterHealthDamageEffect { get; }
	}
}
