/*
 * A recipe with a float damage value and four effects: refresh, occupant hit, frame hit and
 * monster health damage.
 */
using UnityEngine;

namespace Belvalio
{
	public interface ICriticalHitRecipe : IRecipe
	{
		float Damage { get; }
		IEffect RecipeRefreshEffect { get; }
		IEffect HitOccupantEffect { get; }
		IEffect HitFrameEffect { get; }
		IEffect MonsterHealthDamageEffect { get; }
	}
}
