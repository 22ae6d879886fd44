using Dicemonsters;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The scenes and prefabs, each built as its scene or prefab file would hold it.
    /// </summary>
    public static class Scenes
    {
        public static void Register()
        {
            EngineHost.RegisterScene(Program.FirstScene, meta);
        }

        /// <summary>The first scene: the game's context view, then the meta screen's canvas.</summary>
        private static void meta()
        {
            new GameObject("MetaContext").AddComponent<MainContextView>();
            canvas("MetaUICanvas");
        }

        public static GameObject canvas(string name)
        {
            var canvas = new GameObject(name);
            canvas.AddComponent<RectTransform>().sizeDelta = new Vector2(1080, 1920);
            canvas.AddComponent<Canvas>();
            return canvas;
        }

        public static GameObject child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.AddComponent<RectTransform>();
            child.transform.SetParent(parent.transform, false);
            return child;
        }
    }
}
