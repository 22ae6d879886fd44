/*
 * An IExecutable that holds another IExecutable in a settable property, so the held executable can
 * be replaced at run time.
 */
using fertilizer;
using fertilizer.unity;
using strange.extensions.context.api;
using strange.extensions.injector.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.injector.api;

namespace Belvalio
{
    public interface IExecutor : IExecutable
    {
        IExecutable Executable { get; set; }
    }

}
