/*
 * Scripted roll settings: forced faces in an array, desired faces in a list, highlight indices
 * worked out from a given dice list, and tutorial hand layer, delay and close behaviour.
 */
using LitJson;
using System.Collections.Generic; 

namespace Belvalio
{
    public interface IForceRoll
    {
        bool HighlightBeforeRoll { get; }

        string BeforeRoll { get; }

        bool ExplicitDice { get; }

        ForcedFace[] Faces { get; }

        List<DesireFaces> DesireFaces { get; }

        bool Force { get; }

        List<int> GetHighlights(List<IDiceView> dice);

        TutorialHand TutorialHand { get; }

        Layer HandLayer { get; }

        float HandDelay { get; }

        bool ClickClose { get; }
    }
}
