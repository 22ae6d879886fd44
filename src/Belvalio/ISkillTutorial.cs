/*
 * In-game tutorial with a dice handle, a ForceCharge flag, and texts plus a screen location for
 * after the skill.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belvalio
{
    public interface ISkillTutorial : IInGameTutorial
    {
        IDiceHandle DiceHandle { get; }

        bool ForceCharge { get; }

        List<string> AfterSkillTexts { get; }
        Vector2 AfterSkillLocation { get; }

    }
}
