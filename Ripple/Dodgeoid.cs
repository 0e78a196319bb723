/*
 * Defines an enemy that chases its target but swerves away from nearby bullets. Each Update, when
 * the target is a Player, TrackEvade scans that player's bullet list: a close enough bullet
 * triggers Evade, which picks a point away from the bullet and tracks a temporary item placed
 * there, and with no such bullet the enemy tracks the player directly. A target that is not a
 * Player gets no steering from this class, only the base update.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SegmentEngine.GameEngine;
using SegmentEngine.GameEngine.Base;

using ScreenHandler.ScreenEngine;

namespace Ripple
{
    public class Dodgeoid : Enemy
    {
        private SceneItem toEvade;
        private SceneItem toTrack;
        private float speed;
        /// <summary>
        /// Radius within which a bullet causes evasion; a third of it is also the player distance
        /// inside which bullets are ignored.
        /// </summary>
        private float evadeDistance;
        private float turnSpeed;

        public float EvadeDistance
        {
            get { return this.evadeDistance; }
            set { this.evadeDistance = value; }
        }

        public SceneItem ToTrack
        {
            get { return this.toTrack; }
            set { this.toTrack = value; }
        }

        public SceneItem ToEvade { set { this.toEvade = value; } }

        public Dodgeoid(Vector2 position, SceneItem evadeMe, SceneItem trackMe)
        {
            Initialize();
            this.Position = position;
            this.ToEvade = evadeMe;
            this.ToTrack = trackMe;
        }

        public Dodgeoid()
        {
            Initialize();
        }

        public override void Update(GameTime p_gatTimer)
        {
            // Scaled from the stored speed and the configured turn speed, so repeating this every
            // frame after the hit does not compound the slowdown.
            if (this.BeenShot)
            {
                this.Speed = new Vector2(0.75f * speed, 0.75f * speed);
                this.TurnSpeed = StaticVariables.DodgeoidTurnSpeed * 0.75f;
            }

            // The is check is also false for a null target, so an unset ToTrack skips steering
            // instead of reaching the bullet list.
            if (this.ToTrack is Player)
            {
                this.TrackEvade((this.ToTrack as Player).Bullets, this.ToTrack);
            }

            base.Update(p_gatTimer);
        }

        /// <summary>
        /// With d the bullet distance, S is 0.75d and sq is 1.25d, and T = atan2(0.75d, d) is the
        /// same angle (about 0.64 rad) for every positive d, so C always lands at the bullet
        /// position plus (d, 0.75d) on screen axes; E is C reflected through this enemy's position.
        /// The one farther from the bullet is tracked, ties keeping C. Example: bullet (0,0), enemy
        /// (0,100): C = (100,75) is 125 away, E = (-100,125) about 160 away, so E wins.
        /// </summary>
        private void Evade(SceneItem p_objEvade, float p_floDistAB)
        {
            // Throwaway item that only gives Track a position to steer at.
            SceneItem objC = new SceneItem();

            float Ax = p_objEvade.Position.X;
            float Ay = p_objEvade.Position.Y;

            float Bx = this.Position.X;
            float By = this.Position.Y;

            float Cx, Cy;

            float S;
            double asq, bsq;
            float sq;

            S = p_floDistAB * 0.75f;

            asq = Math.Pow(p_floDistAB, 2);
            bsq = Math.Pow(S, 2);
            sq = (float)Math.Sqrt(asq + bsq);

            float T = (float)Math.Atan2(S, p_floDistAB);

            Cx = Ax + sq * (float)Math.Cos(T);
            Cy = Ay + sq * (float)Math.Sin(T);

            float Dx = Cx - this.Position.X;
            float Dy = Cy - this.Position.Y;

            float Ex = Bx - Dx;
            float Ey = By - Dy;

            float Distance1 = Vector2.Distance(new Vector2(Cx, Cy), new Vector2(Ax, Ay));
            float Distance2 = Vector2.Distance(new Vector2(Ex, Ey), new Vector2(Ax, Ay));

            if (Distance2 > Distance1)
            {
                Cx = Ex;
                Cy = Ey;
            }

            objC.Position = new Vector2(Cx, Cy);

            this.Track(objC);
        }

        private void Initialize()
        {
            ScreenShapes.BuildDodgeoid(
                this, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec,
                StaticVariables.DodgeData.DodgeoidSegment1Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment1Vertex2,
                StaticVariables.DodgeData.DodgeoidSegment2Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment2Vertex2,
                StaticVariables.DodgeData.DodgeoidSegment3Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment3Vertex2,
                StaticVariables.DodgeData.DodgeoidSegment4Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment4Vertex2,
                StaticVariables.DodgeData.DodgeoidSegment5Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment5Vertex2,
                StaticVariables.DodgeData.DodgeoidSegment6Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment6Vertex2,
                StaticVariables.DodgeData.DodgeoidSegment7Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment7Vertex2,
                StaticVariables.DodgeData.DodgeoidSegment8Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment8Vertex2,
                StaticVariables.DodgeData.DodgeoidSegment9Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment9Vertex2,
                StaticVariables.DodgeData.DodgeoidSegment10Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment10Vertex2,
                StaticVariables.DodgeData.DodgeoidSegment11Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment11Vertex2,
                StaticVariables.DodgeData.DodgeoidSegment12Vertex1,
                StaticVariables.DodgeData.DodgeoidSegment12Vertex2);

            this.speed = StaticVariables.DodgeoidSpeed;
            this.EvadeDistance = StaticVariables.DodgeoidEvadeDistance;
            this.turnSpeed = StaticVariables.DodgeoidTurnSpeed;

            base.Initialize(
                     Vector2.Zero, 
                        0,
                        false,
                        true,
                        this.speed,
                        StaticVariables.DodgeoidRadius,
                        this.turnSpeed,
                        StaticVariables.DodgeoidPoints,
                        Color.Red);
        }

        /// <summary>
        /// Each bullet closer than EvadeDistance, while the player is farther than a third of it,
        /// causes its own Evade call in list order, so the last such bullet is the last one
        /// tracked. Example: EvadeDistance 150 and a bullet 100 away: with the player 60 away (over
        /// 50) the enemy evades, with the player 40 away it ignores the bullet. An empty list
        /// always leads to tracking the player.
        /// </summary>
        private void TrackEvade(List<SceneItem> bullets, SceneItem player)
        {
            bool notEvading = true;

            foreach (SceneItem sitBullet in bullets)
            {
                float distanceToBullet = Vector2.Distance(this.Position, sitBullet.Position);
                float distanceToPlayer = Vector2.Distance(this.Position, player.Position);

                if ((distanceToBullet < this.EvadeDistance) && (distanceToPlayer > this.EvadeDistance / 3))
                {
                    notEvading = false;
                    this.Evade(sitBullet, distanceToBullet);
                }
            }

            if (notEvading)
            {
                this.Track(player);
            }
        }
    }
}
