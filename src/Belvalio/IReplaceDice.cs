/*
 * Monster skill naming the dice view used as the replacement.
 */
using fertilizer.io;

namespace Belvalio
{
    public interface IReplaceDice : IMonsterSkill, IExecutable
    {
        IDiceView ReplaceWith { get; }

    }
}
