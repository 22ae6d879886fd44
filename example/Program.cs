using System;
using System.IO;
using System.Linq;
using strange.extensions.signal.api;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Plays the engine's part: registers the scenes and prefabs that the game loads by name,
    /// opens the first scene, runs frames, and takes the player's taps from standard input
    /// ("click NAME", "hold NAME"), printing after each what a player would see.
    /// </summary>
    public static class Program
    {
        public const string FirstScene = "Meta";

        public static void Main()
        {
            Start();
            Print(Console.Out);
            Run(Console.In, Console.Out);
        }

        /// <summary>Registers the scenes and prefabs and opens the first scene.</summary>
        public static void Start()
        {
            EngineHost.Reset();
            Scenes.Register();
            UnityEngine.SceneManagement.SceneManager.LoadScene(FirstScene);
            EngineHost.Settle();
        }

        public static void Run(TextReader input, TextWriter output)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                output.WriteLine("> " + line);
                var space = line.IndexOf(' ');
                var verb = space < 0 ? line : line.Substring(0, space);
                var name = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
                bool found;
                if (verb == "click")
                {
                    found = EngineHost.Click(name);
                }
                else if (verb == "hold")
                {
                    found = EngineHost.Hold(name);
                }
                else if (verb == "dispatch")
                {
                    found = dispatch(name);
                }
                else
                {
                    output.WriteLine("unknown command: " + verb + " (click NAME, hold NAME, dispatch SIGNAL)");
                    continue;
                }
                if (!found)
                {
                    output.WriteLine("nothing to tap named " + name);
                }
                EngineHost.Settle();
                Print(output);
            }
        }

        /// <summary>
        /// Dispatches a signal of the running context by its class name, with empty values: for
        /// trying what the game's parts outside the build would dispatch.
        /// </summary>
        private static bool dispatch(string signalName)
        {
            var type = typeof(Dicemonsters.GameContext).Assembly.GetTypes()
                .FirstOrDefault(t => t.Name == signalName && typeof(IBaseSignal).IsAssignableFrom(t));
            if (type == null)
            {
                return false;
            }
            var signal = (IBaseSignal)fertilizer.context.GameContextView.ActiveSceneContext.injectionBinder.GetInstance(type);
            signal.Dispatch(signal.GetTypes().Select(t => t.IsValueType ? Activator.CreateInstance(t) : null).ToArray());
            return true;
        }

        /// <summary>The visible texts as "path: text", then the log.</summary>
        public static void Print(TextWriter output)
        {
            output.WriteLine("== " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + " ==");
            foreach (var text in EngineHost.VisibleTexts())
            {
                output.WriteLine(text);
            }
            foreach (var line in EngineHost.TakeLog())
            {
                output.WriteLine("log: " + line);
            }
        }
    }
}
