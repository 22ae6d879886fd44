/*
 * Element data keyed by ElementType. It exposes two sprites and a FortunesFavor particle handle
 * alongside a Load call that takes an IResourceManager.
 */
using UnityEngine;
using fertilizer;
using fertilizer.unity;
using fertilizer.io;

namespace Belvalio
{
    public interface IElement
    {
        ElementType ElementType { get; }

        void Load(IResourceManager resourceManager);

        Sprite Sprite { get; }

        Sprite AbilitySprite { get; }

        ParticleSystemHandle FortunesFavor { get; } 
    }
}
