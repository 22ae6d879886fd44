/*
 * Meta tutorial variant adding a single float hand rotation.
 */
namespace Belvalio
{
    public interface ILevelUpTutorial : IMetaTutorial, ITutorial, IExecutable
    {
        float HandRotation { get; }
    }
}
