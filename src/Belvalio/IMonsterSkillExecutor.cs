/*
 * Runs one monster skill for a settable occupant. Execute and Completed are promises, SetReady
 * pairs with the Done and Enableable flags, and PlaySkillEffect returns an IEffector.
 */
using fertilizer;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface IMonsterSkillExecutor : IExecutor
    {
        IPromise Execute();

        void SetReady();

        bool Done { get; }
        bool Enableable { get; }

        ITileOccupantView Occupant { get; set; }

        IMonsterSkill SkillBase { get; }

        IEffector PlaySkillEffect(ITileOccupantView occupant);

        IPromise Completed { get; }
    }
}
