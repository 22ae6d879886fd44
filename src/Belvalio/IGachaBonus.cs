/*
 * Weighted bonus entry that gives gold and XP amounts.
 */
namespace Belvalio
{
    public interface IGachaBonus : IHasWeight
    {
        int Gold { get; }
        int Xp { get; }
    }
}
