/*
 * Ability that is also executable and exposes integer requirements keyed by ElementType.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface IPassiveAbility : IAbility, IExecutable
    {
        Dictionary<ElementType, int> Requirements { get; }
    }
}
