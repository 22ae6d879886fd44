/*
 * Dialog exposing a scroll rect, its content transform and a prototype GameObject.
 */
using fertilizer.unity;
using UnityEngine;
using UnityEngine.UI;


namespace Belvalio
{
    public interface IShopDialogView : IDialog
    {
        ScrollRect ScrollRect { get; }
        RectTransform ScrollContent { get; }
        GameObject Prototype { get; }
    }
}
