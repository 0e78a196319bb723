/*
 * Defines an enemy that drifts randomly instead of chasing anything. Each Update applies the shot
 * slowdown, then Wander nudges the direction by random amounts, clamps its components and turns
 * Rotation to face it, and when the enemy strays into the outer margin of the screen, swings its
 * heading toward the screen centre before base.Update runs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using ScreenHandler.ScreenEngine;

namespace Ripple
{
    public class Wanderoid : Enemy
    {
        /// <summary>
        /// One random source per instance, feeding the per-frame jitter in Wander.
        /// </summary>
        private Random objRan;
        private float speed;
        private float turnSpeed;

        /// <summary>
        /// Unlike the other enemies this takes no position or target; shape, settings and random
        /// source are all set up here.
        /// </summary>
        public Wanderoid()
        {
            ScreenShapes.BuildWanderoid(this, 
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec,
                StaticVariables.WanderData.WanderiodSegment1Vertex1,
                StaticVariables.WanderData.WanderiodSegment1Vertex2,
                StaticVariables.WanderData.WanderiodSegment2Vertex1,
                StaticVariables.WanderData.WanderiodSegment2Vertex2,
                StaticVariables.WanderData.WanderiodSegment3Vertex1,
                StaticVariables.WanderData.WanderiodSegment3Vertex2,
                StaticVariables.WanderData.WanderiodSegment4Vertex1,
                StaticVariables.WanderData.WanderiodSegment4Vertex2,
                StaticVariables.WanderData.WanderiodSegment5Vertex1,
                StaticVariables.WanderData.WanderiodSegment5Vertex2,
                StaticVariables.WanderData.WanderiodSegment6Vertex1,
                StaticVariables.WanderData.WanderiodSegment6Vertex2,
                StaticVariables.WanderData.WanderiodSegment7Vertex1,
                StaticVariables.WanderData.WanderiodSegment7Vertex2,
                StaticVariables.WanderData.WanderiodSegment8Vertex1,
                StaticVariables.WanderData.WanderiodSegment8Vertex2,
                StaticVariables.WanderData.WanderiodSegment9Vertex1,
                StaticVariables.WanderData.WanderiodSegment9Vertex2,
                StaticVariables.WanderData.WanderiodSegment10Vertex1,
                StaticVariables.WanderData.WanderiodSegment10Vertex2,
                StaticVariables.WanderData.WanderiodSegment11Vertex1,
                StaticVariables.WanderData.WanderiodSegment11Vertex2,
                StaticVariables.WanderData.WanderiodSegment12Vertex1,
                StaticVariables.WanderData.WanderiodSegment12Vertex2);

            this.speed = StaticVariables.WanderoidSpeed;
            this.turnSpeed = StaticVariables.WanderoidTurnSpeed;
            objRan = new Random();

            base.Initialize(
                Vector2.Zero,
                0,
                false,
                true,
                this.speed,
                StaticVariables.WanderoidRadius,
                this.turnSpeed,
                StaticVariables.WanderoidPoints,
                Color.Orange);
        }

        public override void Update(GameTime p_gatTimer)
        {
            if (this.BeenShot)
            {
                this.Speed = new Vector2(speed * 0.75f, speed * 0.75f);
                this.TurnSpeed = turnSpeed * 0.75f;
            }

            this.Wander();
            base.Update(p_gatTimer);
        }

        private void Wander()
        {
            float floX = this.Direction.X;
            float floY = this.Direction.Y;

            // NextDouble lies in [0, 1), so each component shifts by between -0.25 and just under
            // 0.25 per frame.
            floX += MathHelper.Lerp(-.25f, .25f, (((float)objRan.NextDouble())));
            floY += MathHelper.Lerp(-.25f, .25f, (((float)objRan.NextDouble())));

            // X is capped at 2 and Y at 1 once at or above 1, and floored at -2 and -1 otherwise.
            // Example: (0.9, 0.2) plus jitter (0.2, -0.1) gives (1.1, 0.1), which both clamps
            // leave unchanged.
            if (floX >= 1.0f) floX = Math.Min(floX, 2);
            else floX = Math.Max(floX, -2);

            if (floY >= 1.0f) floY = Math.Min(floY, 1);
            else floY = Math.Max(floY, -1);

            this.Direction = new Vector2(floX, floY);

            if (this.Direction != Vector2.Zero)
            {
                this.Direction.Normalize();
            }

            // Aiming at a point one Direction step ahead of the current position turns Rotation
            // toward the travel direction.
            this.Rotation = TrackDirection(this.Position + this.Direction, this.Rotation);

            // Integer halves of the viewport size, so an odd width of 801 gives a centre X of 400.
            Vector2 center = Vector2.Zero;
            center.X = Ripple.Graphics.GraphicsDevice.Viewport.Width / 2;
            center.Y = Ripple.Graphics.GraphicsDevice.Viewport.Height / 2;

            // The allowed band is 10% to 90% of the width and 15% to 90% of the height; e.g. on an
            // 800-wide screen an X below 80 or above 720 counts as out.
            if (this.Position.X < Ripple.ScreenWidth * .1f ||
                this.Position.Y < Ripple.ScreenHeight * .15f ||
                this.Position.X > Ripple.ScreenWidth * .9f ||
                this.Position.Y > Ripple.ScreenHeight * .9f)
            {
                this.Rotation = TrackDirection(center, this.Rotation);

                // Replaces the random drift for this frame with the unit vector of the new
                // Rotation, so the next move follows the turn toward the centre.
                this.Direction = new Vector2(
                    (float)Math.Cos(this.Rotation),
                    (float)Math.Sin(this.Rotation));
            }
        }
    }
}
