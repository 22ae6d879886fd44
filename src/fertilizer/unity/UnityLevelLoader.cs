/*
 * Records which scenes were loaded, and with what parameters, then hands each load to the engine's
 * SceneManager. A single load resets the list to that one scene, while an additive load appends to
 * it. Every Load replaces the stored parameters, so they belong to the latest call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace fertilizer.unity {
	/// <summary>
	/// Loads scenes through the engine's scene manager and keeps the parameters that the last
	/// load was given.
	/// </summary>
	public class UnityLevelLoader : IUnityLevelLoader {

		private readonly List<string> loaded = new List<string>();
		private readonly List<ISceneParameter> sceneParameters = new List<ISceneParameter>();

		public string[] AllLoadedScenes {
			get { return loaded.ToArray(); }
		}

		public string LastLoadedScene {
			get { return loaded.LastOrDefault(); }
		}

		public List<ISceneParameter> SceneParameters {
			// The live list is returned, so a caller that changes it changes what the next reader
			// sees until the next Load.
			get { return sceneParameters; }
		}

		public void Load(string sceneName, bool additive, params ISceneParameter[] sceneParameters) {
			if (!additive) {
				loaded.Clear();
			}
			// The name is added even when it is already listed, so loading a scene additively
			// twice lists it twice.
			loaded.Add(sceneName);
			this.sceneParameters.Clear();
			this.sceneParameters.AddRange(sceneParameters);
			SceneManager.LoadScene(sceneName, additive ? LoadSceneMode.Additive : LoadSceneMode.Single);
		}

		public AsyncSceneLoadHandle LoadAsync(string sceneName, bool additive, bool allowActivation) {
			throw new NotImplementedException();
		}

		public void Merge(string src, string dest) {
			throw new NotImplementedException();
		}

		public void GetRootGameObjects(List<GameObject> gameObjects, bool onlyFromActiveScene) {
			throw new NotImplementedException();
		}

		public void GetRootGameObjects(List<GameObject> gameObjects, string sceneName) {
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// A scene that loads in the background.
	/// </summary>
	public class AsyncSceneLoadHandle {
	}
}
