/*
 * Loads scenes by name, either synchronously with scene parameters or asynchronously with
 * activation control, merges scenes, and collects root GameObjects.
 */
using System.Collections.Generic;
using UnityEngine;

namespace fertilizer.unity {
  public interface IUnityLevelLoader {

	  string[] AllLoadedScenes { get; }

	  string LastLoadedScene { get; }

	  void Load (string sceneName, bool additive, params ISceneParameter[] sceneParameters);

	  List<ISceneParameter> SceneParameters { get; }

	  AsyncSceneLoadHandle LoadAsync (string sceneName, bool additive, bool allowActivation);

		void Merge (string src, string dest);

    /// <summary>
    /// Both GetRootGameObjects overloads write into a list the caller supplies.
    /// </summary>
    void GetRootGameObjects (List<GameObject> gameObjects, bool onlyFromActiveScene);

    void GetRootGameObjects (List<GameObject> gameObjects, string sceneName);
	}
}
