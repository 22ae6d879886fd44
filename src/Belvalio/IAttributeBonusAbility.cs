namespace Belvalio
{
    /// <summary>
    /// Each value is a multiplier, so 1 leaves that attribute unchanged.
    /// </summary>
    public interface IAttributeBonusAbility : IPassiveAbility
    {
        float AttackMultipler { get; }
        float HealhtMultipler { get; }
        float DefenceMultipler { get; }
    }
}
