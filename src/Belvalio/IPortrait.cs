/*
 * Load takes a resource manager, while Unload has both a parameterless form and one taking the
 * manager.
 */
using fertilizer.io;

namespace Belvalio
{
    public interface IPortrait
    {
        void Load(IResourceManager resourceManager);
        void Unload();
        void Unload(IResourceManager resourceManager);
    }
}
