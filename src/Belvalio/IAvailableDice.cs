/*
 * A catalogue of dice handles. It has named special handles, lookup by name or by element, and
 * loading through a resource manager.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belvalio
{
    public interface IAvailableDice
    {
        List<IDiceHandle> DiceHandles { get; }

        IDiceHandle CommonDiceHandle { get; }
        IDiceHandle LootDiceHandle { get; }
        IDiceHandle GachaDiceHandle { get; }
        IDiceHandle TutorialDiceHandle { get; }

        IDiceView LootDice { get; }

        IDiceHandle Find(string name);

        /// <summary>
        /// Returns names rather than handles, found from a single dice name.
        /// </summary>
        List<string> DiceNamesOfSameType(string name);

        void Load(fertilizer.io.IResourceManager resourceManager);

        /// <summary>
        /// Loads the view for one handle. The two flags choose whether skill resources and
        /// properties are also loaded.
        /// </summary>
        IDiceView LoadDiceHandle(fertilizer.io.IResourceManager resourceManager, IDiceHandle handle, bool loadSkillResources, bool loadProperties);

        Dictionary<ElementType, List<IDiceHandle>> DiceByElement { get; }

        /// <summary>
        /// Takes concrete Dice values rather than handles or views.
        /// </summary>
        bool HasLocked(List<Dice> dice);
    }
}
