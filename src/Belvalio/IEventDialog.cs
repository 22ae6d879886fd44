/*
 * IDialog extended with a settable ILiveEventExecutor, so the live event can be handed to a dialog
 * after it is created.
 */
using UnityEngine;
using Jboy;
using strange.extensions.signal.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using Facebook.Unity;
using LitJson;
using fertilizer;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using fertilizer.logger;
using Dialog = Jboy.Dialog;

namespace Belvalio
{
    public interface IEventDialog : IDialog
    {
        ILiveEventExecutor LiveEvent { get; set; }
    }
}
