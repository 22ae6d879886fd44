/*
 * Groups charge indicators: three named ones for Magic, Luck and Spirit. They can be looked up by
 * SkillChargeType or by dice view, and GetAll returns them as a list.
 */
using System.Collections.Generic;
using strange.framework.api;

namespace Belvalio
{
    public interface ISkillChargeIndicators
    {
        ISkillChargeIndicator Magic { get; }
        ISkillChargeIndicator Luck { get; }
        ISkillChargeIndicator Spirit { get; }
        ISkillChargeIndicator GetIndicator(SkillChargeType resource);
        ISkillChargeIndicator GetIndicator(IDiceView diceView);
        List<ISkillChargeIndicator> GetAll ();
    }
}
