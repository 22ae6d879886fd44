/*
 * Read-only set of dice tuning values: ranges, durations, easings, a colour, effects and audio
 * clips for bouncing, locking, examining, aiming arrows, a ready pose that floats and sways, and
 * sounds. Every member except LoadResources is a getter, so callers only read the values and
 * implementers supply them. LoadResources is the only member that takes input, an
 * IResourceManager, and it returns nothing.
 */
using LitJson;
using UnityEngine;
using fertilizer;
using fertilizer.io;

namespace Belvalio
{
    public interface IDiceProperties
    {
        /// <summary>
        /// Range members hold bounds rather than one fixed value, unlike the plain float members
        /// beside them.
        /// </summary>
        Range BounceForce { get; }
        LeanTweenType UpEasing { get; }
        LeanTweenType DownEasing { get; }
        float MoveRadius { get; }
        Range RotateAngle { get; }
        Range RotateSpeed { get; }
        Range LandingAngle { get; }
        float Bounciness { get; }
        float BounceTime { get; }
        Range Bounces { get; }
    
        /// <summary>
        /// Both effects are IEffect, so callers start them through the Play overloads declared in
        /// IEffect.cs and get back an IEffector.
        /// </summary>
        IEffect LockingEffect  { get; }
        IEffect LevelUpEffect { get; }
        float LockDelay { get; }
        float UnlockDelay { get; }
        LeanTweenType LockEasing { get; }
        LeanTweenType UnlockEasing { get; }
        float LockDuration { get; }
        float LockAlpha { get; }
        float LockStartDistance { get; }
    
        float ExamineThreshold { get; }
        float ExamineRotateSpeed { get; }
        LeanTweenType ExamineEasing { get; }
        Color DimColor { get; }
        float ExamineDuration { get; }
        float ExaminationHeight { get; }

        float ArrowCurvature { get; }
        float ArrowSteepness { get; }
        int ArrowSmoothness { get; }
        float ArrowStartWidth { get; }
        float ArrowEndWidth { get; }

        Range ReadyHeight { get; }
        float ReadyDuration { get; }
        LeanTweenType ReadyEasing { get; }
        Vector3 ReadyAngle { get; }
        /// <summary>
        /// RandomReadyAngle is a flag beside the fixed ReadyAngle vector.
        /// </summary>
        bool RandomReadyAngle { get; }

        Range ReadyFloatHeight { get; }
        Range ReadyFloatDuration { get; }
        LeanTweenType ReadyFloatEasing { get; }

        float ReadyLockedDuration { get; }
        LeanTweenType ReadyLockedEasing { get; }

        Range ReadySwayAngle { get; }
        Range ReadySwayAxis { get; }
        Range ReadySwayDuration { get; }
        LeanTweenType ReadySwayEasing { get; }

        AudioClip RollDice { get; }
        AudioClip LockDice { get; }
        AudioClip UnlockDice { get; }
    
        void LoadResources(IResourceManager resourceManager);
    }
}
