/*
 * Declares a signal carrying a dice view and close callback, plus a bool state signal.
 */
using strange.extensions.signal.impl;
using System;

namespace Belvalio
{
    public class DiceBagInfoSignal : Signal<IDiceView, Action<IDiceView>> { }

    public class DiceBagInfoStateSignal : Signal<bool> { }
}
