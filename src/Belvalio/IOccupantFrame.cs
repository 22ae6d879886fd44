/*
 * Occupant frame view. It holds health and shield bars, a counter and an info container, with
 * settable color, health and armor. Rendering data covers bounds, textures, a shared material, a
 * chunk count and a FractureChunk, alongside destroy and cascade effects. LoadResources takes the
 * resource manager, and Unload takes nothing. Play takes a stopOthers flag.
 */
using fertilizer;
using fertilizer.geom;
using fertilizer.io;
using fertilizer.unity;
using strange.extensions.mediation.api;
using strange.extensions.promise.api;
using UnityEngine;

namespace Belvalio
{
    public interface IOccupantFrame : IComponent, IView
    {
        IMonsterHealthBar HealthBar { get; }

        IMonsterHealthBar ShieldBar { get; }

        IOccupantCounter Counter { get; }

        Color Color { get; set; }

        int Health { get; set; }

        int Armor { get; set; }

        Bounds Bounds { get; }

        bool Visible { get; }

        Texture Texture { get; }

        Texture ChunkTexture { get; }

        Material SharedMaterial { get; }

        int Chunks { get; }

        IEffect DestroyEffect { get; }

        IEffect CascadeEffect { get; }

        FractureChunk Chunk { get; }

        IOccupantInfoContainer InfoContainer { get; }

        void DisableSkill(IOccupantCounter counter);

        int Width { get; }

        int Height { get; }

        bool DestroySilently { get; set; }

        void LoadResources(IResourceManager resourceManager);

        void Unload();

        void Play(IEffect effect, bool stopOthers);

        int SingleHeartDamage { get; }

        /// <summary>
        /// Takes the whole damage as one integer and returns a promise; SingleHeartDamage is a
        /// separate per-heart figure.
        /// </summary>
        IPromise Inflict(int totalDamage);
    }
}
