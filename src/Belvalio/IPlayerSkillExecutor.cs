/*
 * Executor that also receives touch moves over tile views. Ready binds a dice view and Fire
 * returns a boolean promise. Firing and Cancel let callers check or stop the skill, and Targets
 * lists the candidates as highlightables.
 */
using strange.extensions.promise.api;
using System.Collections.Generic;
using fertilizer.unity;

namespace Belvalio
{
    public interface IPlayerSkillExecutor : IExecutor, IOnTouchMove<ITileView>
    {
        void Ready(IDiceView dice);
        List<IHighlightable> Targets { get; }
        IDiceView Dice { get; }
        IPromise<bool> Fire();
        bool Firing { get; }
        void Cancel();
    }}
