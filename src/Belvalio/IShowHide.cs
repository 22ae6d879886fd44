/*
 * Pair of effects, one for showing and one for hiding.
 */
namespace Belvalio
{
    public interface IShowHide
    {
        IEffect Show { get; }
        IEffect Hide { get; }
    }
}
