/*
 * In-game tutorial listing forced rolls and a dice index for the hand.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface IPartialLevelTutorial : IInGameTutorial, ITutorial, IExecutable
    {
        List<IForceRoll> ForceRolls { get; }

        int HandOnDiceIndex { get; }
    }
}
