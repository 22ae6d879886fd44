/*
 * Single void Refresh call; nothing is returned, so results surface only through side effects.
 */
namespace Belvalio
{
    public interface IRefreshAccessToken
    {
        void Refresh ();
    }
}
