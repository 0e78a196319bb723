/*
 * Defines the plain chasing enemy: each Update it calls the inherited Track on its target and then
 * the base update, with no evasion or spin of its own. Speed and turn speed are read from the
 * static settings in Initialize and kept so that, once shot, both can be set to 75% of those
 * originals.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SegmentEngine.GameEngine;
using SegmentEngine.GameEngine.Base;

using ScreenHandler.ScreenEngine;

namespace Ripple
{
    public class Trackoid : Enemy
    {
        private SceneItem toTrack;
        private float speed;
        private float turnSpeed;

        public SceneItem ToTrack
        {
            set { this.toTrack = value; }
        }

        /// <summary>
        /// Position and target are assigned only after Initialize has built the shape and called
        /// base.Initialize.
        /// </summary>
        public Trackoid(Vector2 position, SceneItem trackMe)
        {
            Initialize();
            this.Position = position;
            this.ToTrack = trackMe;
        }

        /// <summary>
        /// Leaves the target unset; ToTrack must be given before the first Update, which passes it
        /// straight to Track.
        /// </summary>
        public Trackoid()
        {
            Initialize();
        }

        public override void Update(GameTime p_gatTimer)
        {
            // Computed from the stored originals, so applying it every frame after the hit holds
            // the values at 75% instead of shrinking them further; e.g. a turn speed of 0.1
            // becomes 0.075.
            if (this.BeenShot)
            {
                this.Speed = new Vector2(speed * 0.75f, speed * 0.75f);
                this.TurnSpeed = turnSpeed * 0.75f;
            }

            this.Track(toTrack);
            base.Update(p_gatTimer);
        }

        private void Initialize()
        {
            // Builds the outline from twelve segments, each passed as a pair of vertices from the
            // shared track data.
            ScreenShapes.BuildTrackoid(this, 
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec,
                StaticVariables.TrackData.TrackoidSegment1Vertex1,
                StaticVariables.TrackData.TrackoidSegment1Vertex2,
                StaticVariables.TrackData.TrackoidSegment2Vertex1,
                StaticVariables.TrackData.TrackoidSegment2Vertex2,
                StaticVariables.TrackData.TrackoidSegment3Vertex1,
                StaticVariables.TrackData.TrackoidSegment3Vertex2,
                StaticVariables.TrackData.TrackoidSegment4Vertex1,
                StaticVariables.TrackData.TrackoidSegment4Vertex2,
                StaticVariables.TrackData.TrackoidSegment5Vertex1,
                StaticVariables.TrackData.TrackoidSegment5Vertex2,
                StaticVariables.TrackData.TrackoidSegment6Vertex1,
                StaticVariables.TrackData.TrackoidSegment6Vertex2,
                StaticVariables.TrackData.TrackoidSegment7Vertex1,
                StaticVariables.TrackData.TrackoidSegment7Vertex2,
                StaticVariables.TrackData.TrackoidSegment8Vertex1,
                StaticVariables.TrackData.TrackoidSegment8Vertex2,
                StaticVariables.TrackData.TrackoidSegment9Vertex1,
                StaticVariables.TrackData.TrackoidSegment9Vertex2,
                StaticVariables.TrackData.TrackoidSegment10Vertex1,
                StaticVariables.TrackData.TrackoidSegment10Vertex2,
                StaticVariables.TrackData.TrackoidSegment11Vertex1,
                StaticVariables.TrackData.TrackoidSegment11Vertex2,
                StaticVariables.TrackData.TrackoidSegment12Vertex1,
                StaticVariables.TrackData.TrackoidSegment12Vertex2);

            // Stored before base.Initialize so the same values reach the base and remain available
            // for the slowdown.
            this.speed = StaticVariables.TrackoidSpeed;
            this.turnSpeed = StaticVariables.TrackoidTurnSpeed;

            base.Initialize(
                Vector2.Zero,
                0,
                false,
                true,
                this.speed,
                StaticVariables.TrackoidRadius,
                this.turnSpeed,
                StaticVariables.TrackoidPoints,
                Color.LawnGreen);
        }
    }
}
