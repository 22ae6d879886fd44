/*
 * Scene parameter with a Process step, passed to IUnityLevelLoader.Load.
 */
namespace fertilizer.unity {
  public interface ISceneParameter {
    void Process ();
  }
}
