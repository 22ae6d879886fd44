/*
 * Loot tied to a resource type and number colour. CreateLootNumber takes a loot argument, which
 * need not be the implementer itself.
 */
using UnityEngine;

namespace Belvalio
{
    public interface IResourceLoot : ILoot, IExecutable
    {
        IAnimatedText CreateLootNumber (IResourceLoot loot);
        ResourceType Resource { get; }
        Color NumberColor { get; } 
    }
}
