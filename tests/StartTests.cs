/*
 * Starts the example program and checks its root context end to end. BindSceneSignal makes a scene
 * handle injectable, and a mediation mapping applies to views in an additively loaded scene
 * holding a SubSceneContextView. The resource manager instantiates prefabs under a given parent,
 * active or inactive. The nested types are minimal handle, view and mediator types for this test.
 */
using Dicemonsters;
using fertilizer.context;
using fertilizer.io;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class StartTests : EngineTest
    {
        public class ShopScene : SceneHandle
        {
        }

        public class Badge : View
        {
        }

        public class BadgeMediator : Mediator
        {
            [Inject] public Badge View { get; set; }
            [Inject] public IResourceManager ResourceManager { get; set; }
        }

        [Fact]
        public void TheStartedProgramRunsItsContextForSignalsSubScenesAndPrefabs()
        {
            Example.Program.Start();
            var context = GameContextView.ActiveSceneContext;
            var binder = context.injectionBinder;

            var handle = new ShopScene();
            binder.GetInstance<BindSceneSignal>().Dispatch(handle, null);
            Assert.Same(handle, binder.GetInstance<ShopScene>());

            // The mapping is registered before the scene loads, so the Badge is mediated as soon
            // as it appears.
            binder.GetInstance<IMediationBinder>().Bind<Badge>().To<BadgeMediator>();
            EngineHost.RegisterScene("Shop", () =>
            {
                var sub = new GameObject("ShopContext").AddComponent<SubSceneContextView>();
                var badge = new GameObject("Badge");
                badge.transform.SetParent(sub.transform);
                badge.AddComponent<Badge>();
            });
            SceneManager.LoadScene("Shop", LoadSceneMode.Additive);
            // The mediator is already on the Badge right after LoadScene. Its resource manager is
            // the root context's instance, so the sub-scene resolves injections from the started
            // program.
            var mediator = GameObject.Find("Badge").GetComponent<BadgeMediator>();
            Assert.Same(binder.GetInstance<IResourceManager>(), mediator.ResourceManager);

            EngineHost.RegisterResource("UI/Coin", () => new GameObject("Coin", typeof(RectTransform)));
            var parent = GameObject.Find("MetaUICanvas").transform;
            // Get(true, parent) parents the instance and leaves it active.
            // Get<RectTransform>(false, parent) returns that component of an instance that stays
            // inactive.
            var coin = mediator.ResourceManager.LoadPrefab("UI/Coin").Get(true, parent);
            Assert.Same(parent, coin.transform.parent);
            Assert.True(coin.activeInHierarchy);
            var hidden = mediator.ResourceManager.LoadPrefab("UI/Coin").Get<RectTransform>(false, parent);
            Assert.False(hidden.gameObject.activeSelf);
        }
    }
}
