/*
 * Purchase dialog that decides from its string result whether the player was revived.
 */
using fertilizer.unity;

namespace Belvalio
{
    public interface IReviveDialog : IDirectPurchaseDialog
    {
        bool IsRevived (string dialogResult);
    }
}
