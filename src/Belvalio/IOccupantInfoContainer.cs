/*
 * Info-item container view. Add takes IInfoItems and Layout takes no arguments, with pivot,
 * vertical and spacing values beside it. Item<I> returns one item by IInfoItem subtype. Recipe
 * objects, resource loading and a static toggle are also exposed.
 */
using fertilizer.io;
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
    public interface IOccupantInfoContainer : IComponent, IView
    {
        void Add(IInfoItem item);

        void Layout();

        bool PivotCenter { get; }

        bool Vertical { get; }

        float Spacing { get; }

        I Item<I>() where I : IInfoItem;

        GameObject[] RecipeObjects { get; }

        void LoadResources(IResourceManager resourceManager);

        void Unload();

        void SetStatic(bool stat);
    }
}
