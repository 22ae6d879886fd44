/*
 * One offer segment: id, subtitle, level requirement, button image and dialog prefab handle.
 */
using fertilizer.io;

namespace Belvalio
{
    public interface IOfferSegment
    {
        string Id { get; }
        string Subtitle { get; }

        int LevelRequirement { get; }

        SpriteHandle ButtonImage { get; }

        IPrefabHandle<OfferDialog> DialogHandle { get; }
    }
}
