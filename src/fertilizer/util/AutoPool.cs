/*
 * Pool<T> built from the same creator, destroyer, disabler and capacity, by default 8.
 */
using System;

namespace fertilizer.util
{
    public class AutoPool<T> : Pool<T>, IAutoPool<T>
    {
        public AutoPool(Func<T> creator, Action<T> destroyer, Action<T> disabler, int capacity = 8)
                : base(creator, destroyer, disabler, capacity)
        {
        }
    }
}
