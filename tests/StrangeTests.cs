/*
 * Exercises framework pieces without starting the program. A minimal context maps BindSceneSignal
 * to BindSceneCommand. The tests also cover promise chaining and aggregation, scene handles that
 * unload with an output, and a yield instruction that holds a coroutine on a promise. The particle
 * attractor test checks that caught particles are removed and the attractor completes.
 */
using System;
using System.Collections;
using fertilizer.io;
using fertilizer.promise;
using strange.extensions.context.impl;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class StrangeTests : EngineTest
    {
        public class ShopScene : SceneHandleOutput<string>
        {
        }

        /// <summary>
        /// Maps only the scene-binding command. Everything else comes from SignalContext.
        /// </summary>
        private class TestContext : SignalContext
        {
            public TestContext(object view) : base(view)
            {
            }

            protected override void mapBindings()
            {
                commandBinder.Bind<BindSceneSignal>().To<BindSceneCommand>();
            }
        }

        /// <summary>
        /// The view and context are linked both ways before Start is called.
        /// </summary>
        private static SignalContext startContext()
        {
            var view = new GameObject("Context").AddComponent<ContextView>();
            var context = new TestContext(view);
            view.context = context;
            context.Start();
            return context;
        }

        [Fact]
        public void BindSceneSignalRunsBindSceneCommandWhichBindsAcrossContextsAndReplaces()
        {
            var context = startContext();
            // A second, separately started context. Its binder is changed by a dispatch on the
            // first one, which shows the command binds across contexts.
            var other = new SignalContext(new GameObject("Other").AddComponent<ContextView>());
            other.Start();
            var signal = context.injectionBinder.GetInstance<BindSceneSignal>();
            var first = new ShopScene();
            var second = new ShopScene();

            signal.Dispatch(first, "first input");
            Assert.Same(first, other.injectionBinder.GetInstance<ShopScene>());
            Assert.Equal("first input", other.injectionBinder.GetInstance<string>());

            // The second dispatch replaces the bound handle. Its null input leaves the earlier
            // string binding in place.
            signal.Dispatch(second, null);
            Assert.Same(second, other.injectionBinder.GetInstance<ShopScene>());
            Assert.Equal("first input", other.injectionBinder.GetInstance<string>());
        }

        [Fact]
        public void ThenPRunsStepsInTurnAndAllWaitsForEveryPromise()
        {
            var first = new Promise<int>();
            var second = new Promise<string>();
            var order = "";
            // ThenP waits for the promise returned by a step before later Then callbacks run.
            // "done" is appended only after second resolves.
            first.ThenP(n => { order += "step" + n; return second; }).Then(s => order += " " + s);
            var last = new Promise();
            var all = new All(new IPromise[] { last, PromiseUtil.Success() });
            Exception error = null;
            all.Fail(e => error = e);

            first.Dispatch(1);
            Assert.Equal("step1", order);
            second.Dispatch("done");
            Assert.Equal("step1 done", order);
            // All stays pending while one promise is pending, even though the other has already
            // succeeded. A single failure then fails All with that exception.
            Assert.Equal(PromiseState.Pending, all.State);
            last.ReportFail(new Exception("lost"));
            Assert.Equal("lost", error.Message);
        }

        [Fact]
        public void SceneHandleUnloadUnloadsItsSceneAndResolvesWithTheOutput()
        {
            EngineHost.RegisterScene("Shop", () => new GameObject("ShopRoot"));
            SceneManager.LoadScene("Shop", LoadSceneMode.Additive);
            var handle = new ShopScene();
            var promise = new Promise<string>();
            string output = null;
            promise.Then(o => output = o);
            handle.SetPromise(promise);

            // The handle's name is "Shop" for the type ShopScene, which matches the registered
            // scene.
            Assert.Equal("Shop", handle.Name);
            Assert.NotNull(GameObject.Find("ShopRoot"));
            // Unload removes the scene's objects and passes its argument to the promise set
            // earlier.
            handle.Unload("bought");

            Assert.Null(GameObject.Find("ShopRoot"));
            Assert.Equal("bought", output);
        }

        public class Waiter : MonoBehaviour
        {
            public bool Done;

            public IEnumerator Wait(IPromise<int> promise)
            {
                // The coroutine resumes only when the promise resolves with a value over 1, or
                // when it fails. A resolved value of 1 keeps it waiting.
                yield return new fertilizer.promise.PromiseYieldInstruction<int>(promise, v => v > 1);
                Done = true;
            }
        }

        [Fact]
        public void PromiseYieldInstructionHoldsACoroutineUntilFulfilledAndAllowed()
        {
            var waiter = new GameObject("Waiter").AddComponent<Waiter>();
            var low = new Promise<int>();
            var high = new Promise<int>();
            waiter.StartCoroutine(waiter.Wait(low));
            EngineHost.RunFrames(3);
            Assert.False(waiter.Done);
            low.Dispatch(1);
            EngineHost.RunFrames(3);
            Assert.False(waiter.Done);

            waiter.StartCoroutine(waiter.Wait(high));
            high.Dispatch(2);
            EngineHost.Frame();
            Assert.True(waiter.Done);

            var failed = new Promise<int>();
            waiter.Done = false;
            waiter.StartCoroutine(waiter.Wait(failed));
            failed.ReportFail(new System.Exception("lost"));
            EngineHost.RunFrames(3);
            Assert.True(waiter.Done);
        }

        [Fact]
        public void ParticleAttractorDrawsParticlesInRemovesTheCaughtOnesAndCompletes()
        {
            fertilizer.unity.ParticleAttractor attractor = null;
            ParticleSystem source = null;
            EngineHost.Build(() =>
            {
                var target = new GameObject("Target");
                target.transform.position = new Vector3(3, 0, 0);
                attractor = target.AddComponent<fertilizer.unity.ParticleAttractor>();
                EngineHost.SetSerialized(attractor, "acceleration", 1.05f);
                EngineHost.SetSerialized(attractor, "turnSpeed", 20f);
                EngineHost.SetSerialized(attractor, "catchDistance", 0.5f);
                source = new GameObject("Sparks").AddComponent<ParticleSystem>();
            });
            var caught = 0;
            var completed = false;
            attractor.OnComplete = () => completed = true;

            // A success negates caught, and 0 negated is still 0. A failure sets 1000. The final
            // value of 0 shows the failure path never ran.
            attractor.LaunchAndAttract(source, 10).Then(() => caught = -caught).Fail(e => caught = 1000);
            var instance = attractor.GetComponentInChildren<ParticleSystem>();
            // The ten particles are emitted by a child instance under the attractor, not by the
            // source itself.
            Assert.Equal(10, instance.particleCount);
            EngineHost.Settle();

            Assert.True(completed);
            Assert.True(Time.time < 2, "caught well before the particles' 5 s lifetime, at " + Time.time);
            // Unity's equality treats a destroyed object as null, so this checks that the instance
            // was destroyed on completion.
            Assert.True(instance == null);
            Assert.Equal(0, caught);
        }
    }
}
