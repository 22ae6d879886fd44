/*
 * Item view generic over its shop dialog type D, so ShopDialog is typed to that exact dialog. It
 * also has a button and settable gain and cost resources.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine.UI;

namespace Belvalio
{
    public interface IShopItemView<D> : IComponent, IView where D : IShopDialogView
    {
        D ShopDialog { get; set; }
        Button Button { get; }
        GameResources Gain { get; set; }
        GameResources Cost { get; set; }
    }
}
