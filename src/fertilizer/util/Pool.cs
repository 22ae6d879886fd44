/*
 * Keeps every instance it made or was given in one list, and the ones waiting for use in a second
 * list that is a subset of the first. Acquire takes the most recently freed instance, or creates
 * one when none is free. Return disables an instance and frees it again, and Clear destroys all
 * instances and forgets them. The creator, destroyer and disabler can be swapped at any time and
 * apply from the next call.
 */
using System;
using System.Collections.Generic;

namespace fertilizer.util
{
    /// <summary>
    /// Hands out free instances first and creates new ones with the creator when none is free;
    /// returned instances go through the disabler and wait for the next Acquire.
    /// </summary>
    public class Pool<T> : IPool<T>
    {
        private readonly List<T> free;
        private readonly List<T> all;
        private Func<T> creator;
        private Action<T> destroyer;
        private Action<T> disabler;

        public Pool(Func<T> creator, Action<T> destroyer, Action<T> disabler, int capacity)
        {
            this.creator = creator;
            this.destroyer = destroyer;
            this.disabler = disabler;
            free = new List<T>(capacity);
            all = new List<T>(capacity);
        }

        public int Size
        {
            get { return all.Count; }
        }

        public int FreeInstances
        {
            get { return free.Count; }
        }

        public void SetCreator(Func<T> creator)
        {
            this.creator = creator;
        }

        public void SetDestroyer(Action<T> destroyer)
        {
            this.destroyer = destroyer;
        }

        public void SetDisabler(Action<T> disabler)
        {
            this.disabler = disabler;
        }

        public void CreateInstances(int amount)
        {
            for (var i = 0; i < amount; i++)
            {
                // Made instances are disabled and freed at once, so pre-filling with 3 raises both
                // Size and FreeInstances by 3.
                Add(create());
            }
        }

        public void Add(T obj, bool asAcquired = false)
        {
            all.Add(obj);
            // An instance added as acquired is tracked, but it is not disabled or freed until it
            // is returned.
            if (!asAcquired)
            {
                disable(obj);
                free.Add(obj);
            }
        }

        public T Acquire()
        {
            T instance;
            if (TryAcquire(out instance))
            {
                return instance;
            }
            // A new instance skips the disabler and goes straight to the caller, raising Size but
            // not FreeInstances.
            instance = create();
            all.Add(instance);
            return instance;
        }

        public bool TryAcquire(out T instance)
        {
            if (free.Count == 0)
            {
                instance = default(T);
                return false;
            }
            // Taking from the end means the removal moves no other items.
            instance = free[free.Count - 1];
            free.RemoveAt(free.Count - 1);
            return true;
        }

        public void Return(T obj)
        {
            // Both checks scan lists, so a return costs time in proportion to the pool's size.
            // Returning an instance twice is ignored, and it is not disabled again.
            if (!all.Contains(obj))
            {
                throw new ArgumentException("The object does not belong to this pool.");
            }
            if (free.Contains(obj))
            {
                return;
            }
            disable(obj);
            free.Add(obj);
        }

        /// <summary>
        /// Destroys every instance, free or in use, and empties the pool.
        /// </summary>
        public void Clear()
        {
            if (destroyer != null)
            {
                foreach (var obj in all)
                {
                    destroyer(obj);
                }
            }
            all.Clear();
            free.Clear();
        }

        private T create()
        {
            if (creator == null)
            {
                throw new InvalidOperationException("The pool has no creator.");
            }
            return creator();
        }

        private void disable(T obj)
        {
            if (disabler != null)
            {
                disabler(obj);
            }
        }
    }
}
