/*
 * Asynchronous dice upgrade queries. Each check comes in two forms, one with no arguments and one
 * taking a single IDiceView. All of them return strange promises that resolve later, with either a
 * bool or a DiceLevelUpAvailabilityType.
 */
using fertilizer;
using fertilizer.promise;
using fertilizer.promise.strange;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine;

namespace Belvalio
{
    public interface IDiceUpdateService
    {
        IPromise<DiceLevelUpAvailabilityType> GetLevelUpAvailable();

        IPromise<DiceLevelUpAvailabilityType> GetLevelUpAvailable(IDiceView dice);

        IPromise<bool> CanLevelUp();

        IPromise<bool> CanLevelUp(IDiceView dice);

        IPromise<bool> CanEvolve();

        IPromise<bool> CanEvolve(IDiceView dice);
    }
}
