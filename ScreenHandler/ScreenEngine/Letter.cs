using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SegmentEngine.GameEngine;
namespace ScreenHandler.ScreenEngine
{
    /// <summary>
    /// Defines a generic letter.
    /// </summary>
    public class Letter : Entity
    {
        // Attributes
        GraphicsDeviceManager graphicsDevice;
        /// <summary>
        /// The effect, device and vertex declaration are only held so they can be passed to the
        /// ScreenShapes builders.
        /// </summary>
        BasicEffect basicEffect;
        /// <summary>
        /// This text is stored separately from the segments. Changing it does not rebuild the
        /// shape, so one of the Letter methods must be called.
        /// </summary>
        string charLetter;
        VertexDeclaration vertexDec;

        // Accessors
        #region Accessors
        /// <summary>
        /// A read/write accessor to the character being displayed.
        /// </summary>
        public string Character { get { return charLetter; } set { charLetter = value; } }
        #endregion

        // Constructor
        /// <summary>
        /// Initializes a new instance of the Letter class.
        /// </summary>
        /// <param name="where">The location the letter is.</param>
        /// <param name="iSpeedScale">The speed in which the letter moves.</param>
        public Letter(Vector2 where, int iSpeedScale, GraphicsDeviceManager device, BasicEffect effect, VertexDeclaration vecDec)
            : base(iSpeedScale)
        {
            // Position must be set before any builder runs, because the shape is built "for the
            // current position".
            Position = where;
            graphicsDevice = device;
            basicEffect = effect;
            vertexDec = vecDec;
        }
        // Method: LetterA
        /// <summary>
        /// Builds shape A for the current position.
        /// </summary>
        public void LetterA(bool small)
        {
            // Each LetterX call hands this instance to ScreenShapes, which builds the segments.
            // small selects the shape's size variant.
            ScreenShapes.BuildA(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterB
        /// <summary>
        /// Builds shape B for the current position.
        /// </summary>
        public void LetterB(bool small)
        {
            // As with the other letters, the device, effect and declaration given to the
            // constructor are passed on unchanged.
            ScreenShapes.BuildB(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterC
        /// <summary>
        /// Builds shape C for the current position.
        /// </summary>
        public void LetterC(bool small)
        {
            ScreenShapes.BuildC(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterD
        /// <summary>
        /// Builds shape D for the current position.
        /// </summary>
        public void LetterD(bool small)
        {
            ScreenShapes.BuildD(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterE
        /// <summary>
        /// Builds shape E for the current position.
        /// </summary>
        public void LetterE(bool small)
        {
            ScreenShapes.BuildE(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterF
        /// <summary>
        /// Builds shape F for the current position.
        /// </summary>
        public void LetterF(bool small)
        {
            ScreenShapes.BuildF(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterG
        /// <summary>
        /// Builds shape G for the current position.
        /// </summary>
        public void LetterG(bool small)
        {
            ScreenShapes.BuildG(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterH
        /// <summary>
        /// Builds shape H for the current position.
        /// </summary>
        public void LetterH(bool small)
        {
            ScreenShapes.BuildH(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterI
        /// <summary>
        /// Builds shape I for the current position.
        /// </summary>
        public void LetterI(bool small)
        {
            ScreenShapes.BuildI(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterJ
        /// <summary>
        /// Builds shape J for the current position.
        /// </summary>
        public void LetterJ(bool small)
        {
            ScreenShapes.BuildJ(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterK
        /// <summary>
        /// Builds shape K for the current position.
        /// </summary>
        public void LetterK(bool small)
        {
            ScreenShapes.BuildK(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterL
        /// <summary>
        /// Builds shape L for the current position.
        /// </summary>
        public void LetterL(bool small)
        {
            ScreenShapes.BuildL(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterM
        /// <summary>
        /// Builds shape M for the current position.
        /// </summary>
        public void LetterM(bool small)
        {
            ScreenShapes.BuildM(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterN
        /// <summary>
        /// Builds shape N for the current position.
        /// </summary>
        public void LetterN(bool small)
        {
            ScreenShapes.BuildN(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterO
        /// <summary>
        /// Builds shape O for the current position.
        /// </summary>
        public void LetterO(bool small)
        {
            ScreenShapes.BuildO(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterP
        /// <summary>
        /// Builds shape P for the current position.
        /// </summary>
        public void LetterP(bool small)
        {
            ScreenShapes.BuildP(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterQ
        /// <summary>
        /// Builds shape Q for the current position.
        /// </summary>
        public void LetterQ(bool small)
        {
            ScreenShapes.BuildQ(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterR
        /// <summary>
        /// Builds shape R for the current position.
        /// </summary>
        public void LetterR(bool small)
        {
            ScreenShapes.BuildR(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterS
        /// <summary>
        /// Builds shape S for the current position.
        /// </summary>
        public void LetterS(bool small)
        {
            ScreenShapes.BuildS(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterT
        /// <summary>
        /// Builds shape T for the current position.
        /// </summary>
        public void LetterT(bool small)
        {
            ScreenShapes.BuildT(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterU
        /// <summary>
        /// Builds shape U for the current position.
        /// </summary>
        public void LetterU(bool small)
        {
            ScreenShapes.BuildU(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterV
        /// <summary>
        /// Builds shape V for the current position.
        /// </summary>
        public void LetterV(bool small)
        {
            ScreenShapes.BuildV(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterW
        /// <summary>
        /// Builds shape W for the current position.
        /// </summary>
        public void LetterW(bool small)
        {
            ScreenShapes.BuildW(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterX
        /// <summary>
        /// Builds shape X for the current position.
        /// </summary>
        public void LetterX(bool small)
        {
            ScreenShapes.BuildX(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterY
        /// <summary>
        /// Builds shape Y for the current position.
        /// </summary>
        public void LetterY(bool small)
        {
            ScreenShapes.BuildY(this, small, graphicsDevice, basicEffect, vertexDec);
        }
        // Method: LetterZ
        /// <summary>
        /// Builds shape Z for the current position.
        /// </summary>
        public void LetterZ(bool small)
        {
            ScreenShapes.BuildZ(this, small, graphicsDevice, basicEffect, vertexDec);
        }

    }
}
