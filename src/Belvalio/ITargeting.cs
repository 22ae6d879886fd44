/*
 * Converts positions from grid to overlay space and both ways between grid and HUD space; there is
 * no overlay-to-grid call. It also exposes the effect overlay, the four cameras and the targeting
 * planes.
 */
using UnityEngine;

namespace Belvalio
{
    public interface ITargeting
    {
        Vector3 GridToOverlay (Vector3 positionOnGrid);
        Vector3 GridToHud(Vector3 positionOnGrid);
        Vector3 HudToGrid(Vector3 positionOnHud);

        IEffectOverlay EffectOverlay { get; }
        IGridCamera GridCamera { get; }
        IDiceCamera DiceCamera { get; }
        IHudCamera HudCamera { get; }
        IOverlayCamera OverlayCamera { get; }

        TargetingPlanes Planes { get; }
    }
}
