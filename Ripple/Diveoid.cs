/*
 * Defines an enemy that alternates between a tracking phase, in which it holds still while turning
 * toward a target, and a timed dive, in which its Speed is raised from zero to its full value.
 * Both phase lengths are whole seconds measured from lastDive, the game time at which the current
 * or last dive began, and InDive records which phase is active. Construction builds the
 * twelve-segment shape from fixed data and fills the Enemy settings. A diveoid that has been shot
 * is slowed to three quarters.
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

    public class Diveoid : Enemy
    {
        /// <summary>
        /// Starts at zero, so the first dive begins as soon as total game time passes the track
        /// time, however late the diveoid was created.
        /// </summary>
        private TimeSpan lastDive = TimeSpan.Zero;
        private bool inDive = false;
        private SceneItem toTrack;
        /// <summary>
        /// Unscaled speed and turn rate from StaticVariables. The shot slowdown always scales these
        /// stored values rather than the current ones, so it does not compound across frames.
        /// </summary>
        private float speed;
        private float turnSpeed;

        /// <summary>
        /// ToTrack must be set, here or through the property, before an Update reaches the tracking
        /// branch, because Track reads the target's Position.
        /// </summary>
        public Diveoid(Vector2 position, SceneItem trackMe)
        {
            this.Initialize();
            this.ToTrack = trackMe;
            this.Position = position;
        }

        public Diveoid() 
        {
            this.Initialize();
        }

        public bool InDive
        {
            get { return this.inDive; }

            set { this.inDive = value; }
        }

        public SceneItem ToTrack
        {
            get { return this.toTrack; }

            set { this.toTrack = value; }
        }

        /// <summary>
        /// Example with a dive time of 2 seconds and a track time of 5: a dive begins at 10 s with
        /// lastDive = 10. After 12 s, InDive is cleared and the diveoid holds still and turns
        /// toward ToTrack each frame until, after 15 s, a new dive starts. If the diveoid was shot,
        /// the 0.75 speed set first is overwritten on frames that start a dive or track, so it only
        /// holds during the rest of a dive.
        /// </summary>
        public override void Update(GameTime p_gatTimer)
        {
            if (this.BeenShot)
            {
                this.Speed = new Vector2(.75f * this.speed, .75f * this.speed);
                this.TurnSpeed = this.turnSpeed * .75f;
            }

            // The dive ends once more than the dive time has passed since it began. Clearing
            // InDive here lets the check below start a new dive in the same frame if the track
            // time has also passed.
            if (this.InDive && (p_gatTimer.TotalGameTime.Subtract(lastDive) > new TimeSpan(0, 0, StaticVariables.DiveoidDiveTime)))
            {
                this.InDive = false;
            }
            if (p_gatTimer.TotalGameTime.Subtract(lastDive) > new TimeSpan(0, 0, StaticVariables.DiveoidTrackTime) && !this.InDive)
            {
                this.Speed = new Vector2(this.speed, this.speed);
                lastDive = p_gatTimer.TotalGameTime;
                this.InDive = true;
            }
            else
            {
                if (!this.InDive)
                {
                    // Holds position while tracking, so Track only turns it.
                    this.Speed = Vector2.Zero;
                    this.Track(this.ToTrack);
                }
            }
            base.Update(p_gatTimer);
        }

        /// <summary>
        /// Builds the segments before the Enemy Initialize call, because that call offsets each
        /// existing segment by Position, which is zero here.
        /// </summary>
        private void Initialize()
        {
            ScreenShapes.BuildDiveoid(this, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec, StaticVariables.DiveData.DiveoidSegment1Vertex1,
                StaticVariables.DiveData.DiveoidSegment1Vertex2,
                StaticVariables.DiveData.DiveoidSegment2Vertex1,
                StaticVariables.DiveData.DiveoidSegment2Vertex2,
                StaticVariables.DiveData.DiveoidSegment3Vertex1,
                StaticVariables.DiveData.DiveoidSegment3Vertex2,
                StaticVariables.DiveData.DiveoidSegment4Vertex1,
                StaticVariables.DiveData.DiveoidSegment4Vertex2,
                StaticVariables.DiveData.DiveoidSegment5Vertex1,
                StaticVariables.DiveData.DiveoidSegment5Vertex2,
                StaticVariables.DiveData.DiveoidSegment6Vertex1,
                StaticVariables.DiveData.DiveoidSegment6Vertex2,
                StaticVariables.DiveData.DiveoidSegment7Vertex1,
                StaticVariables.DiveData.DiveoidSegment7Vertex2,
                StaticVariables.DiveData.DiveoidSegment8Vertex1,
                StaticVariables.DiveData.DiveoidSegment8Vertex2,
                StaticVariables.DiveData.DiveoidSegment9Vertex1,
                StaticVariables.DiveData.DiveoidSegment9Vertex2,
                StaticVariables.DiveData.DiveoidSegment10Vertex1,
                StaticVariables.DiveData.DiveoidSegment10Vertex2,
                StaticVariables.DiveData.DiveoidSegment11Vertex1,
                StaticVariables.DiveData.DiveoidSegment11Vertex2,
                StaticVariables.DiveData.DiveoidSegment12Vertex1,
                StaticVariables.DiveData.DiveoidSegment12Vertex2);
            this.speed = StaticVariables.DiveoidSpeed;
            this.InDive = false;
            this.turnSpeed = StaticVariables.DiveoidTurnSpeed;
            this.Initialize(Vector2.Zero, 0, false, true, speed, StaticVariables.DiveoidRadius,
    turnSpeed, StaticVariables.DiveoidPoints, Color.BlueViolet);
        }
    }
}
