/*
 * Meta UI canvas view exposing a resource container and a dice box toggle, with a switch for
 * interactability.
 */
using strange.extensions.mediation.api;
using fertilizer.unity;

namespace Belvalio
{
    public interface IMetaUICanvas : IComponent, IView
    {
        ResourceContainer ResourceContainerGroup { get; }

        DiceBoxToggle DiceBoxToggle { get; }

        void SetInteractable(bool interactable);
    }
}
