/*
 * Per-level skill data: an activate effect plus integers for the initial charge and a reduction of
 * the full charge.
 */
namespace Belvalio
{
    public interface IPlayerSkillLevel
    {

        IEffect ActivateEffect { get; }

        int InitialCharge { get; }

        int ReduceFullCharge { get; }

    }
}
