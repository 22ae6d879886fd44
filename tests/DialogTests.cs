/*
 * Tests the dialog stack and the background dimming after Example.Program.Start, which the
 * constructor runs again for every test because xUnit makes a new instance for each one. Dialogs
 * are opened by dispatching their signals from the scene's injection binder and closed by clicking
 * CloseButton. dimmed() counts dimming as present while a BackgroundDimming object can be found.
 */
using Belvalio;
using fertilizer.context;
using fertilizer.payments;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace Tests
{
    public class DialogTests : EngineTest
    {
        private IInjectionBinder binder;

        public DialogTests()
        {
            Example.Program.Start();
            binder = GameContextView.ActiveSceneContext.injectionBinder;
        }

        private static bool dimmed()
        {
            return Object.FindObjectOfType<BackgroundDimming>() != null;
        }

        [Fact]
        public void DimmingStaysWhileAStackedDialogClosesAndGoesWithTheLast()
        {
            // Each close callback appends its dialog's name, so the string records the order in
            // which the dialogs closed.
            var closed = "";
            Assert.False(dimmed());
            binder.GetInstance<RateDialogSignal>().Dispatch(new DialogOptions(() => closed += "rate "));
            binder.GetInstance<ForceUpdateDialogSignal>().Dispatch(new DialogOptions(() => closed += "update "));
            EngineHost.Settle();
            var stack = binder.GetInstance<IDialogStack>();
            Assert.Equal(2, stack.DialogCount);
            Assert.True(dimmed());
            // The update dialog, opened last, is on top, and the rate dialog beneath it is hidden
            // but not closed.
            Assert.Equal(DialogState.Hidden, stack.GetPreviousOf(stack.Top).State);

            Assert.True(EngineHost.Click("CloseButton"));
            EngineHost.Settle();
            Assert.Equal("update ", closed);
            Assert.True(dimmed());
            Assert.Equal(DialogState.Open, stack.Top.State);
            Assert.IsType<RateDialog>(stack.Top);

            Assert.True(EngineHost.Click("CloseButton"));
            EngineHost.Settle();
            // The last dialog opened closes first, giving "update " then "rate "; only after the
            // second close does the dimming go and GameObject.Find stop finding RateDialog(Clone).
            Assert.Equal("update rate ", closed);
            Assert.False(dimmed());
            Assert.False(stack.IsAnyDialogOpen());
            Assert.Null(GameObject.Find("RateDialog(Clone)"));
        }

        [Fact]
        public void AReopenedDialogIsTheSameAndPreparedAgain()
        {
            binder.GetInstance<RateDialogSignal>().Dispatch(null);
            var first = GameObject.Find("RateDialog(Clone)");
            EngineHost.Click("CloseButton");
            binder.GetInstance<RateDialogSignal>().Dispatch(null);

            // Reopening reuses the same GameObject and sets its state back to Open.
            Assert.Same(first, GameObject.Find("RateDialog(Clone)"));
            Assert.Equal(DialogState.Open, first.GetComponent<RateDialog>().State);
            Assert.True(dimmed());
        }

        /// <summary>
        /// A store controller with no products whose purchase calls do nothing; it is enough to
        /// hand UnityStoreListener an initialized store.
        /// </summary>
        private class ReadyController : IStoreController
        {
            public ProductCollection products { get { return new ProductCollection(new Product[0]); } }
            public void InitiatePurchase(Product product, string payload) { }
            public void ConfirmPendingPurchase(Product product) { }
        }

        [Fact]
        public void TheFirstPurchaseDialogStaysShutUntilTheStoreIsReady()
        {
            binder.GetInstance<FirstPurchaseDialogSignal>().Dispatch(null);
            Assert.Null(GameObject.Find("FirstPurchaseDialog(Clone)"));
            Assert.False(binder.GetInstance<IStore>().IsReady);
            // While the store is not ready, the signal logs an error and opens nothing.
            Assert.Contains(EngineHost.Log, line => line.StartsWith("Error: Tried to open shop"));

            // Once the listener is initialized with a controller, the same signal opens the dialog
            // and the background is dimmed.
            binder.GetInstance<UnityStoreListener>().OnInitialized(new ReadyController(), null);
            binder.GetInstance<FirstPurchaseDialogSignal>().Dispatch(null);

            Assert.NotNull(GameObject.Find("FirstPurchaseDialog(Clone)"));
            Assert.True(dimmed());
        }
    }
}
