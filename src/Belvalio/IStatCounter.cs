/*
 * Computes dice stats. Attack, defence and health each exist for a single dice and for a list of
 * dice with the Fortunes Favor elements. GetLevelStrength and CalculateCriticalChance also take a
 * total strength, and GetLevelStrength additionally takes a force multiplier.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface IStatCounter
    {
        /// <summary>
        /// The optional normalized flag defaults to false, so callers that omit it get the
        /// non-normalized form.
        /// </summary>
        ILevelStrength GetLevelStrength(int totalStrength, List<IDiceView> dice, 
            List<ElementType> fortunesFavor, float forceMultiplier, bool normalized = false);
        
        float CalculateCriticalChance(int totalStrength, List<IDiceView> dice, List<ElementType> fortunesFavor);

        /// <summary>
        /// These list forms share the same optional normalized flag, defaulting to false.
        /// </summary>
        int GetAttackValue(List<IDiceView> dice, List<ElementType> fortunesFavor, bool normalized = false);
        int GetDefenceValue(List<IDiceView> dice, List<ElementType> fortunesFavor, bool normalized = false);
        int GetHealthValue(List<IDiceView> dice, List<ElementType> fortunesFavor, bool normalized = false);

        int GetAttackValue(IDiceView dice);
        int GetDefenceValue(IDiceView dice);
        int GetHealthValue(IDiceView dice);
    }
}
