/*
 * Checks fertilizer's object pools, per-component vector division and disposable resource assets.
 * Callbacks and resources registered on EngineHost count what gets created, disabled, destroyed or
 * loaded.
 */
using System;
using System.Collections.Generic;
using fertilizer.io;
using fertilizer.util;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class FertilizerUtilTests : EngineTest
    {
        [Fact]
        public void PoolCreatesHandsBackReusesAndDisables()
        {
            var created = 0;
            var disabled = new List<GameObject>();
            var destroyed = new List<GameObject>();
            // The pool gets a factory, a destroy callback and a disable callback; these record
            // into the counter and lists.
            IAutoPool<GameObject> pool = new AutoPool<GameObject>(() => { created++; return new GameObject("Item"); }, destroyed.Add, disabled.Add);

            var first = pool.Acquire();
            // Returning first calls the disable callback on it. The next acquire reuses it, and
            // only the one after creates a second object.
            pool.Return(first);
            var again = pool.Acquire();
            var second = pool.Acquire();

            Assert.Same(first, again);
            Assert.NotSame(first, second);
            Assert.Equal(2, created);
            Assert.Equal(new[] { first }, disabled);
            Assert.Equal(2, pool.Size);
            Assert.Equal(0, pool.FreeInstances);

            // Clear destroys both instances, even though both are still acquired.
            pool.Clear();
            Assert.Equal(2, destroyed.Count);
            Assert.Equal(0, pool.Size);
        }

        [Fact]
        public void PoolTryAcquireOnlyHandsOutFreeInstancesAndReturnRejectsStrangers()
        {
            var pool = new Pool<string>(() => "new", null, null, 4);
            string instance;

            // TryAcquire fails on a pool with nothing added, even though it has a factory.
            Assert.False(pool.TryAcquire(out instance));
            // The instance added with true is held, so only the plain added one is free to
            // acquire.
            pool.Add("held", true);
            pool.Add("free");
            Assert.True(pool.TryAcquire(out instance));
            Assert.Equal("free", instance);
            Assert.Throws<ArgumentException>(() => pool.Return("stranger"));
            // Return throws for an instance the pool never held. Acquire with no factory and
            // nothing free throws too.
            Assert.Throws<InvalidOperationException>(() => new Pool<string>(null, null, null, 1).Acquire());
        }

        [Fact]
        public void VectorDivideDividesAndRejectsAZero()
        {
            Assert.Equal(new Vector2(2, 3), Vector.Divide(new Vector2(8, 9), new Vector2(4, 3)));
            Assert.Equal(new Vector3(1, 2, 3), Vector.Divide(new Vector3(2, 6, 12), new Vector3(2, 3, 4)));
            // The zero y of the Vector3 divisor throws even though its z of 5 is not zero. A zero
            // z throws in the three-component case.
            Assert.Throws<DivideByZeroException>(() => Vector.Divide(new Vector2(1, 1), new Vector3(1, 0, 5)));
            Assert.Throws<DivideByZeroException>(() => Vector.Divide(new Vector3(1, 1, 1), new Vector3(1, 1, 0)));
        }

        [Fact]
        public void DisposableAssetLoadsOnceGivesCopiesAndAfterDisposeWarnsAndGivesNull()
        {
            var loads = 0;
            // The loader counts its calls, so the test can show the resource is loaded only once.
            EngineHost.RegisterResource("UI/Label", () =>
            {
                loads++;
                var label = new GameObject("Label");
                label.AddComponent<Text>().text = "Hello";
                return label;
            });

            var asset = new DisposableAsset<GameObject>("UI/Label");
            var first = asset.getInstance();
            var second = asset.getInstance();

            Assert.Equal(1, loads);
            // Each getInstance gives a separate, active copy of the loaded object.
            Assert.NotSame(first, second);
            Assert.Equal("Hello", second.GetComponent<Text>().text);
            Assert.True(first.activeInHierarchy);

            // Dispose logs no error. Afterwards getInstance gives null and logs a warning.
            asset.Dispose();
            Assert.DoesNotContain(EngineHost.Log, line => line.StartsWith("Error"));
            Assert.Null(asset.getInstance());
            Assert.Contains(EngineHost.Log, line => line.StartsWith("Warning: Asset<UnityEngine.GameObject>: Trying to instantiate"));
        }

        [Fact]
        public void DisposableAssetRejectsAMissingOrMistypedResource()
        {
            EngineHost.RegisterResource("UI/Label", () => new GameObject("Label"));

            // A missing path and an object of the wrong type both give null, each with its own
            // error line.
            Assert.Null(new DisposableAsset<GameObject>("UI/Missing").getInstance());
            Assert.Null(new DisposableAsset<Sprite>("UI/Label").getInstance());
            Assert.Contains("Error: Asset<UnityEngine.GameObject>: Resource 'UI/Missing' not found.", EngineHost.Log);
            Assert.Contains("Error: Asset<UnityEngine.Sprite>: Resource 'UI/Label' is not of the correct type.", EngineHost.Log);
        }
    }
}
