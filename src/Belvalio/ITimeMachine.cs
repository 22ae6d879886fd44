/*
 * Time machine settings: a new-level interval, a level pool and difficulty, item transformations,
 * and three sprite handles for two backgrounds and the dice background.
 */
using System.Collections.Generic;
using fertilizer.io;

namespace Belvalio
{
    public interface ITimeMachine
    {

        int NewLevelInterval { get; }

        float LevelPool { get; }

        float Difficulty { get; }

        List<ItemTransformation> ItemTransformations { get; } 

        SpriteHandle Background { get; }

        SpriteHandle BackgroundBlurred { get; }

        SpriteHandle DiceBackground { get; }

    }
}
