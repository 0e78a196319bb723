/*
 * Shows a fixed credits screen of five text lines, stacked above and below the screen center and
 * registered in the inherited Scene collection. Draw and Update reach the words only by walking
 * Scene. BackPressed takes them back out of Scene before handing control to the base screen. The
 * last two lines are created with IsAlive false, while the first three start alive.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ScreenHandler.ScreenEngine;
using EnumeratorCollection;
using SegmentEngine.GameEngine;

namespace Ripple
{
    public class CreditsScreen : Screen
    {
        #region Declarations
        private Word credits;
        private Word musicAndSoundEffects;
        private Word musicAuthor;
        private Word everythingElse;
        private Word developer;
        /// <summary>
        /// Captured once in the constructor; Update hands this same object to every word and
        /// ignores its own time and elapsedTime arguments.
        /// </summary>
        private GameTime gameTime;
        #endregion

        #region Constructors
        public CreditsScreen(GameTime p_gameTime)
            : base(Ripple.Graphics, Ripple.BasicFX, Ripple.Game, StaticVariables.PlayerIndex, Ripple.VertexDec)
        {
            // One vertical offset is the layout unit. Lines sit at 3.5, 0.5 units above and 0.5,
            // 2.5, 3.5 units below the center, so the heading stands apart and the names follow
            // their labels one unit apart.
            Vector2 sizeAndSpacing = StaticVariables.VerticalOffSet;
            Vector2 center = FindCenter();

            PreviousScreen = EGameState.Information_Screen;
            Interactable = false;

            credits = new Word("credits", center - (3.5f * sizeAndSpacing), false, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            credits.IsAlive = true;
            credits.Color = Color.White;

            musicAndSoundEffects = new Word("music and sound effects", center - (.5f * sizeAndSpacing), false, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            musicAndSoundEffects.IsAlive = true;
            musicAndSoundEffects.Color = Color.White;

            musicAuthor = new Word("alex rowan", center + (.5f * sizeAndSpacing), true, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            musicAuthor.IsAlive = true;
            musicAuthor.Color = Color.White;

            everythingElse = new Word("everything else", center + (2.5f * sizeAndSpacing), false, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            // Unlike the three words above, this pair starts with IsAlive false, and nothing in
            // this class sets it to true.
            everythingElse.IsAlive = false;
            everythingElse.Color = Color.White;

            developer = new Word("sam keller", center + (3.5f * sizeAndSpacing), true, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            developer.IsAlive = false;
            developer.Color = Color.White;

            gameTime = p_gameTime;

            // Adding to Scene is what makes Draw and Update see these words, because both loops
            // walk Scene, not the fields.
            Scene.Add(credits);
            Scene.Add(musicAndSoundEffects);
            Scene.Add(musicAuthor);
            Scene.Add(everythingElse);
            Scene.Add(developer);
        }
        #endregion
        #region Methods

        public override void BackPressed()
        {
            // All five words come out of Scene before base.BackPressed runs, so the collection no
            // longer holds this screen's items when control leaves.
            Scene.Remove(credits);
            Scene.Remove(musicAndSoundEffects);
            Scene.Remove(musicAuthor);
            Scene.Remove(everythingElse);
            Scene.Remove(developer);

            base.BackPressed();
        }


        ////---------------------------------------
        ////Draw
        ////---------------------------------------
        public override void Draw()
        {
            // Draw returns early when Scene is null; Update has no such guard.
            if (Scene is null) return;

            foreach (SceneItem item in Scene)
            {
                // Only Word items are drawn by this loop; any other kind of SceneItem in Scene is
                // skipped here.
                if (item is Word)
                {
                    (item as Word).Draw();
                }
            }
            base.Draw();
        }

        ////---------------------------------------
        ////Update
        ////---------------------------------------
        public override void Update(TimeSpan time, TimeSpan elapsedTime)
        {
            foreach (SceneItem item in Scene)
            {
                if (item is Word)
                {
                    // Every word gets the GameTime stored at construction, not a fresh one per
                    // frame.
                    item.Update(gameTime);
                }
            }
            base.Update();
        }
        #endregion
    }
}
