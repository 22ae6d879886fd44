/*
 * Read-only face data: a recipe flag, names, FaceType, sprites for the dice, recipe, collected and
 * challenge displays, a highlighter renderer, and paired highlight and unhighlight effects.
 */
using UnityEngine;

namespace Belvalio
{
    public interface IFaceVariant
    {
        bool Recipe { get; }

        string Name { get; }

        string VariantName { get; }

        Sprite DiceFace { get; }

        FaceType FaceType { get; }

        Sprite RecipeFace { get; }

        Sprite RecipeFaceCollected { get; }

        SpriteRenderer Highlighter { get; }

        IEffect HighlightEffect { get; }

        IEffect UnHighlightEffect { get; }

        Sprite ChallengeFace { get; }
    }
}
