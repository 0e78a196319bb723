/*
 * Defines an enemy that steers toward a target item every frame while spinning its shape at a
 * constant rate. Update applies the shot slowdown, then calls the overridden Track to recompute
 * the heading, then adds the spin increment to Rotation before handing over to base.Update.
 * Heading and spin are held in separate values: the private rotation field drives Direction, while
 * the inherited Rotation is only advanced by the spin increment here.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SegmentEngine.GameEngine;
using SegmentEngine.GameEngine.Base;

using ScreenHandler.ScreenEngine;

namespace Ripple
{
    public class Circleoid : Enemy
    {
        private SceneItem toTrack;
        private float speed;
        /// <summary>
        /// Heading in radians, fed back into TrackDirection each frame; kept apart from the
        /// inherited Rotation so the spin added in Update never feeds into the heading computed by
        /// Track.
        /// </summary>
        private float rotation = 0;
        private float turnSpeed;
        /// <summary>
        /// Amount added to Rotation each Update; starts at the configured rotation speed and drops
        /// to 75% of it once shot.
        /// </summary>
        private float rotationIncrement;

        public SceneItem ToTrack { set { this.toTrack = value; } }

        public Circleoid(Vector2 position, SceneItem trackMe)
        {
            Initialize();
            this.Position = position;
            this.toTrack = trackMe;
        }

        /// <summary>
        /// Leaves toTrack unset, so ToTrack must be assigned before the first Update, because Track
        /// reads the target's Position.
        /// </summary>
        public Circleoid()
        {
            Initialize();
        }

        /// <summary>
        /// Turns the current heading toward the player's position via TrackDirection, then sets
        /// Direction to the unit vector of that angle, e.g. a heading of π/2 gives about (0, 1).
        /// </summary>
        public override void Track(SceneItem player)
        {
            rotation = TrackDirection(player.Position, rotation);

            Vector2 freshDirection =
                    new Vector2(
                        (float)Math.Cos(rotation),
                        (float)Math.Sin(rotation));

            this.Direction = freshDirection;
        }

        public override void Update(GameTime p_gatTimer)
        {
            // Derived from the stored speed and the configured rotation speed rather than the
            // current values, so re-running this every frame after the hit holds both at 75%
            // instead of compounding; e.g. a speed of 4 becomes 3 on each axis.
            if (this.BeenShot)
            {
                this.Speed = new Vector2(0.75f * speed, 0.75f * speed);
                rotationIncrement = StaticVariables.CircleoidRotationSpeed * 0.75f;
            }

            this.Track(toTrack);
            this.Rotation += rotationIncrement;

            base.Update(p_gatTimer);
        }

        private void Initialize()
        {
            ScreenShapes.BuildCircleoid(this, 
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec,
                StaticVariables.CircleData.CircleoidSegment1Vertex1,
                StaticVariables.CircleData.CircleoidSegment1Vertex2,
                StaticVariables.CircleData.CircleoidSegment2Vertex1,
                StaticVariables.CircleData.CircleoidSegment2Vertex2,
                StaticVariables.CircleData.CircleoidSegment3Vertex1,
                StaticVariables.CircleData.CircleoidSegment3Vertex2,
                StaticVariables.CircleData.CircleoidSegment4Vertex1,
                StaticVariables.CircleData.CircleoidSegment4Vertex2,
                StaticVariables.CircleData.CircleoidSegment5Vertex1,
                StaticVariables.CircleData.CircleoidSegment5Vertex2,
                StaticVariables.CircleData.CircleoidSegment6Vertex1,
                StaticVariables.CircleData.CircleoidSegment6Vertex2,
                StaticVariables.CircleData.CircleoidSegment7Vertex1,
                StaticVariables.CircleData.CircleoidSegment7Vertex2,
                StaticVariables.CircleData.CircleoidSegment8Vertex1,
                StaticVariables.CircleData.CircleoidSegment8Vertex2,
                StaticVariables.CircleData.CircleoidSegment9Vertex1,
                StaticVariables.CircleData.CircleoidSegment9Vertex2,
                StaticVariables.CircleData.CircleoidSegment10Vertex1,
                StaticVariables.CircleData.CircleoidSegment10Vertex2,
                StaticVariables.CircleData.CircleoidSegment11Vertex1,
                StaticVariables.CircleData.CircleoidSegment11Vertex2,
                StaticVariables.CircleData.CircleoidSegment12Vertex1,
                StaticVariables.CircleData.CircleoidSegment12Vertex2);

            // Keeps its own copies of the settings so Update can derive the slowed values from the
            // originals.
            this.turnSpeed = StaticVariables.CircleoidTurnSpeed;
            this.speed = StaticVariables.CircleoidSpeed;
            this.rotationIncrement = StaticVariables.CircleoidRotationSpeed;
            base.Initialize(
                Vector2.Zero,
                0, false, true,
                this.speed,
                StaticVariables.CircleoidRadius,
                this.turnSpeed,
                StaticVariables.CircleoidPoints,
                Color.Yellow);
        }
    }
}
