/*
 * Creates a white entity placed at the screen centre, with its shape built by
 * ScreenShapes.BuildBoundaries.
 */
using SegmentEngine.Enums;
using ScreenHandler.ScreenEngine;
using SegmentEngine.GameEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Ripple
{
    public class Boundary : Entity
    {
        public Boundary() : base(Ripple.SpeedScaler)
        {
            // Hands this entity to the builder together with the graphics objects held on Ripple.
            ScreenShapes.BuildBoundaries(this, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            Color = Color.White;
            // Dividing by 2f keeps odd sizes exact, so an 801x480 screen gives (400.5, 240).
            Position = new Vector2(Ripple.ScreenWidth / 2f, Ripple.ScreenHeight / 2f);
        }
    }
}
