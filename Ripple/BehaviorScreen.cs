/*
 * Shows a menu of five enemy types stacked at fixed vertical steps around the screen center, lets
 * the player move a white underline between them, and hands the chosen entry back as a requested
 * game state. The constructor lays out the words and the underline and registers them in Scene.
 * Update and Draw walk Scene each frame, and Update also resizes the underline to fit the entry it
 * sits under. The up and down handlers share lastVerticalMovement as a latch, so a held direction
 * moves only one step until Update or LeftStickPressed clears it. Every confirm button routes to
 * APressed, which picks the state from the underline's band.
 */
namespace Ripple
{
    using System;
    using GameInput.InputEngine;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using ScreenHandler.ScreenEngine;
    using SegmentEngine.GameEngine;

    public class BehaviorScreen : Screen
    {
        /// <summary>
        /// One menu step: each entry sits one verticalOffset from the next, and the underline moves
        /// by exactly this much per press.
        /// </summary>
        private Vector2 verticalOffset = StaticVariables.VerticalOffSet;
        /// <summary>
        /// Horizontal unit for the underline's half-width, which ResizeUnderline sets to 1.5, 2 or
        /// 2.5 of these.
        /// </summary>
        private Vector2 horizontalOffset = StaticVariables.HorizontalOffset;
        private Word selectAnEnemyType;
        private Word circle;
        private Word dive;
        private Word dodge;
        private Word track;
        private Word wander;
        private Word pressBackToLeave;
        private Vector2 centerScreen;
        /// <summary>
        /// Captured once in the constructor and handed to every Word and Segment Update; it is
        /// never replaced afterwards.
        /// </summary>
        private GameTime gameTime; 
        private Segment underLine;
        /// <summary>
        /// Travel limits for the underline's Y, fixed in the constructor: the minimum is the
        /// starting spot half a step past circle, and the maximum is four steps further, half a
        /// step past wander.
        /// </summary>
        private Vector2 maximumUnderlineVertical = Vector2.Zero;
        private Vector2 minimumUnderlineVertical = Vector2.Zero;
        /// <summary>
        /// Stepping latch: zero means the next up or down input may move the underline, and any
        /// other value blocks movement until it is reset to zero when no direction is pressed. Only
        /// whether it equals zero is ever tested.
        /// </summary>
        private Vector2 lastVerticalMovement = Vector2.Zero;

        public BehaviorScreen(GameTime p_gameTime) : base(Ripple.Graphics, Ripple.BasicFX, Ripple.Game, StaticVariables.PlayerIndex, Ripple.VertexDec)
        {
            // Words are placed at centerScreen plus multiples of verticalOffset: the title at -4,
            // circle at -2, dive at -1, dodge at 0, track at +1, wander at +2 and the back hint at
            // +4, which leaves a blank step around the list.
            this.centerScreen = FindCenter();
            this.gameTime = p_gameTime;
            this.selectAnEnemyType = new Word(
                    "select an enemy type",
                    centerScreen - 4 * verticalOffset,
                    false,
                    Ripple.ScreenWidth,
                    Ripple.SpeedScaler,
                    Ripple.Graphics,
                    Ripple.BasicFX,
                    Ripple.VertexDec);
            this.selectAnEnemyType.Color = Color.White;
            this.selectAnEnemyType.IsAlive = true;
            this.pressBackToLeave = new Word(
                "press back to leave",
                centerScreen + 4 * verticalOffset,
                false,
                Ripple.ScreenWidth,
                Ripple.SpeedScaler,
                Ripple.Graphics,
                Ripple.BasicFX,
                Ripple.VertexDec);
            this.pressBackToLeave.Color = Color.White;
            this.pressBackToLeave.IsAlive = true;
            this.circle = new Word(
                "circle",
                centerScreen - 2 * verticalOffset,
                true,
                Ripple.ScreenWidth,
                Ripple.SpeedScaler,
                Ripple.Graphics,
                Ripple.BasicFX,
                Ripple.VertexDec);
            this.circle.Color = Color.White;
            this.circle.IsAlive = true;
            this.dive = new Word(
                "dive",
                centerScreen - verticalOffset,
                true,
                Ripple.ScreenWidth,
                Ripple.SpeedScaler,
                Ripple.Graphics,
                Ripple.BasicFX,
                Ripple.VertexDec);
            this.dive.Color = Color.White;
            this.dive.IsAlive = true;
            this.dodge = new Word(
                "dodge",
                centerScreen,
                true,
                Ripple.ScreenWidth,
                Ripple.SpeedScaler,
                Ripple.Graphics,
                Ripple.BasicFX,
                Ripple.VertexDec);
            this.dodge.Color = Color.White;
            this.dodge.IsAlive = true;
            this.track = new Word(
                "track",
                centerScreen + verticalOffset,
                true,
                Ripple.ScreenWidth,
                Ripple.SpeedScaler,
                Ripple.Graphics,
                Ripple.BasicFX,
                Ripple.VertexDec);
            this.track.Color = Color.White;
            this.track.IsAlive = true;
            this.wander = new Word(
                "wander",
                centerScreen + 2 * verticalOffset,
                true,
                Ripple.ScreenWidth,
                Ripple.SpeedScaler,
                Ripple.Graphics,
                Ripple.BasicFX,
                Ripple.VertexDec);
            this.wander.Color = Color.White;
            this.wander.IsAlive = true;
            this.underLine = new Segment(Ripple.Graphics.GraphicsDevice, Ripple.BasicFX, Ripple.VertexDec);
            // Starts at centerScreen - 1.5 steps, midway between circle and dive, so it falls in
            // the circle band tested by APressed. The half horizontal step back is kept, because
            // ResizeUnderline's symmetric recentering does not change X.
            this.underLine.Position = this.circle.Position + verticalOffset / 2 - horizontalOffset / 2;
            this.minimumUnderlineVertical = this.underLine.Position;
            this.maximumUnderlineVertical = this.underLine.Position + 4 * verticalOffset;
            // Initial half-width of 1.5 steps; the first Update widens it to 2.5 for the circle
            // band through ResizeUnderline.
            this.underLine.Vertex1 = this.underLine.Position - 1.5f * horizontalOffset;
            this.underLine.Vertex2 = this.underLine.Position + 1.5f * horizontalOffset;
            // Every change to Vertex1 or Vertex2 in this class is followed by copying them into
            // the Original fields, keeping the two pairs in step.
            this.underLine.OriginalVertex1 = this.underLine.Vertex1;
            this.underLine.OriginalVertex2 = this.underLine.Vertex2;
            this.underLine.Color = Color.White;
            // Only Words and Segments are updated and drawn; Update and Draw skip any other item
            // type in Scene.
            this.Scene.Add(this.selectAnEnemyType);
            this.Scene.Add(this.pressBackToLeave);
            this.Scene.Add(this.circle);
            this.Scene.Add(this.dive);
            this.Scene.Add(this.dodge);
            this.Scene.Add(this.track);
            this.Scene.Add(this.wander);
            this.Scene.Add(this.underLine);
        }

        /// <summary>
        /// Marks the screen finished and chooses the state by which gap between entry words holds
        /// the underline's Y. Each band is strict on both ends, so a Y exactly on a word's line
        /// matches nothing and RequestedScreen keeps its earlier value. Stepping by whole offsets
        /// from a half-step start keeps the underline between words. The last band has no upper
        /// bound, so it covers the maximum position.
        /// </summary>
        public override void APressed()
        {
            this.IsFinished = true;
            if (this.underLine.Position.Y > this.circle.Position.Y && this.underLine.Position.Y < this.dive.Position.Y)
            {
                this.RequestedScreen = EnumeratorCollection.EGameState.Circle;
            }
            if (this.underLine.Position.Y > this.dive.Position.Y && this.underLine.Position.Y < this.dodge.Position.Y)
            {
                this.RequestedScreen = EnumeratorCollection.EGameState.Dive;
            }
            if (this.underLine.Position.Y > this.dodge.Position.Y && this.underLine.Position.Y < this.track.Position.Y)
            {
                this.RequestedScreen = EnumeratorCollection.EGameState.Dodge;
            }
            if (this.underLine.Position.Y > this.track.Position.Y && this.underLine.Position.Y < this.wander.Position.Y)
            {
                this.RequestedScreen = EnumeratorCollection.EGameState.Track;
            }
            if (this.underLine.Position.Y > this.wander.Position.Y)
            {
                this.RequestedScreen = EnumeratorCollection.EGameState.Wander;
            }
        }

        /// <summary>
        /// Confirms the same way as A; the triggers and the X and Y buttons do likewise.
        /// </summary>
        public override void BPressed()
        {
            this.APressed();
        }

        /// <summary>
        /// Leaves without a choice, requesting the options state whatever the underline position.
        /// </summary>
        public override void BackPressed()
        {
            this.IsFinished = true;
            this.RequestedScreen = EnumeratorCollection.EGameState.Options;
        }

        /// <summary>
        /// Moves the underline one step, once per press. If the latch is set, nothing moves but
        /// base.DownPressed still runs. The sound plays only while the underline's Y is less than
        /// the maximum, and the position and both vertex Y values are clamped with Math.Min to
        /// maximumUnderlineVertical.Y. From the start at centerScreen - 1.5 steps, presses give
        /// -0.5 (dive band), +0.5 (dodge), +1.5 (track) and +2.5 (wander, the maximum); a fifth
        /// press stays at +2.5 and makes no sound.
        /// </summary>
        public override void DownPressed()
        {
            if (this.lastVerticalMovement == Vector2.Zero)
            {
                if (this.underLine.Position.Y < this.maximumUnderlineVertical.Y)
                {
                    Sound.Play(EnumeratorCollection.Sounds.MenuSwitch);
                }
                this.lastVerticalMovement = this.lastVerticalMovement + verticalOffset;
                this.underLine.Position = new Vector2(this.underLine.Position.X, Math.Min(maximumUnderlineVertical.Y, (this.underLine.Position + verticalOffset).Y));
                this.underLine.Vertex1 = new Vector2(this.underLine.Vertex1.X, Math.Min(maximumUnderlineVertical.Y, (this.underLine.Vertex1 + verticalOffset).Y));
                this.underLine.Vertex2 = new Vector2(this.underLine.Vertex2.X, Math.Min(maximumUnderlineVertical.Y, (this.underLine.Vertex2 + verticalOffset).Y));
                this.underLine.OriginalVertex1 = underLine.Vertex1;
                this.underLine.OriginalVertex2 = underLine.Vertex2;
            }
            base.DownPressed();
        }

        /// <summary>
        /// Returns early when Scene is null; otherwise draws each Word and Segment in Scene order
        /// before the base draw.
        /// </summary>
        public override void Draw()
        {
            if (this.Scene == null)
            {
                return;
            }

            foreach (var item in this.Scene)
            {
                if (item is Word)
                {
                    (item as Word).Draw();
                }

                if (item is Segment)
                {
                    (item as Segment).Draw();
                }
            }

            base.Draw();
        }

        /// <summary>
        /// Maps the left stick to the step handlers: a positive stick Y calls DownPressed and a
        /// negative one calls UpPressed, and both obey the same one-step latch. When the base
        /// reports no direction pressed, the latch is cleared so the next tilt can move the
        /// underline again.
        /// </summary>
        public override void LeftStickPressed()
        {
            base.LeftStickPressed();
            if (XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickLeftY > 0)
            {
                this.DownPressed();
            }
            if (XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickLeftY < 0)
            {
                this.UpPressed();
            }
            if (!this.DirectionPressed)
            {
                this.lastVerticalMovement = Vector2.Zero;
            }
        }

        public override void LeftTriggerPressed()
        {
            this.APressed();
        }

        public override void RightTriggerPressed()
        {
            this.APressed();
        }

        /// <summary>
        /// Updates every Word and Segment with the stored GameTime, refits the underline, runs the
        /// base update, and then clears the step latch if no direction is pressed. This reset is
        /// what lets a new press move the underline again. Unlike Draw, this method does not check
        /// Scene for null.
        /// </summary>
        public override void Update()
        {
            foreach (var item in this.Scene)
            {
                if (item is Word)
                {
                    (item as Word).Update(this.gameTime);
                }

                if (item is Segment)
                {
                    (item as Segment).Update(this.gameTime);
                }
            }
            // Runs after the items update, so the underline width matches its current band before
            // the base update.
            this.ResizeUnderline();
            base.Update();
            if (!this.DirectionPressed)
            {
                this.lastVerticalMovement = Vector2.Zero;
            }
        }

        /// <summary>
        /// Mirror of DownPressed: steps once per press, with the values clamped by Math.Max to
        /// minimumUnderlineVertical.Y. The sound plays only when the underline's Y is greater than
        /// dive's, that is, when it is not already in the circle band at the minimum. Pressing up
        /// there moves nothing and makes no sound.
        /// </summary>
        public override void UpPressed()
        {
            if (this.lastVerticalMovement == Vector2.Zero)
            {
                if (this.underLine.Position.Y > dive.Position.Y)
                {
                    Sound.Play(EnumeratorCollection.Sounds.MenuSwitch);
                }
                this.lastVerticalMovement = this.lastVerticalMovement - verticalOffset;
                this.underLine.Position = new Vector2(this.underLine.Position.X, Math.Max(minimumUnderlineVertical.Y, (this.underLine.Position - verticalOffset).Y));
                this.underLine.Vertex1 = new Vector2(this.underLine.Vertex1.X, Math.Max(minimumUnderlineVertical.Y, (this.underLine.Vertex1 - verticalOffset).Y));
                this.underLine.Vertex2 = new Vector2(this.underLine.Vertex2.X, Math.Max(minimumUnderlineVertical.Y, (this.underLine.Vertex2 - verticalOffset).Y));
                this.underLine.OriginalVertex1 = underLine.Vertex1;
                this.underLine.OriginalVertex2 = underLine.Vertex2;
            }
            base.UpPressed();
        }

        public override void XPressed()
        {
            this.APressed();
        }

        public override void YPressed()
        {
            this.APressed();
        }
        /// <summary>
        /// Sets the underline's half-width from the band it is in, so longer words get wider lines:
        /// 2.5 steps for circle and wander (six letters), 2 for dodge and track (five) and 1.5 for
        /// dive (four). The vertices are placed symmetrically around Position, so the midpoint
        /// recomputed at the end equals the old Position, and then the originals are resynced. A Y
        /// outside every band leaves the vertices unchanged.
        /// </summary>
        private void ResizeUnderline()
        {
            if (this.underLine.Position.Y > circle.Position.Y && this.underLine.Position.Y < dive.Position.Y)
            {
                this.underLine.Vertex1 = this.underLine.Position - 2.5f * horizontalOffset;
                this.underLine.Vertex2 = this.underLine.Position + 2.5f * horizontalOffset;
            }

            if (this.underLine.Position.Y > dive.Position.Y && this.underLine.Position.Y < dodge.Position.Y)
            {
                this.underLine.Vertex1 = this.underLine.Position - 1.5f * horizontalOffset;
                this.underLine.Vertex2 = this.underLine.Position + 1.5f * horizontalOffset;
            }

            if (this.underLine.Position.Y > dodge.Position.Y && this.underLine.Position.Y < track.Position.Y)
            {
                this.underLine.Vertex1 = this.underLine.Position - 2 * horizontalOffset;
                this.underLine.Vertex2 = this.underLine.Position + 2 * horizontalOffset;
            }

            if (this.underLine.Position.Y > track.Position.Y && this.underLine.Position.Y < wander.Position.Y)
            {
                this.underLine.Vertex1 = this.underLine.Position - 2 * horizontalOffset;
                this.underLine.Vertex2 = this.underLine.Position + 2 * horizontalOffset;
            }

            if (this.underLine.Position.Y > wander.Position.Y)
            {
                this.underLine.Vertex1 = this.underLine.Position - 2.5f * horizontalOffset;
                this.underLine.Vertex2 = this.underLine.Position + 2.5f * horizontalOffset;
            }
            
            this.underLine.Position = (this.underLine.Vertex1 + this.underLine.Vertex2) / 2;
            this.underLine.OriginalVertex1 = this.underLine.Vertex1;
            this.underLine.OriginalVertex2 = this.underLine.Vertex2;
        }
    }
}
