/*
 * Occupant settings that also carry resources. CreateSettings returns another
 * ITileOccupantSettings. The effects, frame, skill and recipe are exposed both as handle types and
 * as direct objects. The rest covers the prefab, cascade rules, frame colour, default ingredients,
 * loots, replacement rules, a loot-forcing flag, identity and short ids, and info settings.
 */
using System.Collections.Generic;
using fertilizer.geom;
using fertilizer.io;
using UnityEngine;

namespace Belvalio
{
    public interface ITileOccupantSettings : IHasResources
    {
		ITileOccupantSettings CreateSettings ();

		TileOccupantView Prefab { get; }
		ICascadeRule CascadeRules { get; }
		IOccupantFrame FramePrefab { get; }
		Color FrameColor { get; }
		IMonsterSkill Skill { get; }

        OccupantEffectsHandle EffectsHandle { get; }
        IOccupantFrameHandle FrameHandle { get; }
        MonsterSkillHandle SkillHandle { get; }
        RecipeHandle RecipeHandle { get; }
        IOccupantEffects Effects { get; }
        
        IRecipe Recipe { get; }
        List<FaceType> DefaultIngredients { get; }
        List<IHasLoot> Loots { get; }
        /// <summary>
        /// Replaceable, ReplaceOnlyOnRecipeMatch and ExplicitReplace together describe how the
        /// occupant may be replaced.
        /// </summary>
        bool Replaceable { get; }
        bool ReplaceOnlyOnRecipeMatch { get; }
        ItemTransformation ExplicitReplace { get; }
        bool ForceLoot { get; }
        string Identity { get; }
        string ShortId { get; }
        OccupantInfoSettings InfoSettings { get; }
    }
}
