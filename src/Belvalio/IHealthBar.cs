/*
 * Declares the health display contract: health and max values, a shield count, pending damage,
 * targeting from dice, and a HealthModified event that carries two ints.
 */
using UnityEngine;
using UnityEngine.Events;
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio {
  /**
    Health displaying and control, with monster mechanics.
	*/
  public interface IHealthBar : IGridTargettable, IHighlightable, IPhaseStartBlocker,
                                IComponent, IView {

    int PendingDamage { get; }
    /// <summary>
    /// Max has a setter, but Health is read-only through this interface.
    /// </summary>
    int Max { get; set; }
    int NumShields { get; }
    void AddShields(int shields, bool showParticles);
    int Health { get; }
    void ResetShields();
    void UpdateHealth();
    void TargetFromDice(IComponent targeter);
    void TargetShieldFromDice(IComponent targeter);
    IParticleAttractor ParticleAttractor { get; }
    /// <summary>
    /// Takes a single int modification and returns an int result.
    /// </summary>
    int Modify(int modification);
    UnityEvent<int, int> HealthModified { get; }
  }
}
