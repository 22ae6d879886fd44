/*
 * Lets a type load what it needs through a supplied IResourceManager.
 */
namespace fertilizer.io {

	public interface IHasResources {

		void LoadResources(IResourceManager resourceManager);
	}
}
