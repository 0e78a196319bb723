/*
 * Builds the screen once, in the constructor: one Word for each entry of lines, placed by its
 * index and added to the Scene. On each frame, Update passes the stored GameTime to every Word and
 * Draw draws them, and the Screen base class then handles input and leaving.
 */
using System;
using Microsoft.Xna.Framework;
using ScreenHandler.ScreenEngine;
using EnumeratorCollection;
using SegmentEngine.GameEngine;

namespace Ripple
{
    /// <summary>
    /// Static screen giving the controls and the rules of play; any face button or Back returns to
    /// the title.
    /// </summary>
    public class InstructionsScreen : Screen
    {
        /// <summary>
        /// Entry 0 is the heading and is drawn full size, while every later entry is passed as
        /// small, so a new heading must stay first.
        /// </summary>
        private static readonly string[] lines =
        {
            "instructions",
            "move with the left stick or w a s d",
            "fire with the right stick or i j k l",
            "a or space sends out a ripple",
            "a shot turns an enemy white",
            "ripples destroy white enemies",
            "more kills in one ripple score more",
            "do not touch an enemy",
            "press back or escape to leave"
        };
        private GameTime gameTime;

        public InstructionsScreen(GameTime p_gameTime)
            : base(Ripple.Graphics, Ripple.BasicFX, Ripple.Game, StaticVariables.PlayerIndex, Ripple.VertexDec)
        {
            Vector2 sizeAndSpacing = StaticVariables.VerticalOffSet;
            Vector2 center = FindCenter();

            // Information_Screen is an alias of TITLE_SCREEN, so leaving lands on the title.
            PreviousScreen = EGameState.Information_Screen;
            Interactable = false;
            gameTime = p_gameTime;

            // With nine lines the offset is (2i − 9) × VerticalOffSet: the heading sits at −9
            // steps and the last line at +7, each line two steps from the next.
            for (int i = 0; i < lines.Length; i++)
            {
                // The heading is full size, the rest small, one row apart round the centre.
                Word line = new Word(lines[i], center + (2 * i - lines.Length) * sizeAndSpacing, i > 0, Ripple.ScreenWidth,
                    Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                line.IsAlive = true;
                line.Color = Color.White;
                Scene.Add(line);
            }
        }

        public override void Draw()
        {
            // Only Words are added to the Scene, so the cast never yields null.
            foreach (SceneItem item in Scene)
            {
                (item as Word).Draw();
            }
            base.Draw();
        }

        public override void Update(TimeSpan time, TimeSpan elapsedTime)
        {
            foreach (SceneItem item in Scene)
            {
                item.Update(gameTime);
            }
            base.Update();
        }
    }
}
