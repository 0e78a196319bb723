using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using EnumeratorCollection;
using ScreenHandler.ScreenEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ripple.Tests
{
    /// <summary>
    /// The game as the program starts it, with its Update and Draw driven by a clock the tests set.
    /// </summary>
    public class TestGame : Ripple
    {
        public readonly GameTime Clock = new GameTime();

        /// <summary>
        /// Moves the clock the screens keep on by the given number of seconds.
        /// </summary>
        public void Tick(double seconds = 1.0 / 60)
        {
            Clock.ElapsedGameTime = TimeSpan.FromSeconds(seconds);
            Clock.TotalGameTime += Clock.ElapsedGameTime;
        }

        /// <summary>
        /// Runs Ripple.Update once, the given number of seconds after the last step.
        /// </summary>
        public void Step(double seconds = 1.0 / 60)
        {
            Tick(seconds);
            Update(Clock);
        }

        public void Render()
        {
            Draw(Clock);
        }
    }

    public class GameFixture : IDisposable
    {
        public readonly TestGame Game;
        public readonly string Storage = Path.Combine(Path.GetTempPath(), "ripple-tests-" + Guid.NewGuid().ToString("N"));

        public GameFixture()
        {
            Environment.SetEnvironmentVariable("RIPPLE_STORAGE", Storage);
            Directory.CreateDirectory(Path.Combine(Storage, StaticVariables.ContainerName));
            Game = new TestGame();
            // Initialize, LoadContent and the first frame, as Run does.
            Game.RunOneFrame();
            Game.Clock.TotalGameTime = TimeSpan.FromSeconds(10);
        }

        /// <summary>
        /// Holds exactly these keys on the keyboard that Keyboard.GetState reads.
        /// </summary>
        public static void Hold(params Keys[] keys)
        {
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new List<Keys>(keys) });
        }

        /// <summary>
        /// One push of the keys: held for one frame, then let go for one.
        /// </summary>
        public void Press(params Keys[] keys)
        {
            Hold(keys);
            Game.Step();
            Hold();
            Game.Step();
        }

        /// <summary>
        /// One push of the key on a screen of its own, outside Ripple.Update.
        /// </summary>
        public void Push(Screen screen, Keys key)
        {
            Hold(key);
            screen.Update(Game.Clock.TotalGameTime, Game.Clock.ElapsedGameTime);
            Hold();
            screen.Update(Game.Clock.TotalGameTime, Game.Clock.ElapsedGameTime);
        }

        /// <summary>
        /// Leaves whatever screen is up for the title, lets its fade finish and opens the menu with
        /// Start.
        /// </summary>
        public void OpenMenu()
        {
            for (int i = 0; i < 5 && Ripple.GameState != EGameState.TITLE_SCREEN; i++)
            {
                if (Ripple.GameState == EGameState.LOGO_SCREEN)
                {
                    Game.Step(100);
                }
                else
                {
                    Press(Keys.Escape);
                }
            }
            Assert.Equal(EGameState.TITLE_SCREEN, Ripple.GameState);
            Game.Step(6);
            Press(Keys.Enter);
        }

        /// <summary>
        /// Moves the menu's underline to the top, then down to the entry, and chooses it, then lets the logo's
        /// explosion play out.
        /// </summary>
        public void Choose(int entry)
        {
            for (int i = 0; i < 7; i++)
            {
                Press(Keys.Up);
            }
            for (int i = 0; i < entry; i++)
            {
                Press(Keys.Down);
            }
            Press(Keys.Space);
            for (int i = 0; i < 3; i++)
            {
                Game.Step(0.5);
            }
        }

        public void Dispose()
        {
            Game.Dispose();
            if (Directory.Exists(Storage))
            {
                Directory.Delete(Storage, true);
            }
        }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
