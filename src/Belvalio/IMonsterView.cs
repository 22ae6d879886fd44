using fertilizer;
using fertilizer.io;
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
    /// <summary>
    /// Monster view combining occupant view, monster settings, recipe, effects and resources. It
    /// adds Attack with a settable CanAttack, maxima for health, armor and sorting order, Refresh
    /// with an attack flag, and invoking and checking health skill invocations.
    /// </summary>
    public interface IMonsterView : ITileOccupantView, IMonsterSettings, IHasRecipe, ITileOccupantSettings, IEffectView, IComponent, IView, IHasResources
    {
        void Attack();

        bool CanAttack { get; set; }

        int MaxHealth { get; }

        int MaxArmor { get; }

        int MaxSortingOrder { get; }

        void Refresh(bool canAttack);

        void Invoke(IHealthSkillInvocation skill);

        bool IsInvoked(IHealthSkillInvocation skill);
    }
}
