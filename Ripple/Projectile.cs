/*
 * Defines a projectile entity built with the standard projectile shape from ScreenShapes.
 * Initialize gives it a white color, zero rotation, a live state and a radius of 10. It then moves
 * every segment's endpoints by the entity's current Position. Lag only stores a value and is not
 * read within this class.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using ScreenHandler.ScreenEngine;
using SegmentEngine.GameEngine;
#endregion

namespace Ripple
{   
    public class Projectile : Entity
    {
        /// <summary>
        /// Backing field for Lag; nothing in this class reads it.
        /// </summary>
        private int _intBulletLag;

        public int Lag
        {
            #region getters/setters
            get { return _intBulletLag; }
            set { _intBulletLag = value; }
            #endregion
        }

        #region Constructors
        public Projectile(Vector2 where, int iSpeedScaler)
            : base(iSpeedScaler)
        {
            Initialize();
            //fields.
            Position = where;
        }

        public Projectile()
            : base(Ripple.SpeedScaler)
        {
            Initialize();

        }
        #endregion
        #region Methods
        ////---------------------------------------
        ////Initialize: Starts a new projectile
        ////---------------------------------------
        private void Initialize()
        {
            ScreenShapes.BuildProjectileStandard(this, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            Color = Color.White;
            Rotation = 0;
            IsAlive = true;
            // Radius is set to a fixed 10 for every projectile.
            Radius = 10f;

            // Adds Position to both endpoints of every segment built above, moving the shape-local
            // vertices to the entity's location at the time Initialize runs.
            foreach (Segment segment in GetSegments)
            {
                segment.Vertex1 = segment.Vertex1 + this.Position;
                segment.Vertex2 = segment.Vertex2 + this.Position;
            }
        }
        #endregion
    }
}
