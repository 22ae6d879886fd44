/*
 * Generic touch routing over targets of type T. Callbacks are set, added with explicit targets,
 * removed or toggled, and the Set and Remove overloads can be scoped to one target. Touched gives
 * the current target, Blocked is settable, and Update takes no arguments.
 */
namespace Belvalio
{
    public interface ITouchTargeter<T>
    {
        T Touched { get; }

        void Update();

        bool Blocked { get; set; }
        void Set (ITouchCallback<T> targeter);

        void Set (ITouchCallback<T> targeter, T target);

        void Add (ITouchCallback<T> targeter, params T[] explicitTargets);

        void Remove (ITouchCallback<T> targeter);

        void Remove (ITouchCallback<T> targeter, T target);

        void Toggle (ITouchCallback<T> targeter, bool enabled);

    }
}
