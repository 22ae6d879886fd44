/*
 * Publishes a scene handle and its optional input to every context. Each one is bound in the
 * injection binder under its runtime type as a cross-context value, and any binding already held
 * for that type is removed first. With a null input, only the handle is bound.
 */
using strange.extensions.command.impl;

namespace fertilizer.io
{
    public class BindSceneCommand : Command
    {
        private readonly IBaseSceneHandle handle;
        private readonly object input;

        [Construct]
        public BindSceneCommand(IBaseSceneHandle handle, object input)
        {
            this.handle = handle;
            this.input = input;
        }

        public override void Execute()
        {
            var type = handle.GetType();
            var inputType = input != null ? input.GetType() : null;
            if (injectionBinder.GetBinding(type) != null)
            {
                injectionBinder.Unbind(type);
            }

            injectionBinder.Bind(type).ToValue(handle).CrossContext();

            if (input != null)
            {
                if (injectionBinder.GetBinding(inputType) != null)
                {
                    injectionBinder.Unbind(inputType);
                }

                injectionBinder.Bind(inputType).ToValue(input).CrossContext();
            }
        }
    }
}
