/*
 * Sidebar view with a vertical layout group and five UnlockableFeature entries. Init takes a
 * show-events flag. Show takes an instant flag and a delay, and returns a promise.
 */
using strange.extensions.mediation.api;
using fertilizer.unity;
using strange.extensions.promise.api;
using UnityEngine.UI;

namespace Belvalio
{
    public interface IMetaSidebar : IComponent, IView
    {
        VerticalLayoutGroup VerticalLayoutGroup { get; }
        void Init(bool showEvents);

        UnlockableFeature DailyLevel { get; }
        UnlockableFeature TimeMachine { get; }
        UnlockableFeature Tournament { get; }

        UnlockableFeature FortuneTeller { get; }

        UnlockableFeature GachaButton { get; }

        IPromise Show(bool instant, float delay);
    }
}
