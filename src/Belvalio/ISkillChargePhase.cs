/*
 * Charging phase with delays between charges and within one type, an animated charge number and a
 * Simultaneous flag. It also sets durations with LeanTween easing for appearing and disappearing.
 */
using fertilizer.io;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface ISkillChargePhase : IPhase, IExecutable
    {

        float ChargeDelay { get; }
        float ChargeDelayWithinType { get; }
        IAnimatedText ChargeNumber { get; }

        bool Simultaneous { get; }

        float AppearDuration {get;}
        LeanTweenType AppearEasing { get; }

        float DisappearDuration {get;}
        LeanTweenType DisappearEasing { get; }
    }}
