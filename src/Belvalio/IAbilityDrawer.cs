/*
 * Extends IExecutor with a Draw call that takes a prelevel dice slot and an active flag.
 */
namespace Belvalio
{
    public interface IAbilityDrawer : IExecutor
    {
        void Draw(IPrelevelDiceSlot slot, bool active);
    }
}
