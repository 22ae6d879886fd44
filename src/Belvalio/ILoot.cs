/*
 * Executable loot that creates instances and converts an amount into GameResources.
 */
using fertilizer;

namespace Belvalio
{
    public interface ILoot : IExecutable
    {
        ILoot Instance();

        Range AmountMultiplier { get; }

        GameResources AsResources(int amount);
    }
}
