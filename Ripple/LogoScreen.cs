/*
 * Shows the opening logo. Four words stacked around the screen centre fade in from transparent
 * over nine seconds, then back out over nine more. After that the screen marks itself finished and
 * asks for the title screen loader. Each Update recomputes the colour in Fade and pushes it onto
 * every Word before updating it. A separate static helper opens the Guide's storage selector for
 * the player index in StaticVariables and stores the chosen device asynchronously.
 */
using System;
using ScreenHandler.ScreenEngine;
using SegmentEngine.GameEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using EnumeratorCollection;

namespace Ripple
{
    public static class StorageHandler
    {
        /// <summary>
        /// True only when a device has been chosen and still reports itself connected, so a removed
        /// device makes it false again.
        /// </summary>
        public static bool IsItConnected
        {
            get
            {
                if (StaticVariables.StorageDevice != null &&
                    StaticVariables.StorageDevice.IsConnected)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true whenever the Guide was free, even if a device was already connected and no
        /// selector was shown. False means the Guide was busy or the call threw, so a caller can
        /// retry later. The device itself arrives later through SetStorageDevice.
        /// </summary>
        public static bool PromptForDevice()
        {
            try
            {
                if (!Microsoft.Xna.Framework.GamerServices.Guide.IsVisible)
                {
                    if(!IsItConnected)
                        Microsoft.Xna.Framework.GamerServices.Guide.BeginShowStorageDeviceSelector(StaticVariables.PlayerIndex, SetStorageDevice, null);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Leaves StaticVariables.StorageDevice untouched if the result is missing or not
        /// completed.
        /// </summary>
        private static void SetStorageDevice(IAsyncResult result)
        {
            if (result != null && result.IsCompleted)
            {
                StaticVariables.StorageDevice = Microsoft.Xna.Framework.GamerServices.Guide.EndShowStorageDeviceSelector(result);
            }
        }

    }
    public class LogoScreen : Screen
    {
        Word imaginary, number, games, presents;
        GameTime gameTime;
        /// <summary>
        /// Zero means the fade has not started. On its first call, Fade sets this to the first time
        /// seen plus lifetime, which is the fade's midpoint.
        /// </summary>
        TimeSpan endTime = TimeSpan.Zero;

        /// <summary>
        /// Channels are on a 0–255 scale and are cast to bytes for each word's Color.
        /// </summary>
        Vector4 color;
        Vector4 startColor;
        Vector4 endColor;
        TimeSpan lifetime;

        public LogoScreen(GameTime p_gatTimer)
            : base(Ripple.Graphics, Ripple.BasicFX, Ripple.Game, StaticVariables.PlayerIndex, Ripple.VertexDec)
        {
            Vector2 offSet = StaticVariables.VerticalOffSet;
            Vector2 center = FindCenter();

            // The words sit one offset apart, at -1.5, -0.5, +0.5 and +1.5 offsets, so the block
            // is centred vertically.
            imaginary = new Word("sample", center - 1.5f * offSet, false, Ripple.ScreenWidth, Ripple.SpeedScaler,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            imaginary.IsAlive = true;
            number = new Word("pixel", center - .5f * offSet, false, Ripple.ScreenWidth, Ripple.SpeedScaler,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            number.IsAlive = true;
            games = new Word("works", center + .5f * offSet, false, Ripple.ScreenWidth, Ripple.SpeedScaler,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            games.IsAlive = true;
            presents = new Word("presents", center + 1.5f * offSet, false, Ripple.ScreenWidth, Ripple.SpeedScaler,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            presents.IsAlive = true;

            Scene.Add(imaginary);
            Scene.Add(number);
            Scene.Add(games);
            Scene.Add(presents);

            gameTime = p_gatTimer;
            startColor = new Vector4(0, 0, 0, 0);
            endColor = new Vector4(255, 255, 255, 255);
            lifetime = new TimeSpan(0, 0, 9);
            Sound.Play(Sounds.RalriLixE);
        }

        public override void Update(TimeSpan time, TimeSpan elapsedTime)
        {
            Fade(time, elapsedTime);
            foreach (SceneItem si in Scene)
            {
                Word w = si as Word;
                if (w != null)
                {
                    w.Color = new Microsoft.Xna.Framework.Color((byte)color.X, (byte)color.Y, (byte)color.Z, (byte)color.W);
                    // Words are updated with the GameTime stored at construction, not with this
                    // call's time arguments.
                    si.Update(gameTime);
                }
            }
            base.Update();
        }

        public override void Draw()
        {
            // Returns quietly when there is no scene, and only Word items are drawn.
            if (Scene == null)
            {
                return;
            }
            foreach (SceneItem si in Scene)
            {
                Word w = si as Word;
                if (w != null)
                {
                    w.Draw();
                }
            }
        }

        private void Fade(TimeSpan time, TimeSpan elapsedTime)
        {
            float scale = 0.0f;

            if (endTime == TimeSpan.Zero)
            {
                endTime = time + lifetime;
            }

            // Before endTime, scale falls from 1 to 0, and after it, scale rises again. For
            // example, starting at 0 s gives endTime 9 s; at 4.5 s scale is 0.5, and the Lerp
            // gives 127.5 per channel, cast to 127.
            if (endTime.TotalSeconds - time.TotalSeconds >= 0)
            {
                scale = (float)((endTime.TotalSeconds - time.TotalSeconds) / lifetime.TotalSeconds);
            }
            else
            {
                scale = (float)((time.TotalSeconds - endTime.TotalSeconds) / lifetime.TotalSeconds);
            }

            // The screen finishes one lifetime after endTime, the start plus two lifetimes, when
            // scale is back at 1. Once it passes, the words are left transparent and the title
            // screen loader is requested.
            if (time.TotalSeconds >= endTime.TotalSeconds + lifetime.TotalSeconds)
            {
                color = startColor;
                IsFinished = true;
                RequestedScreen = EGameState.TitleScreenLoader;
            }
            else
            {
                // Scale 1 gives startColor, which is transparent black, and scale 0 gives full
                // white, so the words are brightest exactly at endTime.
                color = Vector4.Lerp(endColor, startColor, scale);
            }
        }

        /// <summary>
        /// These button handlers do nothing on the logo screen.
        /// </summary>
        public override void APressed()
        {
        }
        public override void BackPressed()
        {
        }
        public override void BPressed()
        {
        }
        public override void LeftTriggerPressed()
        {
        }
        public override void RightTriggerPressed()
        {
        }
        public override void StartPressed()
        {
            // Start records the pressing pad as the player index that PromptForDevice reads.
            StaticVariables.PlayerIndex = Player;
        }
        public override void XPressed()
        {
        }
        public override void YPressed()
        {
        }
    }
}
