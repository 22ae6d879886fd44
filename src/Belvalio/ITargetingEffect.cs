/*
 * Combo effect adding a list of recipient combo items.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface ITargetingEffect : IComboEffect
    {

        List<ComboItem> RecipientEffects { get; }
    }
}
