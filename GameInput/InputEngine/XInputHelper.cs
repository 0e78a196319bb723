using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameInput.InputEngine
{
    /// <summary>
    /// The four pads, read once a frame. The keyboard also plays pad One: arrows are the d-pad,
    /// W A S D the left stick, I J K L the right stick, Space A, B B, X X, Y Y, Q and E the
    /// triggers, Enter Start and Escape Back.
    /// </summary>
    public static class XInputHelper
    {
        private static readonly Dictionary<PlayerIndex, GamePadInput> gamePads = new Dictionary<PlayerIndex, GamePadInput>
        {
            { PlayerIndex.One, new GamePadInput() },
            { PlayerIndex.Two, new GamePadInput() },
            { PlayerIndex.Three, new GamePadInput() },
            { PlayerIndex.Four, new GamePadInput() }
        };

        private static readonly Dictionary<Keys, Buttons> keyButtons = new Dictionary<Keys, Buttons>
        {
            { Keys.Up, Buttons.DPadUp },
            { Keys.Down, Buttons.DPadDown },
            { Keys.Left, Buttons.DPadLeft },
            { Keys.Right, Buttons.DPadRight },
            { Keys.Space, Buttons.A },
            { Keys.B, Buttons.B },
            { Keys.X, Buttons.X },
            { Keys.Y, Buttons.Y },
            { Keys.Q, Buttons.LeftTrigger },
            { Keys.E, Buttons.RightTrigger },
            { Keys.Enter, Buttons.Start },
            { Keys.Escape, Buttons.Back }
        };

        public static Dictionary<PlayerIndex, GamePadInput> GamePads { get { return gamePads; } }

        /// <summary>
        /// Reads every pad, and the keyboard into pad One, whether or not the window has focus.
        /// </summary>
        public static void Update(Game game, KeyboardState keyboard)
        {
            foreach (KeyValuePair<PlayerIndex, GamePadInput> pad in gamePads)
            {
                GamePadState state = GamePad.GetState(pad.Key);
                Buttons held = 0;
                foreach (Buttons button in GamePadInput.Read)
                {
                    if (state.IsButtonDown(button))
                    {
                        held |= button;
                    }
                }
                Vector2 left = new Vector2(state.ThumbSticks.Left.X, -state.ThumbSticks.Left.Y);
                Vector2 right = state.ThumbSticks.Right;

                if (pad.Key == PlayerIndex.One)
                {
                    foreach (KeyValuePair<Keys, Buttons> key in keyButtons)
                    {
                        if (keyboard.IsKeyDown(key.Key))
                        {
                            held |= key.Value;
                        }
                    }
                    left += Axes(keyboard, Keys.D, Keys.A, Keys.S, Keys.W);
                    right += Axes(keyboard, Keys.L, Keys.J, Keys.I, Keys.K);
                }

                pad.Value.Update(state, held, Vector2.Clamp(left, -Vector2.One, Vector2.One), Vector2.Clamp(right, -Vector2.One, Vector2.One));
            }
        }

        private static Vector2 Axes(KeyboardState keyboard, Keys plusX, Keys minusX, Keys plusY, Keys minusY)
        {
            return new Vector2((keyboard.IsKeyDown(plusX) ? 1 : 0) - (keyboard.IsKeyDown(minusX) ? 1 : 0),
                (keyboard.IsKeyDown(plusY) ? 1 : 0) - (keyboard.IsKeyDown(minusY) ? 1 : 0));
        }
    }

    /// <summary>
    /// One pad as the screens read it. The buttons are true only in the Update in which the press
    /// begins; the d-pad is true while held. The left stick's Y grows downward, the right stick's
    /// upward, as the pad gives it.
    /// </summary>
    public class GamePadInput
    {
        internal static readonly Buttons[] Read =
        {
            Buttons.Start, Buttons.Back, Buttons.A, Buttons.B, Buttons.X, Buttons.Y,
            Buttons.LeftTrigger, Buttons.RightTrigger,
            Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight
        };

        private Buttons held;
        private Buttons previous;

        public GamePadState State { get; private set; }
        public float ThumbStickLeftX { get; private set; }
        public float ThumbStickLeftY { get; private set; }
        public float ThumbStickRightX { get; private set; }
        public float ThumbStickRightY { get; private set; }

        public bool StartPressed { get { return Began(Buttons.Start); } }
        public bool BackPressed { get { return Began(Buttons.Back); } }
        public bool APressed { get { return Began(Buttons.A); } }
        public bool BPressed { get { return Began(Buttons.B); } }
        public bool XPressed { get { return Began(Buttons.X); } }
        public bool YPressed { get { return Began(Buttons.Y); } }
        public bool LeftTriggerPressed { get { return Began(Buttons.LeftTrigger); } }
        public bool RightTriggerPressed { get { return Began(Buttons.RightTrigger); } }

        public bool UpPressed { get { return (held & Buttons.DPadUp) != 0; } }
        public bool DownPressed { get { return (held & Buttons.DPadDown) != 0; } }
        public bool LeftPressed { get { return (held & Buttons.DPadLeft) != 0; } }
        public bool RightPressed { get { return (held & Buttons.DPadRight) != 0; } }

        internal void Update(GamePadState state, Buttons nowHeld, Vector2 left, Vector2 right)
        {
            State = state;
            previous = held;
            held = nowHeld;
            ThumbStickLeftX = left.X;
            ThumbStickLeftY = left.Y;
            ThumbStickRightX = right.X;
            ThumbStickRightY = right.Y;
        }

        private bool Began(Buttons button)
        {
            return (held & button) != 0 && (previous & button) == 0;
        }
    }
}
