/*
 * Drives the meta scene's dice bag through EngineHost. Each test starts the program with one saved
 * die, then checks lock state, levels, tapping and the slide animation. It reads the bag's items
 * by name and uses the injected signals. The item helper looks the bag up again on each call, so
 * it sees whatever item objects the bag holds at that moment.
 */
using Belvalio;
using fertilizer.context;
using fertilizer.sync;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class DiceBagTests : EngineTest
    {
        private static DiceBagItem item(string name)
        {
            return GameObject.Find("DiceBag").GetComponent<DiceBag>().FindByName(name);
        }

        [Fact]
        public void TheBagShowsOwnedDiceWithTheirLevelLocksTheOthersAndUnlocksAnAddedOne()
        {
            var binder = startWith(new Dice("Knight", 2, true));
            var bag = GameObject.Find("DiceBag").GetComponent<DiceBag>();

            // Three containers of two items each, and Witch sits in the Magic container.
            Assert.Equal(new[] { 2, 2, 2 }, bag.Containers.ConvertAll(c => c.childCount));
            Assert.Same(bag.ContainerFor(BasicResource.Magic), item("Witch").transform.parent);
            Assert.Contains("MetaUICanvas/DiceBag/Container/Scroll/Power/Knight/Name/Level/Number: 2", EngineHost.VisibleTexts());
            Assert.Equal("Locked", item("Witch").DiceName.text);
            // Witch is not owned yet, so its item shows "Locked" and has no button to tap.
            Assert.True(item("Witch").Locked);
            Assert.Null(item("Witch").GetComponent<Button>());

            IDiceView tapped = null;
            binder.GetInstance<DiceBagInfoSignal>().AddListener((dice, onClose) => tapped = dice);
            // The die goes into the player data first and the signal then names it, so the
            // refreshed item can find level 1.
            binder.GetInstance<ISyncable<Player>>().Data.AddDice(new Dice("Witch", 1, false));
            binder.GetInstance<DiceAddedSignal>().Dispatch("Witch");
            Assert.False(item("Witch").Locked);
            Assert.Equal("1", item("Witch").Level.text);
            // Clicking the now unlocked item dispatches the info signal with that item's own die
            // view.
            EngineHost.Click("Witch");
            Assert.Same(item("Witch").Dice, tapped);
        }

        [Fact]
        public void TheBagSlidesOutAndInAndItsItemsHideWhileTheInfoDialogIsOpen()
        {
            var binder = startWith(new Dice("Knight", 2, true));
            var container = GameObject.Find("DiceBag").GetComponent<DiceBag>().Container;

            // The bag is hidden and settled first, so the next dispatch can be seen switching the
            // container back on at once.
            binder.GetInstance<ShowDiceBagSignal>().Dispatch(false, true);
            EngineHost.Settle();
            Assert.False(container.gameObject.activeSelf);
            binder.GetInstance<ShowDiceBagSignal>().Dispatch(true, false);
            Assert.True(container.gameObject.activeSelf);
            // After 20 frames the container is still on its way, with x above 0; settling ends it
            // at (0, 0, 750).
            EngineHost.RunFrames(20);
            Assert.True(container.localPosition.x > 0);
            EngineHost.Settle();
            Assert.Equal(new Vector3(0, 0, 750), container.localPosition);

            // Opening the info dialog hides every bag item, and closing it shows them again.
            binder.GetInstance<DiceBagInfoStateSignal>().Dispatch(true);
            Assert.False(item("Knight").gameObject.activeSelf);
            binder.GetInstance<DiceBagInfoStateSignal>().Dispatch(false);
            Assert.True(item("Knight").gameObject.activeSelf);
        }
    }
}
