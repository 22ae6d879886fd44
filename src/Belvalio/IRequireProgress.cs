/*
 * Three read-only values describing a progress requirement at a level, with a separate flag for an
 * exact match.
 */
namespace Belvalio
{
    public interface IRequireProgress
    {
        bool Require { get; }
        bool RequireExactly { get; }
        int RequireAtLevel { get; }
    }
}
