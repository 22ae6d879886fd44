/*
 * Phase with float delays for unmatching, full recipes, execution and dimming unmatched items,
 * plus effects for a full recipe, the phase sound and the match sound.
 */
using fertilizer.io;

namespace Belvalio
{
    public interface IRecipePhase : IPhase, IExecutable
    {
        float UnmatchDelay { get; }

        float FullRecipeDelay { get; }

        IEffect RecipeFullEffect { get; }
        IEffect RecipePhaseSound { get; }
        IEffect RecipePhaseMatchSound { get; }

        float RecipeExecutionDelay { get; }
        float NotMatchedDimDelay { get; }

    }
}
