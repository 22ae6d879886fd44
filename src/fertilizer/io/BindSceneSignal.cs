/*
 * Signal carrying a scene handle and an untyped input object.
 */
using strange.extensions.signal.impl;

namespace fertilizer.io
{
    public class BindSceneSignal : Signal<IBaseSceneHandle, object>
    {

    }
}
