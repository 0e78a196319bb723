/*
 * Draws an expanding circle outline from a fixed centre. The constructor allocates a 32-point
 * buffer, starts the radius at 1 and plays the ripple sound. Each Update recomputes the points at
 * the current radius, then grows the radius by RippleSpeed. It marks the ripple for deletion when
 * the radius passes a screen-size limit or its age passes RippleLifeSpan. Draw joins consecutive
 * points into line segments and closes the loop. In the two leaderboard entry states, the points
 * are clamped into a box on the screen.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using ScreenHandler.ScreenEngine;
using SegmentEngine.GameEngine;
#endregion

namespace Ripple
{
    public class RippleWave:SceneItem
    {
        #region Declarations
        //Ripple Holder Object
        private Shape ripple;

        //Ripple Creation Components
        private float[,] fPoints;
        /// <summary>
        /// Starts at 1 and is changed only by Update, which adds RippleSpeed each frame.
        /// </summary>
        private float radius;

        //Ripple Attributes
        private Color rippleColor;

        //Ripple Scaling
        private int numPoints;

        //Ripple KillCount
        private int killCount;
        #endregion

        #region Properties
        public int KillCount
        {
            get { return killCount; }
            set { killCount = value; }
        }
        public Color RippleColor
        {
            get { return rippleColor; }
            set { rippleColor = value; }
        }
        public float Radius
        {
            get { return radius; }
        }
        #endregion

        #region Constructors
        public RippleWave(Vector2 p_position)
        {
            ripple = new Shape(Ripple.Graphics.GraphicsDevice, Ripple.BasicFX, Ripple.VertexDec);

            numPoints = 32;

            // Each row holds one point as X in column 0 and Y in column 1. fPoints.Length counts
            // all 64 cells, so Draw's Length/2 equals numPoints, which is 32. Rows stay zero until
            // the first Update fills them.
            fPoints = new float[numPoints, 2];
            
            
            this.Position = p_position;
            radius = 1;

            // The sound plays as soon as the ripple is constructed, before it is ever updated or
            // drawn.
            Sound.Play(EnumeratorCollection.Sounds.Ripple);
        }
        #endregion


        #region Methods
        ////---------------------------------------
        ////Draw the ripple outline
        ////---------------------------------------
        public void Draw()
        {
            ripple.Begin(Microsoft.Xna.Framework.Graphics.PrimitiveType.LineList);
            // Each pass adds two vertices, one line from point i to point i+1. At i = 31 the line
            // goes back to point 0, which closes the outline: 32 lines from 64 vertices.
            for (int i=0; i < fPoints.Length/2; i++)
            {
                ripple.AddVertex(new Vector2(fPoints[i, 0], fPoints[i, 1]), RippleColor);
                if (i < numPoints - 1)
                {
                    ripple.AddVertex(new Vector2(fPoints[i + 1, 0], fPoints[i + 1, 1]), RippleColor);
                }
                else
                {
                    ripple.AddVertex(new Vector2(fPoints[0, 0], fPoints[0, 1]), RippleColor);
                }
            }
            ripple.End();
        }

        ////---------------------------------------
        ////Update: grow the ripple outward
        ////---------------------------------------
        public override void Update(GameTime p_gatTimer)
        {
            //Set the TimeCreated if it has not been defined
            if (TimeCreated == TimeSpan.Zero)
            {
                // A TimeCreated of zero marks an unset value, so the first Update records the
                // creation time used for the lifespan check.
                TimeCreated = p_gatTimer.TotalGameTime;
            }

            // The points are computed before the radius grows, so the first frame draws radius 1
            // and each frame draws the radius from the step before.
            CalculateCircle(this.Position.X, this.Position.Y, radius);
            
            radius += StaticVariables.RippleSpeed;

            // The size limit is the distance from the origin to 89% of the screen's width and
            // height. On a 1280x720 screen that is the distance to (1139.2, 640.8), about 1307.
            // Passing either limit sets Delete.
            if (radius > Vector2.Distance(Vector2.Zero, new Vector2(Ripple.ScreenWidth * .89f, Ripple.ScreenHeight * .89f)) || (p_gatTimer.TotalGameTime.Subtract(TimeCreated)).TotalSeconds > StaticVariables.RippleLifeSpan)
            {
                //destroy it once it has expired
                this.Delete = true;
            }

        }


        private void CalculateCircle(float centerX, float centerY, float radius)
        {
            int i = 0;

            float X;
            float Y;

            // numPoints / 2 is integer division, giving 16, so the angle steps by π/16 (11.25°).
            // The loop visits 0, π/16, up to 31π/16, one angle per row of fPoints.
            double change = (Math.PI / (numPoints / 2));
            double an = 0;

            while (an < 2 * Math.PI)
            {
                X = (float)Math.Cos(an) * radius + centerX;
                Y = (float)Math.Sin(an) * radius + centerY;
				
                // Only in the two leaderboard entry states, each point is clamped to 10%–90% of
                // the width and 15%–90% of the height. On a 1280-wide screen X stays within 128 to
                // 1152, so a large ripple flattens against the box edges.
                if(Ripple.GameState == EnumeratorCollection.EGameState.LeaderBoard_Entry_Screen || Ripple.GameState == EnumeratorCollection.EGameState.LeaderBoard_Entry_OnScreen_Keyboard)
                {
                    if(X < (Ripple.ScreenWidth * .1f))
					{
						X = (Ripple.ScreenWidth * .1f);
					}
                    if(X > (Ripple.ScreenWidth * .9f))
					{
						X = (Ripple.ScreenWidth * .9f);
					}
                    if(Y < (Ripple.ScreenHeight * .15f))
					{
						Y = (Ripple.ScreenHeight * .15f);
					}
                    if(Y > (Ripple.ScreenHeight * .9f))
					{
						Y = (Ripple.ScreenHeight * .9f);
					}
                }
                
                
                // i counts the angle steps, so it selects the row for this point.
                fPoints[i, 0] = X;
                fPoints[i, 1] = Y;

                ++i;

                an += change;
            }
        }
        #endregion

    }
}
