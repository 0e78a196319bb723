/*
 * Represents one on-screen digit as an Entity that keeps the graphics device manager, effect and
 * vertex declaration it was given, so later shape builds need only a choice of digit and size.
 * Each DigitX method hands this instance, the small flag and those stored objects to the matching
 * ScreenShapes builder. Which builder runs is up to the caller, and Screen.ClearAll later walks a
 * Digit's segments to delete their shapes.
 */
using SegmentEngine.GameEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ScreenHandler.ScreenEngine
{
    public class Digit : Entity
    {
        private GraphicsDeviceManager graphicsDevice;
        private BasicEffect basicEffect;
        private VertexDeclaration vertexDec;

        /// <summary>
        /// Position is set from where before any shape is built. The three graphics objects are
        /// only stored here, so a DigitX call made afterwards uses them.
        /// </summary>
        public Digit(Vector2 where, int iSpeedScaler, GraphicsDeviceManager device, BasicEffect effect, VertexDeclaration vecDec)
            : base(iSpeedScaler)
        {
            Position = where;
            graphicsDevice = device;
            basicEffect = effect;
            vertexDec = vecDec;
        }

        public void DigitZero(bool small)
        {
            ScreenShapes.BuildZero(this, small, graphicsDevice, basicEffect, vertexDec);
        }

        public void DigitOne(bool small)
        {
            ScreenShapes.BuildOne(this, small, graphicsDevice, basicEffect, vertexDec);
        }

        public void DigitTwo(bool small)
        {
            ScreenShapes.BuildTwo(this, small, graphicsDevice, basicEffect, vertexDec);
        }

        public void DigitThree(bool small)
        {
            ScreenShapes.BuildThree(this, small, graphicsDevice, basicEffect, vertexDec);
        }

        public void DigitFour(bool small)
        {
            ScreenShapes.BuildFour(this, small, graphicsDevice, basicEffect, vertexDec);
        }

        public void DigitFive(bool small)
        {
            ScreenShapes.BuildFive(this, small, graphicsDevice, basicEffect, vertexDec);
        }

        public void DigitSix(bool small)
        {
            ScreenShapes.BuildSix(this, small, graphicsDevice, basicEffect, vertexDec);
        }

        public void DigitSeven(bool small)
        {
            ScreenShapes.BuildSeven(this, small, graphicsDevice, basicEffect, vertexDec);
        }

        public void DigitEight(bool small)
        {
            ScreenShapes.BuildEight(this, small, graphicsDevice, basicEffect, vertexDec);
        }

        public void DigitNine(bool small)
        {
            ScreenShapes.BuildNine(this, small, graphicsDevice, basicEffect, vertexDec);
        }
    }
}
