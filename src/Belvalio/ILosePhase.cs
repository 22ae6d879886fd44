/*
 * Executable phase exposing a single float defeat delay.
 */
namespace Belvalio
{
    public interface ILosePhase : IPhase, IExecutable
    {
        float DefeatDelay { get; }
    }
}
