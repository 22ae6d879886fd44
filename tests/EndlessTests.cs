/*
 * Covers endless mode from the meta button through won and lost levels. It tests the run's
 * progress object, the picker that chooses the next level, the challenge and balancer that scale
 * difficulty, and the dialogs between levels. startRun saves a Warrior at level 2, a selected
 * Wizard and an unselected Knight, starts the program and taps the endless button. The player and
 * binder properties read the active scene context on every use, so they follow whichever scene is
 * loaded. die finds a die view by name among those the game recorder holds.
 */
using System;
using System.Linq;
using Belvalio;
using fertilizer.context;
using fertilizer.sync;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class EndlessTests : EngineTest
    {
        private static Player player
        {
            get { return binder.GetInstance<ISyncable<Player>>().Data; }
        }

        private static IInjectionBinder binder
        {
            get { return GameContextView.ActiveSceneContext.injectionBinder; }
        }

        /// <summary>The program with a Warrior at level 2 and a Wizard, both selected, and a tap on the endless button.</summary>
        private static void startRun()
        {
            startWith(new Dice("Warrior", 2, true), new Dice("Wizard", 1, true), new Dice("Knight", 1, false));
            EngineHost.Click("EndlessLevelButton");
            EngineHost.Settle();
        }

        private static string shown(string name)
        {
            return GameObject.Find(name).GetComponent<Text>().text;
        }

        private static IDiceView die(string name)
        {
            return binder.GetInstance<IGameRecorder>().Dice.Find(dice => dice.Name == name);
        }

        [Fact]
        public void TheEndlessButtonFreezesTheSelectedDiceAndLoadsAnEligibleLevelThatStartsFull()
        {
            startRun();

            Assert.Equal("Level", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            // Only the selected dice are frozen into the run, so the unselected Knight is left
            // out.
            Assert.Equal(new[] { "Warrior", "Wizard" }, player.EndlessLevel.DiceInUse.Select(d => d.Name));
            var meta = binder.GetInstance<IMetaRecorder>();
            Assert.IsType<EndlessLevelParameters>(meta.LevelParameters);
            Assert.Equal(LevelType.Endless, meta.TypeOfLastLevel);
            // The chosen level is neither a boss level nor one that skips the time machine. It is
            // recorded as the only level played so far.
            Assert.False(meta.SelectedLevel.LevelMeta.BossLevel || meta.SelectedLevel.LevelMeta.SkipTimeMachine);
            Assert.Equal(new[] { meta.SelectedLevel.LevelMeta.GlobalIndex }, player.EndlessLevel.LevelsPlayed);
            Assert.Equal(20, player.EndlessLevel.Health);
            Assert.Equal("20/20", shown("Health"));
            Assert.Equal(new[] { "Warrior", "Wizard" }, binder.GetInstance<IGameRecorder>().Dice.Select(d => d.Name));
            var reloaded = new FileSyncable<Player>("player");
            reloaded.Load();
            // The run is written to the save file, so a fresh load compares equal to it.
            Assert.Equal(player.EndlessLevel, reloaded.Data.EndlessLevel);
        }

        [Fact]
        public void ThePickerRepeatsALostLevelAndOtherwisePrefersAnUnplayedEligibleOne()
        {
            Example.Program.Start();
            var picker = binder.GetInstance<IEndlessLevelPicker>();
            var progress = new EndlessLevelProgress();
            // Without a checkpoint the last level played counts as lost, so the picker gives level
            // 4 again.
            progress.Play(4);
            Assert.Equal(4, picker.GetNext(progress).GlobalIndex);

            progress.Checkpoint = true;
            progress.Play(1);
            progress.Play(2);
            // With a checkpoint and 4, 1 and 2 played, the picker is expected to give the unplayed
            // 5. Once 5 is played too, any of 1, 2, 4 or 5 may come back.
            Assert.Equal(5, picker.GetNext(progress).GlobalIndex);
            progress.Play(5);
            Assert.Contains(picker.GetNext(progress).GlobalIndex, new[] { 1, 2, 4, 5 });
        }

        [Fact]
        public void ARunScoresTenALevelLessTenARestartPlusKillsAndRanksByLevelsThenKills()
        {
            var run = new EndlessLevelProgress { Health = 12, MonstersKilled = 7, Restarts = 2, Checkpoint = true };
            Enumerable.Range(0, 5).ToList().ForEach(run.Play);
            // 37 = 10 × 5 levels − 10 × 2 restarts + 7 kills; the 12 health plays no part.
            Assert.Equal(37, run.Score);

            var best = new EndlessLevelProgress();
            best.Copy(run);
            Assert.Equal(run.LevelsPlayed, best.LevelsPlayed);
            // Copy gives an equal list of levels, but in a separate list object.
            Assert.NotSame(run.LevelsPlayed, best.LevelsPlayed);
            Assert.True(best.Equals(run));
            Assert.True(best == run);
            run.MonstersKilled++;
            // With equal levels the extra kill ranks run higher. One more level then ranks best
            // higher, even though it has one kill fewer.
            Assert.True(run > best);
            best.Play(9);
            Assert.True(best > run);
            // The typed CompareTo ranks any run above null, while the object overload throws on
            // null.
            Assert.Equal(1, run.CompareTo(null));
            Assert.Throws<ArgumentNullException>(() => run.CompareTo((object)null));

            var list = run.LevelsPlayed;
            // Reset empties the existing list in place, so the reference taken before it sees no
            // levels.
            run.Reset();
            Assert.Empty(list);
            Assert.False(run.Started);
            Assert.Equal(0, run.Score);
        }

        [Fact]
        public void TheChallengeHardensWithTheLevelsPlayedTheBalancerScalesThePlayersStrengthRoundingUpAndChestsMayTurnGolden()
        {
            startRun();
            var challenge = binder.GetInstance<IEndlessLevelChallenge>();
            Assert.Equal(1f, challenge.GetForceMultiplier(0));
            // The expected multipliers 1, 1.1 and 2 match 1 plus 0.1 for each level played.
            Assert.Equal(1.1f, challenge.GetForceMultiplier(1), 3);
            Assert.Equal(2f, challenge.GetForceMultiplier(10), 3);

            var balancer = binder.GetInstance<LevelBalancer>();
            // With the run's dice the player strength is 6. Balancing against 100 with no
            // occupants gives a level strength of 7.
            Assert.Equal(6, balancer.PlayerStrength);
            balancer.Balance(100, new System.Collections.Generic.List<OccupantInformation>());
            Assert.Equal(7, balancer.LevelStrength);

            var challenger = binder.GetInstance<ILevelChallenger>();
            // Replacement is random, so 200 draws are taken to see both no replacement and a
            // golden chest.
            var replacements = Enumerable.Range(0, 200).Select(i => challenger.ReplaceFor((ITileOccupantSettings)null)).ToList();
            Assert.Contains(null, replacements);
            Assert.Contains(replacements, replacement => replacement != null && replacement.Path == "Items/GoldenChest");
        }

        [Fact]
        public void AWonLevelCarriesHealthChargesLocksAndKillsIntoTheNextOnceTheGridIsEmpty()
        {
            startRun();
            var first = player.EndlessLevel.LevelsPlayed[0];
            // During the first level: health is modified by 5, the Wizard gets 2 charges, one lock
            // is used, two monsters are destroyed and one roll ends.
            binder.GetInstance<IHealthBar>().Modify(5);
            binder.GetInstance<SkillChargedSignal>().Dispatch(die("Wizard"), false, 2);
            binder.GetInstance<IGameRecorder>().UseLocks(1, true);
            var destroyed = binder.GetInstance<OccupantDestroyedSignal>();
            destroyed.Dispatch(Fake.Of<IMonsterView>());
            // A monster flagged IgnoreLevelEnd is not counted, so only one kill is carried.
            destroyed.Dispatch(Fake.Of<IMonsterView>("IgnoreLevelEnd", true));
            binder.GetInstance<RollEndSignal>().Dispatch(null);
            // 11 = 10 for the level being played plus 1 kill.
            Assert.Equal("11", shown("Score"));

            binder.GetInstance<ILevelEnder>().EndLevel(true);
            EngineHost.Settle();
            Assert.True(player.EndlessLevel.Checkpoint);
            Assert.Equal(1, player.EndlessLevel.MonstersKilled);
            Assert.Equal(1, player.EndlessLevel.Rolls);
            Assert.Contains("LevelContext/LevelUICanvas/Dialogs/EndlessLevelWinDialog(Clone)/Frame/Scores/Score: 11", EngineHost.VisibleTexts());
            var grid = binder.GetInstance<IGridController>();
            var monster = Fake.Of<IMonsterView>();
            grid.AddOccupant(new fertilizer.geom.Coordinate(), monster);
            // Continue waits while the grid still holds an occupant, so after 30 frames the win
            // dialog is still open.
            EngineHost.Click("ContinueButton");
            EngineHost.RunFrames(30);
            Assert.NotNull(GameObject.Find("EndlessLevelWinDialog(Clone)"));
            // Removing the last occupant lets the next level load once things settle.
            grid.RemoveOccupant(monster);
            EngineHost.Settle();

            Assert.Null(GameObject.Find("EndlessLevelWinDialog(Clone)"));
            Assert.Equal(2, player.EndlessLevel.LevelsPlayed.Count);
            Assert.NotEqual(first, player.EndlessLevel.LevelsPlayed[1]);
            Assert.Equal(0, binder.GetInstance<IGridController>().Count());
            // Health, the Magic charge and the lock count carry into the new level. The score
            // becomes 21: two levels and one kill.
            Assert.Equal("15/20", shown("Health"));
            Assert.Contains("LevelContext/LevelUICanvas/SkillCharges/Magic/Charge: 2", EngineHost.VisibleTexts());
            Assert.Equal("2", shown("Count"));
            Assert.Equal("21", shown("Score"));
        }

        [Fact]
        public void ALossThatBeatsTheBestKeepsItAndResetsTheRunAnotherIsRetriedAsARestart()
        {
            startRun();
            // One kill in the first level scores 11. That beats the empty best, so it is kept as
            // the best and the run is reset.
            binder.GetInstance<OccupantDestroyedSignal>().Dispatch(Fake.Of<IMonsterView>());
            binder.GetInstance<ILevelEnder>().EndLevel(false);
            EngineHost.Settle();

            Assert.Equal(11, player.EndlessLevelBest.Score);
            Assert.False(player.EndlessLevel.Started);
            Assert.Contains("LevelContext/LevelUICanvas/Dialogs/EndlessLevelFailDialog(Clone)/Frame/Scores/Score: 0", EngineHost.VisibleTexts());
            Assert.Contains("LevelContext/LevelUICanvas/Dialogs/EndlessLevelFailDialog(Clone)/Frame/Scores/HighScore: 11", EngineHost.VisibleTexts());
            EngineHost.Click("BottomButton");
            EngineHost.Settle();
            Assert.Equal("Meta", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);

            EngineHost.Click("EndlessLevelButton");
            EngineHost.Settle();
            // The new run loses its first level with 10 points and no kill, below the best 11. So
            // the best stays, and the run stays started for a retry.
            var level = player.EndlessLevel.LevelsPlayed[0];
            binder.GetInstance<ILevelEnder>().EndLevel(false);
            EngineHost.Settle();
            Assert.True(player.EndlessLevel.Started);
            Assert.Equal(11, player.EndlessLevelBest.Score);
            EngineHost.Click("BottomButton");
            EngineHost.Settle();
            EngineHost.Click("EndlessLevelButton");
            EngineHost.Settle();
            // The retry replays that same level and counts one restart.
            Assert.Equal(new[] { level }, player.EndlessLevel.LevelsPlayed);
            Assert.Equal(1, player.EndlessLevel.Restarts);
        }
    }
}
