/*
 * Direct purchase dialog with settable missing resources and a diamonds-used flag.
 */
namespace Belvalio
{
    public interface IMissingResourcesDialog : IDirectPurchaseDialog
    {
        bool UsedDiamonds { get; }

        GameResources MissingResources { get; set; }
    }
}
