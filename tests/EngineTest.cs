using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Each test starts on an empty engine stand-in.</summary>
    public abstract class EngineTest
    {
        protected EngineTest()
        {
            EngineHost.Reset();
        }
    }
}
