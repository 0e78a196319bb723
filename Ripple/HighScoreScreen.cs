/*
 * Builds a high score screen: a heading plus five rows, each with a player name and, below it,
 * that player's score. The constructor first fills StaticVariables.HighScores, from the storage
 * file when storage is connected or from the built-in defaults otherwise. It then reads names and
 * scores by index 0 to 4 from that table. All eleven items go into the inherited Scene, which Draw
 * and Update walk each frame. BackPressed removes them before the base screen takes over.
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
using GameInput;
using SegmentEngine.GameEngine;

namespace Ripple
{
    public class HighScoreScreen : Screen
    {
        #region Declarations
        private Word highScoresWord;
        private Word highScorer1;
        private Word highScorer2;
        private Word highScorer3;
        private Word highScorer4;
        private Word highScorer5;
        private Number highScore1;
        private Number highScore2;
        private Number highScore3;
        private Number highScore4;
        private Number highScore5;
        /// <summary>
        /// Set once in the constructor and passed to every item in Update instead of the per-call
        /// time values.
        /// </summary>
        private GameTime gameTime;
        #endregion

        #region Constructors
        public HighScoreScreen(GameTime p_gameTime)
            : base(Ripple.Graphics, Ripple.BasicFX, Ripple.Game, StaticVariables.PlayerIndex, Ripple.VertexDec)
        {
            Vector2 center = FindCenter();
            Vector2 sizeAndSpacing = StaticVariables.VerticalOffSet;
            // The heading sits 7 units above center. Rows are placed at firstYCoord offsets of 2,
            // 5, 8, 11 and 14 units, which puts the names at 5 and 2 units above center, then 1, 4
            // and 7 units below it. Each score is one unit under its name, so a row uses three
            // units: name, score, gap.
            Vector2 firstYCoord = 7 * sizeAndSpacing;

            PreviousScreen = EGameState.Information_Screen;
            Interactable = false;

            highScoresWord = new Word("high scores", center - firstYCoord, false, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            highScoresWord.IsAlive = true;
            highScoresWord.Color = Color.White;


            // The table is loaded every time this screen is built. When storage is not connected,
            // InitializeHighScores overwrites whatever StaticVariables.HighScores held with the
            // five default entries.
            if (StorageHandler.IsItConnected)
            {
                HighScores.LoadHighScoresFile();
            }
            else
            {
                HighScores.InitializeHighScores();
            }

            // Each pass runs exactly one case, so this is five fixed steps in order. Index i picks
            // both the table entry and the field it fills. PlayerName and Score must each hold at
            // least five entries, or the indexing throws.
            for (int i = 0; i < 5 ; i++)
            {
                switch(i)    
                {
                    case 0:
                        highScorer1 = new Word(StaticVariables.HighScores.PlayerName[0], center - firstYCoord + 2 * sizeAndSpacing, false, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                        highScorer1.IsAlive = true;
                        highScorer1.Color = Color.White;

                        // The score is turned into text with ToString, so no leading zeros appear:
                        // the default 95100 shows as "95100". It is placed one unit below the
                        // name's Position.
                        highScore1 = new Number((StaticVariables.HighScores.Score[0]).ToString(), highScorer1.Position + sizeAndSpacing, true, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                        highScore1.IsAlive = true;
                        highScore1.Color = Color.White;
                        break;
                    case 1:
                        highScorer2 = new Word(StaticVariables.HighScores.PlayerName[1], center - firstYCoord + 5 * sizeAndSpacing, false, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                        highScorer2.IsAlive = true;
                        highScorer2.Color = Color.White;

                        highScore2 = new Number((StaticVariables.HighScores.Score[1]).ToString(), highScorer2.Position + sizeAndSpacing, true, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                        highScore2.IsAlive = true;
                        highScore2.Color = Color.White;
                        break;
                    case 2:
                        highScorer3 = new Word(StaticVariables.HighScores.PlayerName[2], center - firstYCoord + 8 * sizeAndSpacing, false, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                        highScorer3.IsAlive = true;
                        highScorer3.Color = Color.White;

                        highScore3 = new Number((StaticVariables.HighScores.Score[2]).ToString(), highScorer3.Position + sizeAndSpacing, true, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                        highScore3.IsAlive = true;
                        highScore3.Color = Color.White;
                        break;
                    case 3:
                        highScorer4 = new Word(StaticVariables.HighScores.PlayerName[3], center - firstYCoord + 11 * sizeAndSpacing, false, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                        highScorer4.IsAlive = true;
                        highScorer4.Color = Color.White;

                        highScore4 = new Number((StaticVariables.HighScores.Score[3]).ToString(), highScorer4.Position + sizeAndSpacing, true, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                        highScore4.IsAlive = true;
                        highScore4.Color = Color.White;
                        break;
                    case 4:
                        highScorer5 = new Word(StaticVariables.HighScores.PlayerName[4], center - firstYCoord + 14 * sizeAndSpacing, false, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                        highScorer5.IsAlive = true;
                        highScorer5.Color = Color.White;
                        
                        highScore5 = new Number((StaticVariables.HighScores.Score[4]).ToString(), highScorer5.Position + sizeAndSpacing, true, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                        highScore5.IsAlive = true;
                        highScore5.Color = Color.White;
                        break;
                }
            }

            gameTime = p_gameTime;

            // The loop covers every index from 0 to 4, so all ten row fields are set by now. Items
            // are added name, then score, row by row.
            Scene.Add(highScoresWord);
            Scene.Add(highScorer1);
            Scene.Add(highScore1);
            Scene.Add(highScorer2);
            Scene.Add(highScore2);
            Scene.Add(highScorer3);
            Scene.Add(highScore3);
            Scene.Add(highScorer4);
            Scene.Add(highScore4);
            Scene.Add(highScorer5);
            Scene.Add(highScore5);
        }
        #endregion

        #region Methods
        public override void BackPressed()
        {
            // Removes the same eleven items that the constructor added, before base.BackPressed
            // runs.
            Scene.Remove(highScoresWord);
            Scene.Remove(highScorer1);
            Scene.Remove(highScore1);
            Scene.Remove(highScorer2);
            Scene.Remove(highScore2);
            Scene.Remove(highScorer3);
            Scene.Remove(highScore3);
            Scene.Remove(highScorer4);
            Scene.Remove(highScore4);
            Scene.Remove(highScorer5);
            Scene.Remove(highScore5);

            base.BackPressed();
        }
        


        ////---------------------------------------
        ////Draw
        ////---------------------------------------
        public override void Draw()
        {
            // Draw returns early when Scene is null; Update walks Scene without this check.
            if (Scene is null) return;

            foreach (SceneItem item in Scene)
            {
                if (item is Word)
                {
                    (item as Word).Draw();
                }
                // Numbers are drawn through their own Draw. Items that are neither Word nor Number
                // are not drawn by this loop.
                if (item is Number)
                {
                    (item as Number).Draw();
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
                    // Both branches make the same call. The type checks only limit updates to Word
                    // and Number items, all driven by the GameTime stored at construction.
                    item.Update(gameTime);
                }
                if (item is Number)
                {
                    // Same call as the Word branch; a Number item gets the stored GameTime too.
                    item.Update(gameTime);
                }
            }
            base.Update();
        }
        #endregion
    }
}
