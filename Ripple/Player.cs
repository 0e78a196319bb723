/*
 * Drives the player ship from gamepad input. Each update the left thumbstick or d-pad sets a
 * movement direction and a facing, then the inherited projectile logic handles firing and
 * movement. A reset rebuilds the ship's segment shapes and puts it back at a given point, alive,
 * white and unrotated.
 */
using System;
using Microsoft.Xna.Framework;
using SegmentEngine.GameEngine;
using GameInput;

namespace Ripple
{
    public class Player : ProjectileEntity
    {
        #region Fields (2)

        /// <summary>
        /// Spawn point passed to the constructor.
        /// </summary>
        Vector2 originalPosition;
        float speed = StaticVariables.PlayerSpeed;

        #endregion Fields

        #region Constructors (1)

        public Player(Vector2 where)
        {
            originalPosition = where;
            // ResetPlayer rebuilds the segments and the entity state first. Speed and CanShoot are
            // applied afterwards, and ResetPlayer does not change them.
            ResetPlayer(where);
            base.Speed = new Vector2(speed, speed);
            CanShoot = true;
        }

        #endregion Constructors

        #region Methods (2)

        // Public Methods (2) 

        public override void UpdateMovement(TimeSpan totalGameTime)
        {
            float fltDirX = 0;
            float fltDirY = 0;

            fltDirX = InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickLeftX;
            fltDirY = InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].ThumbStickLeftY;

            // D-pad presses override the analog values with full deflection. Up gives -1, and
            // Right and Down are checked last, so they win when both opposite buttons are held.
            if (InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].LeftPressed == true)
                fltDirX = -1;
            
            if (InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].RightPressed == true)
                fltDirX = 1;
            
            if (InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].UpPressed == true)
                fltDirY = -1;
            
            if (InputEngine.XInputHelper.GamePads[StaticVariables.PlayerIndex].DownPressed == true)
                fltDirY = 1;

            base.Direction = new Vector2(fltDirX, fltDirY);

            // Rotation only changes while there is input, so the ship keeps its last facing when
            // the stick is released. Atan2(X, -Y) gives 0 for (0,-1) and π/2 for (1,0).
            if (base.Direction.X != 0 || base.Direction.Y != 0)
            {                
                base.Rotation = (float)Math.Atan2(base.Direction.X, -base.Direction.Y);
            }
            // Continues into ProjectileEntity.UpdateMovement, which handles firing before calling
            // the base movement.
            base.UpdateMovement(totalGameTime);
            
        }

        public void ResetPlayer(Vector2 where)
        {
            // Old shapes are deleted before BuildPlayer creates fresh segments for this entity.
            foreach (var item in base.GetSegments)
            {
                item.DeleteShape();
            }
            ScreenHandler.ScreenEngine.ScreenShapes.BuildPlayer(this, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            base.Position = where;
            base.Color = Microsoft.Xna.Framework.Color.White;
            base.Rotation = 0;
            base.Radius = StaticVariables.PlayerRadius;
            base.IsAlive = true;
            base.TimeOfDeath = TimeSpan.Zero;
            base.Delete = false;
            base.Exploded = false;
            base.Direction = Vector2.Zero;

            // The rebuilt vertices are offset by Position to move them to the spawn point. For
            // example, a vertex at (0,-10) with Position (400,300) ends at (400,290).
            foreach (var item in base.GetSegments)
            {
                item.Vertex1 += base.Position;
                item.Vertex2 += base.Position;
                item.Collision = false;
                item.Delete = false;
                item.Direction = base.Direction;
                item.Rotation = base.Rotation;
            }
        }

        #endregion Methods
    }
}
