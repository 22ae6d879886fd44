/*
 * An in-game tutorial tied to a single face type.
 */
namespace Belvalio
{
    public interface IComboTutorial : IInGameTutorial
    {
        FaceType Face { get; }
    }
}
