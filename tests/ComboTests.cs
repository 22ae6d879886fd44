/*
 * Runs combo executors inside an endless level and plays a deactivate effect on its own.
 * startLevel starts with a Warrior and a Wizard, opens the endless level, and returns that level's
 * injection binder. run resolves the executor for a face type and drains its steps at once, using
 * a faked combo that carries the given mod under the name Mod.
 */
using System.Linq;
using Belvalio;
using fertilizer.context;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ComboTests : EngineTest
    {
        private static IInjectionBinder startLevel()
        {
            startWith(new Dice("Warrior", 2, true), new Dice("Wizard", 1, true));
            EngineHost.Click("EndlessLevelButton");
            EngineHost.Settle();
            return GameContextView.ActiveSceneContext.injectionBinder;
        }

        private static void run(IInjectionBinder binder, FaceType type, IComboPhase phase, float mod)
        {
            // The face type is passed as the binding name, so each FaceType resolves its own
            // executor.
            var executor = binder.GetInstance<IComboExecutor>(type);
            var steps = executor.Execute(phase, Fake.Of<ICombo>("Mod", mod), GameObject.Find("ComboText").GetComponent<AnimatedText>());
            // Execute hands back steps to walk; the empty loop runs all of them synchronously, so
            // their effects can be asserted straight after.
            while (steps.MoveNext())
            {
            }
        }

        [Fact]
        public void AShieldComboHealsItsShareOfTheMaximumRoundedUpAndShowsIt()
        {
            var binder = startLevel();
            var health = binder.GetInstance<IHealthBar>();
            health.Max = 50;

            // A quarter of the maximum of 50 is 12.5, rounded up to 13, and the text shows that;
            // the asserted 33 puts the health 13 above the 20 it held before.
            run(binder, FaceType.Shield, Fake.Of<IComboPhase>(), 0.25f);

            Assert.Equal(33, health.Health);
            Assert.Equal("+13 health", GameObject.Find("ComboText").GetComponent<AnimatedText>().Value);
            Assert.Contains("LevelContext/LevelUICanvas/HealthBar/Health: 33/50", EngineHost.VisibleTexts());
        }

        [Fact]
        public void ASwordComboGivesSwordDiceExtraAttacksOrMultipliesTheDamage()
        {
            var binder = startLevel();
            var dice = binder.GetInstance<IGameRecorder>().Dice;
            dice.ForEach(die => die.Result = Fake.Of<IDiceResult>("Result", 0));

            // With SwordComboAttacks set, each of the two dice gets one attack and the text sums
            // them to "+2 attacks"; without it, the mod of 1.5 becomes the recorder's strength
            // modifier.
            run(binder, FaceType.Sword, Fake.Of<IComboPhase>("SwordComboAttacks", true), 1.2f);
            Assert.Equal(new[] { 1, 1 }, dice.Select(die => die.Attacks));
            Assert.Equal("+2 attacks", GameObject.Find("ComboText").GetComponent<AnimatedText>().Value);

            run(binder, FaceType.Sword, Fake.Of<IComboPhase>("SwordComboAttacks", false), 1.5f);
            Assert.Equal(1.5f, binder.GetInstance<IGameRecorder>().StrengthModifier);
            Assert.Equal("x1.5 damage", GameObject.Find("ComboText").GetComponent<AnimatedText>().Value);
        }

        [Fact]
        public void ADeactivateEffectHidesItsTargetsAndCompletesAtOnce()
        {
            var effect = new GameObject("Effect").AddComponent<DeactivateEffect>();
            EngineHost.SetSerialized(effect, "deactivateEffect", new DeactivateEffectInline());
            var first = new GameObject("First");
            var second = new GameObject("Second");

            // Playing on two objects must hide both of them, report that it is no longer playing,
            // and give a duration of 0.
            var played = effect.Play(new[] { first, second });

            Assert.False(first.activeSelf || second.activeSelf);
            Assert.False(played.Playing);
            Assert.Equal(0, effect.Duration);
        }
    }
}
