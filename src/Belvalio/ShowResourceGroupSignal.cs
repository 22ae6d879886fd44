/*
 * A signal carrying one bool, with no members of its own.
 */
using strange.extensions.signal.impl;

namespace Belvalio {
    public class ShowResourceGroupSignal : Signal<bool> {
    }
}
