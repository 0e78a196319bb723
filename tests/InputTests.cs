/*
 * Tests how keyboard keys are read as game pad one, by feeding XInputHelper a made-up
 * KeyboardState and checking the GamePadInput it then holds. The tests share one GameFixture in
 * the "game" collection, so they run one at a time on one game and must not rely on key state left
 * by another test.
 */
using GameInput.InputEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Ripple.Tests
{
    [Collection("game")]
    public class InputTests
    {
        private readonly GameFixture fixture;

        public InputTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Passes the given keys straight to XInputHelper.Update and returns pad one, so a call
        /// with no keys counts as every key let go.
        /// </summary>
        private GamePadInput Read(params Keys[] keys)
        {
            XInputHelper.Update(fixture.Game, new KeyboardState(keys));
            return XInputHelper.GamePads[PlayerIndex.One];
        }

        [Fact]
        public void AButtonIsPressedOnlyInTheUpdateWhereThePressBegins()
        {
            // The empty read makes the previous state "released", so the Space read below begins a
            // press whatever an earlier test left.
            Read();
            Assert.True(Read(Keys.Space).APressed);
            // Space is still down from the last read, so no new press begins and APressed is
            // false.
            Assert.False(Read(Keys.Space).APressed);
            Read();
            Assert.True(Read(Keys.Enter).StartPressed);
            Assert.False(Read(Keys.Enter).StartPressed);
        }

        /// <summary>
        /// Counts the StartPressed calls ScreenInput makes from the real keyboard that
        /// GameFixture.Hold sets.
        /// </summary>
        private class StartCounter : ScreenHandler.ScreenInput
        {
            public int Starts;

            public StartCounter(Game game) : base(game, PlayerIndex.One)
            {
            }

            public override void StartPressed()
            {
                Starts++;
            }
        }

        [Fact]
        public void StartRunsOncePerPushWhetherOrNotAPlayerIsBeingChosen()
        {
            StartCounter screen = new StartCounter(fixture.Game);
            foreach (bool selected in new[] { false, true })
            {
                // Runs once with PlayerSelected false and once with it true, expecting exactly one
                // Start per push each time.
                StaticVariables.PlayerSelected = selected;
                screen.Starts = 0;
                GameFixture.Hold();
                screen.Update();
                GameFixture.Hold(Keys.Enter);
                screen.Update();
                // Lets Enter go so no later test sees it still held.
                GameFixture.Hold();
                Assert.Equal(1, screen.Starts);
            }
        }

        [Fact]
        public void TheDPadHoldsWhileHeld()
        {
            Read();
            // Unlike A, Up reports true on every read where it stays down.
            Assert.True(Read(Keys.Up).UpPressed);
            Assert.True(Read(Keys.Up).UpPressed);
            Assert.False(Read().UpPressed);
        }

        [Fact]
        public void TheKeyboardPlaysPadOne()
        {
            // After these keys, the second read's W, A, K and L flip the sign of all four stick
            // axes.
            GamePadInput pad = Read(Keys.S, Keys.D, Keys.I, Keys.J, Keys.B, Keys.X, Keys.Y, Keys.Q, Keys.E, Keys.Escape, Keys.Down, Keys.Left, Keys.Right);
            Assert.Equal(1, pad.ThumbStickLeftY);
            Assert.Equal(1, pad.ThumbStickLeftX);
            Assert.Equal(1, pad.ThumbStickRightY);
            Assert.Equal(-1, pad.ThumbStickRightX);
            Assert.True(pad.BPressed && pad.XPressed && pad.YPressed && pad.BackPressed);
            Assert.True(pad.LeftTriggerPressed && pad.RightTriggerPressed);
            Assert.True(pad.DownPressed && pad.LeftPressed && pad.RightPressed);

            pad = Read(Keys.W, Keys.A, Keys.K, Keys.L);
            Assert.Equal(-1, pad.ThumbStickLeftY);
            Assert.Equal(-1, pad.ThumbStickLeftX);
            Assert.Equal(-1, pad.ThumbStickRightY);
            Assert.Equal(1, pad.ThumbStickRightX);
            Assert.False(XInputHelper.GamePads[PlayerIndex.Two].BPressed);
        }
    }
}
