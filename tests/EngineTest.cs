using Belvalio;
using fertilizer.context;
using fertilizer.sync;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Each test starts on an empty engine stand-in, with a save folder of its own.</summary>
    public abstract class EngineTest
    {
        protected EngineTest()
        {
            EngineHost.Reset();
            EngineHost.PersistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dice-game-tests", System.Guid.NewGuid().ToString());
        }

        /// <summary>Starts the program with a saved player who owns these dice; gives the game's binder.</summary>
        protected static IInjectionBinder startWith(params Dice[] dice)
        {
            var player = new Player();
            player.Dice.AddRange(dice);
            new FileSyncable<Player>("player").Initialize(player);
            Example.Program.Start();
            return GameContextView.ActiveSceneContext.injectionBinder;
        }
    }
}
