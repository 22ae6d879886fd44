/*
 * Object pool: set creation, destruction and disabling delegates, pre-create instances, then
 * acquire and return objects; the base interface reports size and free count.
 */
using System;

namespace fertilizer.util {
  public interface IPool {
    
    int Size { get; }
    int FreeInstances { get; }
    void Clear ();
  }

  public interface IPool<T> : IPool {
    void SetCreator (Func<T> creator);
    void SetDestroyer (Action<T> destroyer);
    void SetDisabler (Action<T> disabler);
    void CreateInstances (int amount);
    void Add (T obj, bool asAcquired = false);
    T Acquire ();
    bool TryAcquire (out T instance);
    void Return (T obj);
  }
}
