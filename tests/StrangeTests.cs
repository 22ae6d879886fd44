using System;
using System.Collections;
using fertilizer.io;
using fertilizer.promise;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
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

        public class Service
        {
        }

        public class Client
        {
            [Inject] public Service Service { get; set; }
            [Inject("~Graveyard")] public GameObject Graveyard { get; set; }
            public int Constructed;

            [PostConstruct]
            public void Ready()
            {
                Constructed = Service != null && Graveyard != null ? 1 : -1;
            }
        }

        public class Panel : View
        {
        }

        public class PanelMediator : Mediator
        {
            public string Events = "";
            public override void OnEnabled() { Events += "enabled "; }
            public override void OnDisabled() { Events += "disabled "; }
            public override void OnRemove() { Events += "removed "; }

            [Inject] public Panel View { get; set; }
            [Inject] public Service Service { get; set; }
            public bool Registered;
            public bool InjectedBeforeAwake;

            private void Awake()
            {
                InjectedBeforeAwake = View != null && Service != null;
            }

            public override void OnRegister()
            {
                Registered = true;
            }
        }

        private class TestContext : SignalContext
        {
            public TestContext(object view) : base(view)
            {
            }

            protected override void mapBindings()
            {
                injectionBinder.Bind<Service>().ToSingleton();
                commandBinder.Bind<BindSceneSignal>().To<BindSceneCommand>();
                mediationBinder.Bind<Panel>().To<PanelMediator>();
            }
        }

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
            var other = new SignalContext(new GameObject("Other").AddComponent<ContextView>());
            other.Start();
            var signal = context.injectionBinder.GetInstance<BindSceneSignal>();
            var first = new ShopScene();
            var second = new ShopScene();

            signal.Dispatch(first, "first input");
            Assert.Same(first, other.injectionBinder.GetInstance<ShopScene>());
            Assert.Equal("first input", other.injectionBinder.GetInstance<string>());

            signal.Dispatch(second, null);
            Assert.Same(second, other.injectionBinder.GetInstance<ShopScene>());
            Assert.Equal("first input", other.injectionBinder.GetInstance<string>());
        }

        public class Journal
        {
            public string Entries = "";
            public strange.extensions.command.impl.Command Held;
        }

        public class StepSignal : strange.extensions.signal.impl.Signal<string>
        {
        }

        public class First : strange.extensions.command.impl.Command
        {
            [Inject] public Journal Journal { get; set; }
            [Inject] public string Word { get; set; }

            public override void Execute()
            {
                Journal.Entries += "first:" + Word + " ";
                Journal.Held = this;
                Retain();
            }
        }

        public class Second : strange.extensions.command.impl.Command
        {
            [Inject] public Journal Journal { get; set; }

            public override void Execute()
            {
                Journal.Entries += "second ";
            }
        }

        [Fact]
        public void ASequenceWaitsForARetainedCommandAndStopsWhenItFails()
        {
            var context = startContext();
            var journal = new Journal();
            context.injectionBinder.Bind<Journal>().ToValue(journal);
            context.commandBinder.Bind<StepSignal>().To<First>().To<Second>().InSequence();
            var signal = context.injectionBinder.GetInstance<StepSignal>();
            var heard = "";
            signal.AddOnce(w => heard += "once:" + w + " ");

            signal.Dispatch("go");
            Assert.Equal("first:go ", journal.Entries);
            journal.Held.Release();
            Assert.Equal("first:go second ", journal.Entries);

            signal.Dispatch("stop");
            journal.Held.Fail();
            journal.Held.Release();
            Assert.Equal("first:go second first:stop ", journal.Entries);
            Assert.Equal("once:go ", heard);
        }

        [Fact]
        public void InjectionFillsByTypeAndByNameThenCallsPostConstruct()
        {
            var binder = startContext().injectionBinder;
            binder.Bind<GameObject>().ToValue(new GameObject("Graveyard")).ToName("~Graveyard");
            binder.Bind<Client>().To<Client>();

            var client = binder.GetInstance<Client>();

            Assert.Equal(1, client.Constructed);
            Assert.Same(binder.GetInstance<Service>(), client.Service);
            Assert.NotSame(client, binder.GetInstance<Client>());
            Assert.Throws<strange.extensions.injector.impl.InjectionException>(() => binder.GetInstance<IDisposable>());
        }

        [Fact]
        public void AMediatorBoundToAViewIsInjectedAndRegisteredWhenTheViewWakes()
        {
            var context = startContext();
            Panel panel = null;
            EngineHost.Build(() =>
            {
                var root = new GameObject("Canvas");
                var child = new GameObject("Panel");
                child.transform.SetParent(root.transform);
                panel = child.AddComponent<Panel>();
            });

            var mediator = panel.GetComponent<PanelMediator>();
            Assert.True(mediator.Registered);
            Assert.True(mediator.InjectedBeforeAwake);
            Assert.Same(panel, mediator.View);
            Assert.Same(context.injectionBinder.GetInstance<Service>(), mediator.Service);

            panel.transform.parent.gameObject.SetActive(false);
            panel.transform.parent.gameObject.SetActive(true);
            UnityEngine.Object.Destroy(panel.gameObject);
            EngineHost.Frame();
            Assert.Equal("enabled disabled enabled disabled removed ", mediator.Events);
        }

        [Fact]
        public void PromiseThenRunsBeforeOrAfterDispatchAndAFailedOneReportsItsError()
        {
            var seen = "";
            var promise = new Promise<int>();
            promise.Then(v => seen += "before" + v);
            promise.Dispatch(3);
            promise.Then(v => seen += " after" + v);
            promise.Dispatch(4);
            Assert.Equal("before3 after3", seen);
            Assert.Equal(PromiseState.Fulfilled, promise.State);

            Exception error = null;
            var failed = new Promise();
            failed.Then(() => seen = "ran");
            failed.Fail(e => error = e);
            failed.ReportFail(new InvalidOperationException("broken"));
            failed.Dispatch();
            Assert.Equal("broken", error.Message);
            Assert.Equal(PromiseState.Failed, failed.State);
            Assert.Equal("before3 after3", seen);
        }

        [Fact]
        public void ThenPRunsStepsInTurnAndAllWaitsForEveryPromise()
        {
            var first = new Promise<int>();
            var second = new Promise<string>();
            var order = "";
            first.ThenP(n => { order += "step" + n; return second; }).Then(s => order += " " + s);
            var last = new Promise();
            var all = new All(new IPromise[] { last, PromiseUtil.Success() });
            Exception error = null;
            all.Fail(e => error = e);

            first.Dispatch(1);
            Assert.Equal("step1", order);
            second.Dispatch("done");
            Assert.Equal("step1 done", order);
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

            Assert.Equal("Shop", handle.Name);
            Assert.NotNull(GameObject.Find("ShopRoot"));
            handle.Unload("bought");

            Assert.Null(GameObject.Find("ShopRoot"));
            Assert.Equal("bought", output);
        }

        public class Waiter : MonoBehaviour
        {
            public bool Done;

            public IEnumerator Wait(IPromise<int> promise)
            {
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

            attractor.LaunchAndAttract(source, 10).Then(() => caught = -caught).Fail(e => caught = 1000);
            var instance = attractor.GetComponentInChildren<ParticleSystem>();
            Assert.Equal(10, instance.particleCount);
            EngineHost.Settle();

            Assert.True(completed);
            Assert.True(Time.time < 2, "caught well before the particles' 5 s lifetime, at " + Time.time);
            Assert.True(instance == null);
            Assert.Equal(0, caught);
        }
    }
}
