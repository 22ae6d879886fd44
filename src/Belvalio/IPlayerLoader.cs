/*
 * One parameterless void Load method, so any result shows only through the implementer's side
 * effects.
 */
namespace Belvalio
{
    public interface IPlayerLoader
    {
        void Load();
    }
}
