/*
 * The energy refill purchase dialog, which adds the screen point where energy particles start.
 */
using UnityEngine;

namespace Belvalio
{
    public class EnergyRefillDialog : DirectPurchaseDialog, IEnergyRefillDialog
    {
        [SerializeField, Header("Energy Refill Dialog")]  private Transform particleStartTransform;

        public Vector3 ParticleStartPosition { get { return particleStartTransform.position; } }
    }
}
