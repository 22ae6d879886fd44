/*
 * Loot die definition. It holds appearance and highlight effects, loot faces and plain faces, a
 * face lookup by roll result, a text colour, a resource source and an episode-multiplier flag.
 * Load and Unload both take the resource manager, so assets can be acquired and released
 * symmetrically.
 */
using System.Collections.Generic;
using fertilizer.io;
using UnityEngine;
using fertilizer.unity;
using fertilizer;

namespace Belvalio
{
    public interface ILootDice
    {
        IEffect LootEffect { get; }
        IEffect TitleAppearEffect { get; }
        IEffect BackgroundAppearEffect { get; }

        IEffect FaceHighlightEffect { get; }

        IEffect DiceAppearEffect { get; }

		List<ILootFace> LootFaces { get; }
		List<IFace> Faces { get; }

		ILootFace GetFace(int result);

        ResourceSource ResourceSource { get; }

        bool EpisodeAsMultiplier { get; }

        ITextColor TextColor { get; }
        void Load(IResourceManager resourceManager);
        void Unload(IResourceManager resourceManager);
    }
}
