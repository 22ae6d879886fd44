/*
 * Login call that takes an IDialog argument and returns nothing.
 */
using fertilizer.unity;

namespace Belvalio
{
    public interface IFacebookLogin
    {
        void Login(IDialog dialog);
    }
}
