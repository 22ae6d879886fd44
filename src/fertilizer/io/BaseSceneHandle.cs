/*
 * Derives a scene handle's scene name from its concrete type name with every "Scene" removed, so a
 * type named MenuScene maps to Menu. Outside the editor the name is computed once and cached. The
 * protected unload method unloads the scene by that name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace fertilizer.io
{
    public abstract class BaseSceneHandle : IBaseSceneHandle
    {
        protected BaseSceneHandle()
        {

        }

        public virtual string Name
        {
            get
            {
                if (Application.isEditor)
                {
                    return typeToSceneName();
                }

                if (string.IsNullOrEmpty(cachedSceneName))
                {
                    cachedSceneName = typeToSceneName();
                }

                return cachedSceneName;
            }
        }

        protected void unload()
        {
            SceneManager.UnloadScene(Name);
        }

        private string cachedSceneName;

        private string typeToSceneName()
        {
            return GetType().Name.Replace("Scene", string.Empty);
        }
    }
}
