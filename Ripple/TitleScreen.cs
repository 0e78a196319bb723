/*
 * Runs the title menu: the "ripple" logo fades in over five seconds, then a "press start" prompt
 * appears, and pressing Start swaps it for the menu rows and a white underline segment. Up and
 * down input moves the underline one row per press, and APressed decides which row is chosen by
 * comparing its Y with the Y of the menu words. Update adds random explosions and ripple waves,
 * applies the fade colour, and shows or hides the trial "buy full version" row. Choosing a screen
 * calls KillTitle, which blows up the logo and flags the other items for deletion. Once the logo
 * leaves the scene, the screen reports IsFinished and stops the menu music.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using System;
using System.Collections.Generic;
using GameInput.InputEngine;
using ScreenHandler.ScreenEngine;
using SegmentEngine.GameEngine;
using Microsoft.Xna.Framework.Media;

namespace Ripple
{
    public class TitleScreen : Screen
    {
        #region Members

        #region Private Member Variables

        /// <summary>
        /// Minimum gap between two shimmer effects in Update: 100 milliseconds.
        /// </summary>
        private TimeSpan explosionLag = new TimeSpan(0, 0, 0, 0, 100);
        /// <summary>
        /// Time of the last particle explosion; a ripple wave does not update it.
        /// </summary>
        private TimeSpan lastExplosion;
        private GameTime gameTime;
        private Vector4 color;
        private Vector4 startColor;
        private Vector4 endColor;
        /// <summary>
        /// Fade length of five seconds, set in the constructor; Fade measures the fraction left
        /// against it.
        /// </summary>
        private TimeSpan lifetime;
        /// <summary>
        /// Set once StartPressed has shown the menu; until then APressed, UpPressed and DownPressed
        /// do not move or choose anything.
        /// </summary>
        private bool startWasPressed = false;
        private Random objRanPos;
        private SegmentEngine.GameEngine.Segment underLine;
        /// <summary>
        /// Zero means Fade has not run yet; its first call sets this to the current time plus
        /// lifetime.
        /// </summary>
        private TimeSpan endTime = TimeSpan.Zero;
        private Vector2 centerScreen;
        private Vector2 verticalOffset = StaticVariables.VerticalOffSet;
        /// <summary>
        /// Holds how far the underline moved during the current stick or pad hold, so one hold
        /// moves it only one row; Update clears it once DirectionPressed is false.
        /// </summary>
        private Vector2 lastVerticalMovement = Vector2.Zero;
        private SoundEffectInstance menuMusic;
        /// <summary>
        /// Lowest and highest underline Y; the up and down handlers clamp to these.
        /// </summary>
        private Vector2 maximumUnderlineVertical = Vector2.Zero;
        private Vector2 minimumUnderlineVertical = Vector2.Zero;
        private Vector2 horizontalOffset = StaticVariables.HorizontalOffset;

        #endregion

        #region Private Menu Members

        // This menu item is for the title:
        Word ripple;

        // Menu Items:
        Word pressStart, play, highScores, credits, exit, instructions, enemyCreator, buyFullVersion;

        #endregion

        #endregion

        #region Initialization

        // TitleScreen Constructor
        public TitleScreen(GameTime p_gatTimer) : base(Ripple.Graphics, Ripple.BasicFX, Ripple.Game, StaticVariables.PlayerIndex, Ripple.VertexDec)
        {
            // Determine the screen's center:
            centerScreen = FindCenter();

            // Create the various menu items:
            ripple = new Word("ripple", centerScreen, false, Ripple.ScreenWidth, Ripple.SpeedScaler,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            // Only the logo goes into the scene now; the prompt appears after the fade and the
            // menu rows after Start.
            ripple.IsAlive = true;


            // Each row is one more verticalOffset from the centre. The range tests in APressed and
            // ResizeUnderline only work if each row's Y is greater than the row above it.
            pressStart = new Word("press start", centerScreen + verticalOffset, true, Ripple.ScreenWidth, Ripple.SpeedScaler,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            pressStart.IsAlive = true;
            
            play = new Word("play", centerScreen + 2 * verticalOffset, true, Ripple.ScreenWidth,  0,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            play.IsAlive = true;

            highScores = new Word("high scores", centerScreen + 3 * verticalOffset, true, Ripple.ScreenWidth,  0,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            highScores.IsAlive = true;

            // In trial mode, high scores and the enemy editor are drawn red, and APressed answers
            // them with an error sound.
            bool isTrialMode = Guide.IsTrialMode;
            if (isTrialMode)
            {
                highScores.Color = Color.Red;
            }

            credits = new Word("credits", centerScreen + 4 * verticalOffset, true, Ripple.ScreenWidth,  0,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            credits.IsAlive = true;

            instructions = new Word("instructions", centerScreen + 5 * verticalOffset, true, Ripple.ScreenWidth,  0,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            instructions.IsAlive = true;

            enemyCreator = new Word("enemy editor", centerScreen + 6 * verticalOffset, true, Ripple.ScreenWidth, 0,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            enemyCreator.IsAlive = true;

            if (isTrialMode)
            {
                enemyCreator.Color = Color.Red;
            }

            exit = new Word("exit", centerScreen + 7 * verticalOffset, true, Ripple.ScreenWidth,  0,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            exit.IsAlive = true;


            // The buy row exists only in trial mode; otherwise the field stays null, and the trial
            // checks before each use of its Position keep it from being read.
            if (isTrialMode)
            {
                buyFullVersion = new Word("buy full version", centerScreen + 8 * verticalOffset, true, Ripple.ScreenWidth,  0,
                    Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
                buyFullVersion.IsAlive = true;
                buyFullVersion.Color = Color.White;
            }

            // Modify the underline such that it just lies under "play" initially.
            underLine = new SegmentEngine.GameEngine.Segment(Ripple.Graphics.GraphicsDevice, Ripple.BasicFX, Ripple.VertexDec);
            // Half a row below "play", so the underline's Y falls between play and high scores,
            // which is the range APressed treats as "play".
            underLine.Position = play.Position + verticalOffset / 2 - horizontalOffset / 2;
            minimumUnderlineVertical = underLine.Position;
            // Five rows down is the exit row; trial mode adds one more row for the buy entry.
            maximumUnderlineVertical = underLine.Position + verticalOffset * 5;    
            if (isTrialMode)
            {
                maximumUnderlineVertical += verticalOffset;
            }
            

            // The half-width of 1.5 horizontal offsets matches the play row in ResizeUnderline.
            underLine.Vertex1 = underLine.Position - 1.5f * horizontalOffset;
            underLine.Vertex2 = underLine.Position + 1.5f * horizontalOffset;
            underLine.OriginalVertex1 = underLine.Vertex1;
            underLine.OriginalVertex2 = underLine.Vertex2;
            underLine.Color = Color.White;

            objRanPos = new Random();

            // Add all these to the scene:
            Scene.Add(ripple);

            // Get the timer:
            gameTime = p_gatTimer;

            // Create a starting color:
            startColor = new Vector4(0.0f, 0.0f, 0.0f, 0.0f);

            // Create an ending color:
            endColor = new Vector4(255f, 255f, 255f, 255f);

            // Create a lifetime:
            lifetime = new TimeSpan(0, 0, 5);

            // Start the soundtrack:
            menuMusic = Sound.Play(EnumeratorCollection.Sounds.iMenuLoop);
            // Cleared on each construction of the title screen.
            StaticVariables.PlayerSelected = false;
        }

        #endregion

        #region APressed

        /// <summary>
        /// Picks the row whose Y range holds the underline. For example, an underline half a row
        /// below "credits" is above credits.Y and below instructions.Y, so CreditsSelected runs.
        /// </summary>
        public override void APressed()
        {
            if (startWasPressed)
            {
                if (underLine.Position.Y > play.Position.Y && underLine.Position.Y < highScores.Position.Y)
                {
                    PlaySelected();
                }

                if (underLine.Position.Y > highScores.Position.Y && underLine.Position.Y < credits.Position.Y)
                {
                    if (!Guide.IsTrialMode)
                        HighScoreSelected();
                    else
                    {
                        // Play beep:
                        Sound.Play(EnumeratorCollection.Sounds.iError);
                    }
                }

                if (underLine.Position.Y > credits.Position.Y && underLine.Position.Y < instructions.Position.Y)
                {
                    CreditsSelected();
                }

                if (underLine.Position.Y > instructions.Position.Y && underLine.Position.Y < enemyCreator.Position.Y)
                {
                    HowToSelected();
                }


                if (underLine.Position.Y > enemyCreator.Position.Y && underLine.Position.Y < exit.Position.Y)
                {
                    if (!Guide.IsTrialMode)
                        CreatorSelected();
                    else
                    {
                        // Play beep:
                        Sound.Play(EnumeratorCollection.Sounds.iError);
                    }
                }

                // Below exit: without trial mode this is always Quit. In trial mode, Quit applies
                // only above the buy row.
                if (underLine.Position.Y > exit.Position.Y)
                {
                    if (!Guide.IsTrialMode || underLine.Position.Y < buyFullVersion.Position.Y)
                    {
                        QuitSelected();
                    }
                }

                // The short-circuit on Guide.IsTrialMode keeps the null buy field from being read
                // outside trial mode.
                if (Guide.IsTrialMode && underLine.Position.Y > buyFullVersion.Position.Y)
                {
                    BuySelected();
                }
            }
        }

        #endregion

        #region BackPressed

        /// <summary>
        /// Back does nothing on the title screen.
        /// </summary>
        public override void BackPressed()
        {
        }

        #endregion

        #region BPressed

        /// <summary>
        /// B, X, Y and both triggers all act like A.
        /// </summary>
        public override void BPressed()
        {
            APressed();
        }

        #endregion

        #region DownPressed

        public override void DownPressed()
        {
            // A second step during the same hold, or any step before Start, only passes on to the
            // base handler.
            if (lastVerticalMovement != Vector2.Zero || startWasPressed == false)
            {
                base.DownPressed();
                return;
            }

            // The move sound plays only when a lower row is left, meaning the underline is above
            // exit, or above a shown buy row in trial mode.
            if(underLine.Position.Y < exit.Position.Y || (Guide.IsTrialMode && underLine.Position.Y < buyFullVersion.Position.Y && Scene.Contains(buyFullVersion)))
                Sound.Play(EnumeratorCollection.Sounds.iUpDown);

            // Adjust the underline accordingly:
            lastVerticalMovement += verticalOffset;
            // Position and both vertices move down one row, each clamped to the maximum Y, so at
            // the bottom row a press changes nothing.
            underLine.Position = new Vector2(underLine.Position.X, Math.Min(maximumUnderlineVertical.Y, (underLine.Position + verticalOffset).Y));
            underLine.Vertex1 = new Vector2(underLine.Vertex1.X, Math.Min(maximumUnderlineVertical.Y, (underLine.Vertex1 + verticalOffset).Y));
            underLine.Vertex2 = new Vector2(underLine.Vertex2.X, Math.Min(maximumUnderlineVertical.Y, (underLine.Vertex2 + verticalOffset).Y));
            // Originals are kept equal to the live vertices after each move.
            underLine.OriginalVertex1 = underLine.Vertex1;
            underLine.OriginalVertex2 = underLine.Vertex2;

            base.DownPressed();
        }

        #endregion

        #region Draw

        // Draw
        public override void Draw()
        {
            // Nothing to draw while there is no scene.
            if (Scene == null)
            {
                return;
            }

            // Each item is drawn according to its runtime type; an item that matches none of these
            // types is skipped.
            foreach (SceneItem si in Scene)
            {
                Word word = si as Word;
                Particle prtParticle = si as Particle;
                Wanderoid wndWanderoid = si as Wanderoid;

                // Draw the particle
                if (prtParticle != null)
                    prtParticle.Draw(ShapeParticles);

                // Draw the word
                if (word != null)
                    word.Draw();

                // Draw the wanderoid
                if (wndWanderoid != null)
                    wndWanderoid.Draw();

                if (si is SegmentEngine.GameEngine.Segment)
                    (si as SegmentEngine.GameEngine.Segment).Draw();

                if (si is RippleWave)
                    (si as RippleWave).Draw();

            }

            base.Draw();
        }

        #endregion

        #region LeftStickPressed

        /// <summary>
        /// Marks a direction as held, so Update keeps lastVerticalMovement and the hold moves only
        /// one row.
        /// </summary>
        public override void LeftStickPressed()
        {
            DirectionPressed = true;
            
            // A positive stick Y calls DownPressed and a negative one calls UpPressed; zero does
            // neither.
            if (XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickLeftY > 0f)
            {
                this.DownPressed();
            }

            if (XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickLeftY < 0f)
            {
                this.UpPressed();
            }

        }//end LeftStickPressed()

        #endregion

        #region LeftTriggerPressed

        public override void LeftTriggerPressed()
        {
            APressed();
        }

        #endregion

        #region RightTriggerPressed

        public override void RightTriggerPressed()
        {
            APressed();
        }

        #endregion

        #region StartPressed

        /// <summary>
        /// The controller that pressed Start becomes the active player index that the trial and
        /// gamer checks use.
        /// </summary>
        public override void StartPressed()
        {
            StaticVariables.PlayerIndex = Player;

            // Nothing opens until the fade has added the prompt and the storage device prompt
            // returns true; a false return leaves the prompt up for another try.
            if (Scene.Contains(pressStart) && StorageHandler.PromptForDevice())
            {
                startWasPressed = true;

                // The prompt is flagged and taken out of the scene before the menu rows and
                // underline are added.
                pressStart.DeleteMe();

                Scene.Remove(pressStart);
                Scene.Add(play);
                Scene.Add(highScores);
                Scene.Add(credits);
                Scene.Add(instructions);
                Scene.Add(exit);
                Scene.Add(underLine);
                Scene.Add(enemyCreator);

                if (Guide.IsTrialMode)
                {
                    Scene.Add(buyFullVersion);
                }
                
            }

            // The base Update runs here after each Start press.
            base.Update();
        }

        #endregion

        #region Update

        // Update = make sure the text stays where we want it onscreen.
        public override void Update(TimeSpan time, TimeSpan elapsedTime)
        {
            // A random screen point and a number from 0 to 99 are drawn each frame whether or not
            // a shimmer fires.
            float intX = objRanPos.Next(Ripple.ScreenWidth);
            float intY = objRanPos.Next(Ripple.ScreenHeight);
            float intTypeSetter = objRanPos.Next(100);

            // Runs before the trial check below, so a buy row it removes is already out of the
            // scene there.
            ValidateGamer();

            // If the trial ended while the buy row is still shown, the underline steps up one row
            // if it was on it, and the lower limit shrinks by one row.
            if ( !Guide.IsTrialMode && Scene.Contains(buyFullVersion))
            {
                if (underLine.Position.Y > buyFullVersion.Position.Y)
                {
                    underLine.Position -= verticalOffset;
                }

                Scene.Remove(buyFullVersion);

                maximumUnderlineVertical -= verticalOffset;
            }

            // The logo leaves the scene once its first letter is flagged for deletion; the
            // IsFinished check at the end then ends the screen.
            if (ripple.GetLetters[0].Delete)
            {
                Scene.Remove(ripple);
            }

            // Sporadically shimmer all over the screen
            if (time.Subtract(lastExplosion) > explosionLag && !Paused && ripple.IsAlive)
            {
                // A value of 1 gives a 1-in-100 chance of a white ripple wave; all other values
                // give a particle explosion. Only the explosion resets the 100 ms timer.
                if (intTypeSetter == 1)
                {
                    Scene.Add(new RippleWave(new Vector2(intX, intY))
                        { RippleColor = Color.White });
                }
                else
                {
                    CreateExplosion(new Vector2(intX, intY), StaticVariables.NumberOfParticlesExplosion);
                    lastExplosion = time;
                }
            }

            // Fade sets the shared colour applied to every word in the loop below.
            Fade(time, elapsedTime);

            base.Update();

            // Sets the underline width for its row and recentres it each frame.
            ResizeUnderline();

            if (!DirectionPressed)
            {
                lastVerticalMovement = Vector2.Zero;
            }

            // Items are updated with the GameTime captured in the constructor, not with the time
            // arguments.
            foreach (SceneItem si in Scene)
            {
                if (si is Word)
                {
                    // In trial mode the locked entries keep the red the constructor gave them.
                    if (!(Guide.IsTrialMode && (si == highScores || si == enemyCreator)))
                        (si as Word).Color = new Color((byte)color.X, (byte)color.Y, (byte)color.Z, (byte)color.W);
                    (si as Word).Update(gameTime);
                }
                
                if(si is Particle)
                {
                    (si as Particle).Update(gameTime);
                }
                if(si is SegmentEngine.GameEngine.Segment)
                {
                    (si as SegmentEngine.GameEngine.Segment).Update(gameTime);
                }
                if (si is RippleWave)
                {
                    (si as RippleWave).Update(gameTime);
                }
            }

            // KillTitle leads here: once the logo is gone, the requested screen can take over and
            // the music stops.
            if (!Scene.Contains(ripple))
            {
                IsFinished = true;
                Sound.Stop(menuMusic);
            }
        }

        #endregion

        #region UpPressed

        public override void UpPressed()
        {
            // Same one-step-per-hold and before-Start guard as DownPressed.
            if (lastVerticalMovement != Vector2.Zero || startWasPressed == false)
            {
                base.UpPressed();
                return;
            }

            // The sound plays only when a higher row exists, meaning the underline is below the
            // high scores line.
            if (underLine.Position.Y > highScores.Position.Y)    {
            Sound.Play(EnumeratorCollection.Sounds.iUpDown);
            } 
            // Adjust the underline accordingly:
            lastVerticalMovement -= verticalOffset;
            // Each point moves up one row, clamped to the play row's Y.
            underLine.Position = new Vector2(underLine.Position.X, Math.Max(minimumUnderlineVertical.Y, (underLine.Position - verticalOffset).Y));
            underLine.Vertex1 = new Vector2(underLine.Vertex1.X, Math.Max(minimumUnderlineVertical.Y, (underLine.Vertex1 - verticalOffset).Y));
            underLine.Vertex2 = new Vector2(underLine.Vertex2.X, Math.Max(minimumUnderlineVertical.Y, (underLine.Vertex2 - verticalOffset).Y));
            underLine.OriginalVertex1 = underLine.Vertex1;
            underLine.OriginalVertex2 = underLine.Vertex2;

            base.UpPressed();
        }

        #endregion

        #region XPressed

        public override void XPressed()
        {
            APressed();
        }

        #endregion

        #region YPressed

        public override void YPressed()
        {
            APressed();
        }

        #endregion

        #region Private Methods


        #region BuySelected

        /// <summary>
        /// Opens the marketplace only for a gamer signed in to Live who may purchase content;
        /// otherwise plays the error sound.
        /// </summary>
        private void BuySelected()
        {
            if (Gamer.SignedInGamers[StaticVariables.PlayerIndex].IsSignedInToLive &&
    Gamer.SignedInGamers[StaticVariables.PlayerIndex].Privileges.AllowPurchaseContent)
            {
                Guide.ShowMarketplace(StaticVariables.PlayerIndex);
                
            }
            else
            {
                Sound.Play(EnumeratorCollection.Sounds.iError);
            }
        }

        #endregion
        #region CreatorSelected

        /// <summary>
        /// Every menu choice except quit and buy sets RequestedScreen and then calls KillTitle.
        /// </summary>
        private void CreatorSelected()
        {
            RequestedScreen = EnumeratorCollection.EGameState.EnemyCreator;

            KillTitle();
        }

        #endregion
        #region CreditsSelected

        private void CreditsSelected()
        {
            RequestedScreen = EnumeratorCollection.EGameState.Credits;

            KillTitle();
        }

        #endregion
        #region Fade

        /// <summary>
        /// Fades the text in. alpha is the fraction of the five seconds still left, and colour is
        /// Lerp(endColor, startColor, alpha). With 2.5 s left, alpha is 0.5 and each component is
        /// 127.5, which becomes 127 after the byte cast in Update.
        /// </summary>
        private void Fade(TimeSpan time, TimeSpan elapsedTime)
        {
            float alpha = 0.0f;

            // Get the end time if we don't already have it:
            if (endTime == TimeSpan.Zero)
            {
                // Set on the first call only, so the fade counts from the first Update rather than
                // from construction.
                endTime = time + lifetime;
            }

            // Compute the fade percentage:
            if (endTime.TotalSeconds - time.TotalSeconds >= 0)
            {
                // Goes from 1 at the start down to 0 at endTime.
                alpha = (float)((endTime.TotalSeconds - time.TotalSeconds) / lifetime.TotalSeconds);
            }
            else
            {
                alpha = 1.0f;
            }

            // See if we've started flashing, in which case, show text:
            if (time.TotalSeconds >= endTime.TotalSeconds)
            {
                // When the fade ends, the prompt is added once and the words stay at full white.
                if (!Scene.Contains(pressStart))
                {
                    Scene.Add(pressStart);
                }

                color = endColor;
            }
            else
            {
                color = Vector4.Lerp(endColor, startColor, alpha);
            }

        }

        #endregion
        #region HighScoreSelected

        private void HighScoreSelected()
        {
            RequestedScreen = EnumeratorCollection.EGameState.Score;

            KillTitle();
        }

        #endregion
        #region HowToSelected

        private void HowToSelected()
        {
            RequestedScreen = EnumeratorCollection.EGameState.Instructions;

            KillTitle();
        }

        #endregion
        #region KillTitle

        /// <summary>
        /// Explodes the logo only on its first call and marks it and each letter dead, which also
        /// stops the shimmer in Update. Every other non-particle item is flagged for deletion, so
        /// running particles can finish.
        /// </summary>
        private void KillTitle()
        {
            // Destroy the title logo:
            if (ripple.IsAlive == true)
            {
                CreateExplosion(ripple, StaticVariables.NumberOfParticlesExplosion);
                Sound.Play(EnumeratorCollection.Sounds.iEnergyWaveExplosion);

                // Rip the logo to shreds!!!!!
                ripple.IsAlive = false;
                // Letters are marked one by one; Update watches the first letter's Delete flag to
                // know when to remove the logo.
                foreach (Letter letter in ripple.GetLetters)
                {
                    letter.IsAlive = false;
                }
            }

            // Delete all objects except the particles
            foreach (SceneItem si in Scene)
            {
                // Entities go through DeleteMe, and other items only get their Delete flag set.
                if((si != ripple) && (!(si is Particle)))
                {
                    if(si is Entity)
                    {
                        (si as Entity).DeleteMe();
                    }
                    else
                    {
                        si.Delete = true;
                    }
                }
            }
        }//end KillTitle()

        #endregion
        #region PlaySelected

        private void PlaySelected()
        {
            // Go off and play
            RequestedScreen = EnumeratorCollection.EGameState.Play;

            KillTitle();
        }

        #endregion
        #region QuitSelected

        /// <summary>
        /// Ends the whole game rather than requesting another screen.
        /// </summary>
        private void QuitSelected()
        {
            Ripple.Game.Exit();
        }

        #endregion
        #region RemoveBuyNow

        private void RemoveBuyNow()
        {
            Scene.Remove(buyFullVersion);
            // Resets the lower limit to the exit row, five rows below the underline's starting
            // point.
            maximumUnderlineVertical = play.Position + verticalOffset / 2 - horizontalOffset / 2 + verticalOffset * 5;

            // An underline left on the removed buy row is moved to the new limit.
            if (underLine.Position.Y > buyFullVersion.Position.Y)
            {
                underLine.Position = maximumUnderlineVertical;
            }
        
        }

        #endregion
        #region ResizeUnderline

        /// <summary>
        /// Sets the underline's half-width for its current row, in horizontal offsets: play 1.5,
        /// high scores 5, credits 3, instructions and enemy editor 5.5, exit 1.5, buy 7.5.
        /// </summary>
        private void ResizeUnderline()
        {
            // Each test uses the same between-rows ranges as APressed, so the width always matches
            // the entry that A would choose.
            if (underLine.Position.Y > play.Position.Y && underLine.Position.Y < highScores.Position.Y)
            {
                underLine.Vertex1 = underLine.Position - 1.5f * horizontalOffset;
                underLine.Vertex2 = underLine.Position + 1.5f * horizontalOffset;
            }

            if (underLine.Position.Y > highScores.Position.Y && underLine.Position.Y < credits.Position.Y)
            {
                underLine.Vertex1 = underLine.Position - 5f * horizontalOffset;
                underLine.Vertex2 = underLine.Position + 5f * horizontalOffset;
            }

            if (underLine.Position.Y > credits.Position.Y && underLine.Position.Y < instructions.Position.Y)
            {
                underLine.Vertex1 = underLine.Position - 3f * horizontalOffset;
                underLine.Vertex2 = underLine.Position + 3f * horizontalOffset;
            }

            if (underLine.Position.Y > instructions.Position.Y && underLine.Position.Y < enemyCreator.Position.Y)
            {
                underLine.Vertex1 = underLine.Position - 5.5f * horizontalOffset;
                underLine.Vertex2 = underLine.Position + 5.5f * horizontalOffset;
            }

            if (underLine.Position.Y > enemyCreator.Position.Y && underLine.Position.Y < exit.Position.Y)
            {
                underLine.Vertex1 = underLine.Position - 5.5f * horizontalOffset;
                underLine.Vertex2 = underLine.Position + 5.5f * horizontalOffset;
            }

            // In trial mode, the exit width applies only above the buy row.
            if (underLine.Position.Y > exit.Position.Y)
            {
                if (!Guide.IsTrialMode || underLine.Position.Y < buyFullVersion.Position.Y)
                {
                    underLine.Vertex1 = underLine.Position - 1.5f * horizontalOffset;
                    underLine.Vertex2 = underLine.Position + 1.5f * horizontalOffset;
                }
            }

            // The null buy field is read only in trial mode.
            if (Guide.IsTrialMode && underLine.Position.Y > buyFullVersion.Position.Y)
            {
                underLine.Vertex1 = underLine.Position - 7.5f * horizontalOffset;
                underLine.Vertex2 = underLine.Position + 7.5f * horizontalOffset;
            }



            // Recompute the position of the underline:
            underLine.Position = (underLine.Vertex1 + underLine.Vertex2) / 2;
            // The centre is recomputed from the vertices; with symmetric vertices it stays where
            // it was, for example P-1.5h and P+1.5h average back to P.
            underLine.OriginalVertex1 = underLine.Vertex1;
            underLine.OriginalVertex2 = underLine.Vertex2;

        }//end ResizeUnderline()

        #endregion
        #region ValidateGamer

        /// <summary>
        /// Keeps the buy row in step with the active gamer each frame: it is removed when no gamer
        /// is signed in, when the trial has ended, or when Live sign-in or purchase rights are
        /// missing.
        /// </summary>
        private void ValidateGamer()
        {
            SignedInGamer gamer = Gamer.SignedInGamers[StaticVariables.PlayerIndex];

            if (gamer == null)
            {
                if (Scene.Contains(buyFullVersion))
                {
                    RemoveBuyNow();
                }
            }
            else
            {
                if (Scene.Contains(buyFullVersion))
                {
                    // Any of the three failing conditions removes the row.
                    if (!Guide.IsTrialMode ||
                        Gamer.SignedInGamers[StaticVariables.PlayerIndex].IsSignedInToLive != true ||
                        Gamer.SignedInGamers[StaticVariables.PlayerIndex].Privileges.AllowPurchaseContent != true)
                    {
                        RemoveBuyNow();
                    }
                }
                else
                {
                    // The row is shown only after Start has opened the menu, and only for a trial
                    // gamer on Live with purchase rights.
                    if (Guide.IsTrialMode == true && startWasPressed)
                    {
                        if (Gamer.SignedInGamers[StaticVariables.PlayerIndex].IsSignedInToLive == true &&
                            Gamer.SignedInGamers[StaticVariables.PlayerIndex].Privileges.AllowPurchaseContent == true)
                        {
                            // Extends the lower limit to six rows, so the underline can reach the
                            // buy row.
                            maximumUnderlineVertical = play.Position + verticalOffset / 2 - horizontalOffset / 2 + verticalOffset * 6;
                            Scene.Add(buyFullVersion);
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
