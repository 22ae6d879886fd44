/*
 * One loot die face. It holds a base amount, face and highlight images, a resource type and
 * resources. GetModifiedAmount derives an amount from RewardModifiers.
 */
using UnityEngine;
using fertilizer;
using fertilizer.unity;

namespace Belvalio
{
    public interface ILootFace
    {
        int Amount { get; }
        Sprite FaceImage { get; }

        ResourceType ResourceType { get; }

        GameResources Resources { get; }

        IEffect NumberEffect { get; }

        ITextColor NumberColor { get; }

        int GetModifiedAmount(RewardModifiers mods);

        Sprite HighlightImage { get; }
	}
}
