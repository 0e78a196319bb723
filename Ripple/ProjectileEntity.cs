/*
 * Adds right-thumbstick shooting to an entity. Each update it runs movement, advances its own
 * bullet collection, keeps the entity inside a margin of the screen and drops bullets marked for
 * deletion. Firing is rate-limited by a wait that depends on the bullet type and is measured from
 * the last shot. Shots spawn from points on the entity's own segments. Update calls the virtual
 * UpdateMovement, so a subclass such as Player sets its direction first and then calls back into
 * this firing logic.
 */
using System;
using Microsoft.Xna.Framework;
using SegmentEngine.GameEngine;
using Microsoft.Xna.Framework.Graphics;
using EnumeratorCollection;
using GameInput;
using System.Xml.Linq;
using ScreenHandler;

namespace Ripple
{
    public class ProjectileEntity : Entity
    {
        #region Fields (6)

        /// <summary>
        /// Game time of the last firing attempt, compared with total game time to enforce Wait.
        /// </summary>
        private TimeSpan tsLastBullet;
        private SceneItem bullets;
        bool canShoot = false;
        float speed = StaticVariables.BulletSpeed;
        /// <summary>
        /// Minimum milliseconds between shots. UpdateMovement overwrites it from BulletType on
        /// every call, before it is compared.
        /// </summary>
        int _intBulletWait = StaticVariables.BulletWait;
        EBulletType _eBulletType = EBulletType.Straight;

        #endregion Fields

        #region Properties (4)

        public bool CanShoot
        {
            get { return canShoot; }
            set { canShoot = value; }

        }

        public int Wait
        {
            get { return _intBulletWait; }
            set { _intBulletWait = value; }
        }

        public EBulletType BulletType
        {
            get { return _eBulletType; }
            set { _eBulletType = value; }
        }

        public SceneItem Bullets { get { return bullets; } }

        #endregion Properties

        #region Constructors (1)

        public ProjectileEntity()
            : base(Ripple.SpeedScaler)
        {
            bullets = new SceneItem();
        }

        #endregion Constructors

        #region Methods (4)

        // Public Methods (4) 

        public void CreateBullet(Vector2 p_position)
        {
            // A shot needs CanShoot and a right stick pushed far enough: |X|+|Y| must reach 0.75.
            // So (0.5, 0.2) gives 0.7 and is ignored, while (0.5, 0.3) fires.
            if (!CanShoot || (Math.Abs(InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickRightX) + Math.Abs(InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickRightY)) < .75f)
                return;

            Projectile bullet = new Projectile();
            bullet.Position = p_position;
            bullet.Speed = new Vector2(speed, speed);
            // Stick Y is negated here, and the rotation uses the same Atan2(X, -Y) convention as
            // the player's facing.
            bullet.Direction = new Vector2(InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickRightX, -InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickRightY);
            bullet.Direction.Normalize();
            bullet.Rotation = (float)Math.Atan2(bullet.Direction.X, -bullet.Direction.Y);
            bullets.Add(bullet);

            Sound.Play(Sounds.Shot);
        }

        public override void Draw()
        {
            base.Draw();

            foreach (var item in bullets)
            {
                Projectile bullet = (Projectile)item;
                bullet.Draw();
            }
        }

        public override void Update(GameTime p_gatTimer)
        {
            // Movement and firing come first, so bullets created this frame are also updated in
            // the loop below.
            UpdateMovement(p_gatTimer.TotalGameTime);

            foreach (var item in bullets)
            {
                Projectile bullet = (Projectile)item;
                bullet.Update(p_gatTimer);

            }
            // After this base update the position is clamped to 10%–90% of the screen width and
            // 15%–90% of the height. On a 1280x720 screen, X stays within 128–1152 and Y within
            // 108–648.
            base.Update(p_gatTimer);

            // KEEP IN BOUNDS...TOO DAMN LAZY TO HAVE A SPACE TO WALK AROUND IN!
            if (Position.X < Ripple.ScreenWidth * 0.1f)
                Position = new Vector2(Ripple.ScreenWidth * 0.1f, Position.Y);

            if (Position.X > Ripple.ScreenWidth * 0.9f)
                Position = new Vector2(Ripple.ScreenWidth * 0.9f, Position.Y);

            if (Position.Y < Ripple.ScreenHeight * 0.15f)
                Position = new Vector2(Position.X, Ripple.ScreenHeight * 0.15f); ;

            if (Position.Y > Ripple.ScreenHeight * 0.9f)
                Position = new Vector2(Position.X, Ripple.ScreenHeight * 0.9f);

            // Deleted bullets are removed only after the update loop, not while the collection is
            // being enumerated.
            bullets.RemoveAll(SceneItem.IsDeleted);
        }

        public override void UpdateMovement(TimeSpan totalGameTime)
        {
            // Elapsed milliseconds since the last firing attempt.
            double milliseconds = (totalGameTime.TotalSeconds - tsLastBullet.TotalSeconds) * 1000.0;
            Vector2 point1 = Vector2.Zero;
            Vector2 middlePoint = Vector2.Zero;
            Vector2 point2 = Vector2.Zero;

            switch (BulletType)
            {
                case EBulletType.Straight:
                case EBulletType.Homing:
                case EBulletType.Shotgun:
                    Wait = StaticVariables.BulletWait;
                    break;
                // SwitchLane waits half as long between shots. If BulletWait were 200, it would
                // wait 100 ms.
                case EBulletType.SwitchLane:
                    Wait = (int)(StaticVariables.BulletWait * .5);
                    break;
            }

            if (milliseconds < Wait)
                return;

            // Spawn points come from the segments' current vertices. point1 is Vertex1 of the
            // first segment whose original first vertex has X equal to 0. middlePoint and point2
            // are the two ends of the first segment that was originally horizontal. The
            // Vector2.Zero checks keep the first match.
            foreach (var item in base.GetSegments)
            {
                if (item.OriginalVertex1.X == 0 && point1 == Vector2.Zero)
                {
                    point1 = item.Vertex1;
                }
                if (item.OriginalVertex1.Y == item.OriginalVertex2.Y && middlePoint == Vector2.Zero)
                {
                    middlePoint = item.Vertex1;
                    point2 = item.Vertex2;
                }
            }


            // The timer resets whenever the right stick is off centre and the entity is alive.
            // This happens even when CreateBullet rejects a light deflection, so a small touch
            // still restarts the wait.
            if ((!InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickRightX.Equals(0) || !InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickRightY.Equals(0)) && IsAlive)
            {
                switch (BulletType)
                {
                    // Straight fires one bullet. Shotgun, Homing and SwitchLane each fire a pair,
                    // from both ends of the horizontal segment.
                    case EBulletType.Straight:
                        CreateBullet(point1);
                        break;
                    case EBulletType.Shotgun:
                        CreateBullet(middlePoint);
                        CreateBullet(point2);
                        break;
                    case EBulletType.Homing:
                    case EBulletType.SwitchLane:
                        CreateBullet(middlePoint);
                        CreateBullet(point2);
                        break;
                }
                tsLastBullet = totalGameTime;
            }
            base.UpdateMovement(totalGameTime);
        }

        #endregion Methods
    }
}
