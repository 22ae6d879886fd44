/*
 * Get returns a tip string for an integer level.
 */
namespace Belvalio
{
    public interface ITipProvider
    {
        string Get (int level);
    }

}
