/*
 * Base for enemy ships: it holds score points, a multiplier, a turn rate and a shot flag, and it
 * provides steering that turns the heading toward a point by at most TurnSpeed per call.
 * Initialize sets the common settings and moves shape segments built around the origin to the
 * given position, so subclasses build their segments first and call it afterwards. WrapAngle keeps
 * angles in radians within -Pi to Pi.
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

    public class Enemy : ProjectileEntity
    {
        /// <summary>
        /// Latch so the damage sound plays only the first time BeenShot becomes true; nothing here
        /// resets it.
        /// </summary>
        private bool damagePlaying = false;
        private int points;
        private float fTurnSpeed = 0.0f;
        
        private int multiplier;
        private bool beenShot;

        public Enemy() : base()
        {
            this.Multiplier = 1;
            this.BeenShot = false;
            this.CanShoot = false;
        }

        public int Multiplier
        {
            get { return this.multiplier; }

            set { this.multiplier = value; }
        }

        public bool BeenShot
        {
            get { return this.beenShot; }
            set
            {
                this.beenShot = value;
                if (this.beenShot && !this.damagePlaying)
                {
                    Sound.Play(EnumeratorCollection.Sounds.EnemyDamage);
                    damagePlaying = true;
                }
            }
        }

        public int Points
        {
            get { return this.points; }

            set { this.points = value; }
        }

        public float TurnSpeed
        {
            get { return this.fTurnSpeed; }
            set { this.fTurnSpeed = value; }
        }

        /// <summary>
        /// Each call adds p_Position to every segment vertex again, so it is meant to run once,
        /// after the segments exist.
        /// </summary>
        public void Initialize(Vector2 p_Position, float p_Rotation, bool p_CanShoot,
            bool p_IsAlive, float p_Speed, float p_Radius, float p_TurnSpeed, int p_Points, Color p_Color)
        {
            this.Position = p_Position;
            this.Rotation = p_Rotation;
            this.CanShoot = p_CanShoot;
            this.IsAlive = p_IsAlive;
            this.Speed = new Vector2(p_Speed, p_Speed);
            this.Radius = p_Radius;
            this.TurnSpeed = p_TurnSpeed;
            this.Points = p_Points;
            this.Color = p_Color;
            foreach (Segment lineSegment in this.GetSegments)
            {
                lineSegment.Vertex1 += this.Position;
                lineSegment.Vertex2 += this.Position;
            }
        }

        /// <summary>
        /// Sets Rotation one limited turn toward the target and sets Direction to the matching unit
        /// vector (cos, sin).
        /// </summary>
        public virtual void Track(SceneItem player)
        {
            this.Rotation = this.TrackDirection(player.Position, this.Rotation);
            Vector2 moveVec = new Vector2((float)Math.Cos(this.Rotation), (float)Math.Sin(this.Rotation));
            this.Direction = moveVec;
        }

        /// <summary>
        /// Takes the bearing to the point with Atan2, wraps the difference from the current angle
        /// into -Pi..Pi so the turn takes the short way, clamps it to TurnSpeed and wraps the
        /// result. Example: with a current angle of 3.0 and a bearing of -3.0, the raw difference
        /// of -6.0 wraps to about 0.28. With TurnSpeed 0.1 the new angle is 3.1, crossing the Pi
        /// seam instead of turning almost a full circle.
        /// </summary>
        public float TrackDirection(Vector2 p_vecPos, float p_floCurrAngle)
        {
            float floX = p_vecPos.X - this.Position.X;
            float floY = p_vecPos.Y - this.Position.Y;
            float floD = (float)Math.Atan2(floY, floX);
            float floDiff = WrapAngle(floD - p_floCurrAngle);
            floDiff = MathHelper.Clamp(floDiff, -this.TurnSpeed, this.TurnSpeed);
            return WrapAngle(p_floCurrAngle + floDiff);
        }

        /// <summary>
        /// Shot enemies are recolored white on every update, before the base update runs.
        /// </summary>
        public override void Update(GameTime p_gatTimer)
        {
            if (this.BeenShot)
            {
                this.Color = Color.White;
            }
            base.Update(p_gatTimer);
        }

        /// <summary>
        /// Does not call the base version; it only asks CreateBullet for a bullet at the current
        /// position.
        /// </summary>
        public override void UpdateMovement(TimeSpan totalGameTime)
        {
            this.CreateBullet(this.Position);
        }

        /// <summary>
        /// Adds or subtracts a full turn until the angle lies in -Pi..Pi; for example, 4.0 becomes
        /// about -2.28. The loop runs once for each full turn of excess.
        /// </summary>
        public static float WrapAngle(float p_floRadians)
        {
            // Wrap the radian hemisphere
            while (p_floRadians < -MathHelper.Pi)
            {
                p_floRadians += MathHelper.TwoPi;
            }
            while (p_floRadians > MathHelper.Pi)
            {
                p_floRadians -= MathHelper.TwoPi;
            }
            return p_floRadians;
        }
    }
}
