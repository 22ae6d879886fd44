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
    }
}
