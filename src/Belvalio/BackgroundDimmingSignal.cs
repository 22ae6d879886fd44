/*
 * Declares a signal carrying one bool: true dims, false undims.
 */
using strange.extensions.signal.impl;

namespace Belvalio
{
    public class BackgroundDimmingSignal : Signal<bool> { }
}
