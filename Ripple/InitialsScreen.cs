/*
 * Lets the player pick three initials for a score, then saves them with that score and asks for
 * the high-score screen. The constructor builds one Word for each letter a to z in each of three
 * columns: one left of the screen centre, one at it and one right of it. It collects each column
 * into an array whose index is the letter's place in the alphabet. The input handlers move a
 * column cursor (horizontalPositionCounter, 0 to 2) and a letter index for each column (0 to 25).
 * Update rebuilds the scene every frame from those indices and puts an underline beneath the
 * active column. Confirming on the third column joins the first character of each chosen Word into
 * a name, passes it to HighScores.SaveHighScoresFile and marks the screen finished.
 */
#region Using Statements

using System;
using ScreenHandler.ScreenEngine;
using SegmentEngine.GameEngine;
using GameInput.InputEngine;
using EnumeratorCollection;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

#endregion

namespace Ripple
{
    /// <summary>
    /// Receives three letter input and updates highscores file.
    /// </summary>
    public class InitialsScreen : Screen
    {

        #region Letter Declaration

        /// <summary>
        /// Left column letters, one Word per letter, all placed one horizontal offset left of
        /// centre; after construction they are reached only through leftInitial.
        /// </summary>
        private Word aLeft, bLeft, cLeft, dLeft,
            eLeft, fLeft, gLeft, hLeft,
            iLeft, jLeft, kLeft, lLeft,
            mLeft, nLeft, oLeft, pLeft,
            qLeft, rLeft, sLeft, tLeft,
            uLeft, vLeft, wLeft, xLeft,
            yLeft, zLeft;

        /// <summary>
        /// Middle column letters, all placed at the screen centre and gathered into middleInitial.
        /// </summary>
        private Word aMiddle, bMiddle, cMiddle, dMiddle,
            eMiddle, fMiddle, gMiddle, hMiddle,
            iMiddle, jMiddle, kMiddle, lMiddle,
            mMiddle, nMiddle, oMiddle, pMiddle,
            qMiddle, rMiddle, sMiddle, tMiddle,
            uMiddle, vMiddle, wMiddle, xMiddle,
            yMiddle, zMiddle;

        /// <summary>
        /// Right column letters, all placed one horizontal offset right of centre and gathered into
        /// rightInitial.
        /// </summary>
        private Word aRight, bRight, cRight, dRight,
            eRight, fRight, gRight, hRight,
            iRight, jRight, kRight, lRight,
            mRight, nRight, oRight, pRight,
            qRight, rRight, sRight, tRight,
            uRight, vRight, wRight, xRight,
            yRight, zRight;

        /// <summary>
        /// Shows the score passed to the constructor as text, two vertical offsets below centre; it
        /// is built once and is not changed afterwards.
        /// </summary>
        private Number currentHighScore;

        // Counters for Word array indexing
        int leftInitialCounter = 0;
        /// <summary>
        /// Like leftInitialCounter, an index into its column's array, from 0 for a to 25 for z;
        /// DownPressed stops at 25 and UpPressed at 0, so there is no wrap from z back to a.
        /// </summary>
        int middleInitialCounter = 0;
        /// <summary>
        /// Index into rightInitial with the same 0 to 25 range; it changes only while
        /// horizontalPositionCounter is 2.
        /// </summary>
        int rightInitialCounter = 0;

        /// <summary>
        /// Set only in APressed when the third initial is confirmed, just before it is handed to
        /// the save call.
        /// </summary>
        string playerName;
        /// <summary>
        /// Copy of playerScore taken at save time and passed to the save call with the name.
        /// </summary>
        int score;

        #endregion

        #region class DecLib

        // Offset used to determine coordinates for updates and draws
        Vector2 verticalOffset = StaticVariables.VerticalOffSet;
        /// <summary>
        /// Both offsets are copied from StaticVariables when the screen is created. Every letter,
        /// the prompt, the score and the underline are placed as centerScreen plus or minus
        /// multiples of these two vectors.
        /// </summary>
        Vector2 horizontalOffset = StaticVariables.HorizontalOffset;

        // Center of screen
        Vector2 centerScreen = Vector2.Zero;

        // For navagating initials
        // 0 is for left, 1 for middle, 2 for rightInitial
        int horizontalPositionCounter = 0;

        // Prompt for user to enter initials
        Word enterYourInitials;

        // Index array values to arrays of each Word
        Word[] leftInitial;
        /// <summary>
        /// Each array holds the 26 Words of one column in a to z order, so the column's counter
        /// selects the letter that is shown and saved.
        /// </summary>
        Word[] middleInitial;
        Word[] rightInitial;

        /// <summary>
        /// The score being recorded, taken from the constructor; it feeds both the on-screen Number
        /// and the saved entry.
        /// </summary>
        int playerScore;

        // Underline the letter the player is choosing
        Segment underLine;

        /// <summary>
        /// The GameTime given to the constructor; every Update passes this same object to each
        /// scene item rather than receiving a new one.
        /// </summary>
        GameTime gameTime;

        /// <summary>
        /// Value of DirectionPressed captured at the start of Update; UpPressed and DownPressed
        /// change a letter only when it is false.
        /// </summary>
        bool movementPrevious;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds everything up front: 78 letter Words (26 per column), the prompt, the score and
        /// the underline. After this, Update only chooses which of them go into the scene, and no
        /// drawable objects are created after construction.
        /// </summary>
        public InitialsScreen(GameTime p_gameTime, int p_playerScore)
            : base(Ripple.Graphics, Ripple.BasicFX, Ripple.Game, StaticVariables.PlayerIndex, Ripple.VertexDec)
        {

            // centerScreen has to be set before any Word is built, because every position computed
            // below is relative to it.
            centerScreen = base.FindCenter();

            playerScore = p_playerScore;

            // The prompt sits two vertical offsets above the centre, and the score two below it,
            // clear of the initials on the centre row.
            enterYourInitials = new Word("enter your initials",
            centerScreen - 2 * verticalOffset, false, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            // The score is shown through its decimal string, so a score of 1250 appears as "1250".
            currentHighScore = new Number(p_playerScore.ToString(),
                centerScreen + 2 * verticalOffset, false, Ripple.ScreenWidth, Ripple.SpeedScaler,
                Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            #region Letter Constructor

            // Every left letter gets the same position, so they overlap; only the one Update adds
            // to the scene is visible.
            aLeft = new Word("a", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            bLeft = new Word("b", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            cLeft = new Word("c", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            dLeft = new Word("d", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            eLeft = new Word("e", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            fLeft = new Word("f", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            gLeft = new Word("g", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            hLeft = new Word("h", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            iLeft = new Word("i", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            jLeft = new Word("j", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            kLeft = new Word("k", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            lLeft = new Word("l", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            mLeft = new Word("m", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            nLeft = new Word("n", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            oLeft = new Word("o", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            pLeft = new Word("p", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            qLeft = new Word("q", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            rLeft = new Word("r", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            sLeft = new Word("s", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            tLeft = new Word("t", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            uLeft = new Word("u", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            vLeft = new Word("v", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            wLeft = new Word("w", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            xLeft = new Word("x", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            yLeft = new Word("y", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            zLeft = new Word("z", centerScreen - horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            // Middle column letters start here, all at the exact screen centre.
            aMiddle = new Word("a", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            bMiddle = new Word("b", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            cMiddle = new Word("c", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            dMiddle = new Word("d", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            eMiddle = new Word("e", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            fMiddle = new Word("f", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            gMiddle = new Word("g", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            hMiddle = new Word("h", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            iMiddle = new Word("i", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            jMiddle = new Word("j", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            kMiddle = new Word("k", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            lMiddle = new Word("l", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            mMiddle = new Word("m", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            nMiddle = new Word("n", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            oMiddle = new Word("o", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            pMiddle = new Word("p", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            qMiddle = new Word("q", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            rMiddle = new Word("r", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            sMiddle = new Word("s", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            tMiddle = new Word("t", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            uMiddle = new Word("u", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            vMiddle = new Word("v", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            wMiddle = new Word("w", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            xMiddle = new Word("x", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            yMiddle = new Word("y", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            zMiddle = new Word("z", centerScreen, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            // Right column letters start here, all one horizontal offset right of centre.
            aRight = new Word("a", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            bRight = new Word("b", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            cRight = new Word("c", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            dRight = new Word("d", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            eRight = new Word("e", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            fRight = new Word("f", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            gRight = new Word("g", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            hRight = new Word("h", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            iRight = new Word("i", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            jRight = new Word("j", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            kRight = new Word("k", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            lRight = new Word("l", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            mRight = new Word("m", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            nRight = new Word("n", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            oRight = new Word("o", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            pRight = new Word("p", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            qRight = new Word("q", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            rRight = new Word("r", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            sRight = new Word("s", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            tRight = new Word("t", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            uRight = new Word("u", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            vRight = new Word("v", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            wRight = new Word("w", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            xRight = new Word("x", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            yRight = new Word("y", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            zRight = new Word("z", centerScreen + horizontalOffset, false,
                Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);

            #endregion

            #region Set Color

            // Only the prompt and the letters get a colour and IsAlive here; the score Number is
            // left with whatever its constructor set.
            enterYourInitials.Color = Color.White;

            aLeft.Color = Color.White;
            bLeft.Color = Color.White;
            cLeft.Color = Color.White;
            dLeft.Color = Color.White;
            eLeft.Color = Color.White;
            fLeft.Color = Color.White;
            gLeft.Color = Color.White;
            hLeft.Color = Color.White;
            iLeft.Color = Color.White;
            jLeft.Color = Color.White;
            kLeft.Color = Color.White;
            lLeft.Color = Color.White;
            mLeft.Color = Color.White;
            nLeft.Color = Color.White;
            oLeft.Color = Color.White;
            pLeft.Color = Color.White;
            qLeft.Color = Color.White;
            rLeft.Color = Color.White;
            sLeft.Color = Color.White;
            tLeft.Color = Color.White;
            uLeft.Color = Color.White;
            vLeft.Color = Color.White;
            wLeft.Color = Color.White;
            xLeft.Color = Color.White;
            yLeft.Color = Color.White;
            zLeft.Color = Color.White;

            aMiddle.Color = Color.White;
            bMiddle.Color = Color.White;
            cMiddle.Color = Color.White;
            dMiddle.Color = Color.White;
            eMiddle.Color = Color.White;
            fMiddle.Color = Color.White;
            gMiddle.Color = Color.White;
            hMiddle.Color = Color.White;
            iMiddle.Color = Color.White;
            jMiddle.Color = Color.White;
            kMiddle.Color = Color.White;
            lMiddle.Color = Color.White;
            mMiddle.Color = Color.White;
            nMiddle.Color = Color.White;
            oMiddle.Color = Color.White;
            pMiddle.Color = Color.White;
            qMiddle.Color = Color.White;
            rMiddle.Color = Color.White;
            sMiddle.Color = Color.White;
            tMiddle.Color = Color.White;
            uMiddle.Color = Color.White;
            vMiddle.Color = Color.White;
            wMiddle.Color = Color.White;
            xMiddle.Color = Color.White;
            yMiddle.Color = Color.White;
            zMiddle.Color = Color.White;

            aRight.Color = Color.White;
            bRight.Color = Color.White;
            cRight.Color = Color.White;
            dRight.Color = Color.White;
            eRight.Color = Color.White;
            fRight.Color = Color.White;
            gRight.Color = Color.White;
            hRight.Color = Color.White;
            iRight.Color = Color.White;
            jRight.Color = Color.White;
            kRight.Color = Color.White;
            lRight.Color = Color.White;
            mRight.Color = Color.White;
            nRight.Color = Color.White;
            oRight.Color = Color.White;
            pRight.Color = Color.White;
            qRight.Color = Color.White;
            rRight.Color = Color.White;
            sRight.Color = Color.White;
            tRight.Color = Color.White;
            uRight.Color = Color.White;
            vRight.Color = Color.White;
            wRight.Color = Color.White;
            xRight.Color = Color.White;
            yRight.Color = Color.White;
            zRight.Color = Color.White;

            #endregion

            #region Set IsAlive

            // All 78 letters are made alive now, although Update places only three of them in the
            // scene at a time.
            enterYourInitials.IsAlive = true;

            aLeft.IsAlive = true;
            bLeft.IsAlive = true;
            cLeft.IsAlive = true;
            dLeft.IsAlive = true;
            eLeft.IsAlive = true;
            fLeft.IsAlive = true;
            gLeft.IsAlive = true;
            hLeft.IsAlive = true;
            iLeft.IsAlive = true;
            jLeft.IsAlive = true;
            kLeft.IsAlive = true;
            lLeft.IsAlive = true;
            mLeft.IsAlive = true;
            nLeft.IsAlive = true;
            oLeft.IsAlive = true;
            pLeft.IsAlive = true;
            qLeft.IsAlive = true;
            rLeft.IsAlive = true;
            sLeft.IsAlive = true;
            tLeft.IsAlive = true;
            uLeft.IsAlive = true;
            vLeft.IsAlive = true;
            wLeft.IsAlive = true;
            xLeft.IsAlive = true;
            yLeft.IsAlive = true;
            zLeft.IsAlive = true;

            aMiddle.IsAlive = true;
            bMiddle.IsAlive = true;
            cMiddle.IsAlive = true;
            dMiddle.IsAlive = true;
            eMiddle.IsAlive = true;
            fMiddle.IsAlive = true;
            gMiddle.IsAlive = true;
            hMiddle.IsAlive = true;
            iMiddle.IsAlive = true;
            jMiddle.IsAlive = true;
            kMiddle.IsAlive = true;
            lMiddle.IsAlive = true;
            mMiddle.IsAlive = true;
            nMiddle.IsAlive = true;
            oMiddle.IsAlive = true;
            pMiddle.IsAlive = true;
            qMiddle.IsAlive = true;
            rMiddle.IsAlive = true;
            sMiddle.IsAlive = true;
            tMiddle.IsAlive = true;
            uMiddle.IsAlive = true;
            vMiddle.IsAlive = true;
            wMiddle.IsAlive = true;
            xMiddle.IsAlive = true;
            yMiddle.IsAlive = true;
            zMiddle.IsAlive = true;

            aRight.IsAlive = true;
            bRight.IsAlive = true;
            cRight.IsAlive = true;
            dRight.IsAlive = true;
            eRight.IsAlive = true;
            fRight.IsAlive = true;
            gRight.IsAlive = true;
            hRight.IsAlive = true;
            iRight.IsAlive = true;
            jRight.IsAlive = true;
            kRight.IsAlive = true;
            lRight.IsAlive = true;
            mRight.IsAlive = true;
            nRight.IsAlive = true;
            oRight.IsAlive = true;
            pRight.IsAlive = true;
            qRight.IsAlive = true;
            rRight.IsAlive = true;
            sRight.IsAlive = true;
            tRight.IsAlive = true;
            uRight.IsAlive = true;
            vRight.IsAlive = true;
            wRight.IsAlive = true;
            xRight.IsAlive = true;
            yRight.IsAlive = true;
            zRight.IsAlive = true;

            #endregion

            #region Add Array

            // The order of these initialisers fixes the mapping from counter to letter: index 0 is
            // a and index 25 is z. Reordering them would change both what is shown and the name
            // that is saved.
            leftInitial = new Word[] 
            {
                aLeft, bLeft, cLeft, dLeft,
                eLeft, fLeft, gLeft, hLeft,
                iLeft, jLeft, kLeft, lLeft,
                mLeft, nLeft, oLeft, pLeft,
                qLeft, rLeft, sLeft, tLeft,
                uLeft, vLeft, wLeft, xLeft,
                yLeft, zLeft
            };
            middleInitial = new Word[] 
            {
                aMiddle, bMiddle, cMiddle, dMiddle,
                eMiddle, fMiddle, gMiddle, hMiddle,
                iMiddle, jMiddle, kMiddle, lMiddle,
                mMiddle, nMiddle, oMiddle, pMiddle,
                qMiddle, rMiddle, sMiddle, tMiddle,
                uMiddle, vMiddle, wMiddle, xMiddle,
                yMiddle, zMiddle
            };
            rightInitial = new Word[] 
            {
                aRight, bRight, cRight, dRight,
                eRight, fRight, gRight, hRight,
                iRight, jRight, kRight, lRight,
                mRight, nRight, oRight, pRight,
                qRight, rRight, sRight, tRight,
                uRight, vRight, wRight, xRight,
                yRight, zRight
            };

            #endregion
            // Underline the letter the player is choosing
            underLine = new Segment(Ripple.Graphics.GraphicsDevice, Ripple.BasicFX, Ripple.VertexDec);

            // Starting placement under the left column, one vertical offset below it; Update
            // overwrites Position and both vertices every frame from the current column.
            underLine.Position = centerScreen - horizontalOffset + verticalOffset;

            // The vertices sit half a horizontal offset either side of Position, so the line is
            // one horizontal offset long.
            underLine.Vertex1 = underLine.Position - .5f * horizontalOffset;
            underLine.Vertex2 = underLine.Position + .5f * horizontalOffset;

            // The original vertices are set to the same values as the current ones, here and again
            // in every Update.
            underLine.OriginalVertex1 = underLine.Vertex1;
            underLine.OriginalVertex2 = underLine.Vertex2;

            underLine.Color = Color.White;

            // This GameTime is kept for the item updates in Update.
            gameTime = p_gameTime;
        }

        #endregion

        #region Initials Update

        /// <summary>
        /// Advances the cursor one column, or finishes the entry on the third column. From column
        /// 0, two presses reach column 2 with a Pop sound each, and a third press saves. Column
        /// changes keep the letters already chosen, since the counters are untouched.
        /// </summary>
        public override void APressed()
        {
            // Not on third initial
            if (horizontalPositionCounter < 2)
            {
                Sound.Play(Sounds.Pop);
                // Move to next intial
                horizontalPositionCounter++;
            }
            // On final intial and saving
            else
            {
                // GetLetters[0] takes the single letter each Word was built from; for example,
                // counters 2, 0 and 19 select the Words built from c, a and t.
                playerName = leftInitial[leftInitialCounter].GetLetters[0].Character +
                             middleInitial[middleInitialCounter].GetLetters[0].Character +
                             rightInitial[rightInitialCounter].GetLetters[0].Character;

                score = playerScore;

                // The save is called before the screen flags itself finished and requests the
                // high-score screen, so the entry has been handed over by the time that request is
                // made.
                HighScores.SaveHighScoresFile(playerName, score);

                IsFinished = true;
                // Together with IsFinished, this tells the screen handler which screen to show
                // next.
                RequestedScreen = EGameState.HighScoreScreen;
            }
        }

        /// <summary>
        /// Back behaves exactly like B and steps back one column.
        /// </summary>
        public override void BackPressed()
        {
            BPressed();
        }

        /// <summary>
        /// Steps the cursor back one column with a Nop sound. On the first column nothing happens
        /// and no sound plays. The letter counters are not reset, so returning to a column shows
        /// the letter left there.
        /// </summary>
        public override void BPressed()
        {
            // Not first initial
            if (horizontalPositionCounter > 0)
            {
                Sound.Play(Sounds.Nop);
                // Move to previous intial
                horizontalPositionCounter--;
            }
        }

        /// <summary>
        /// Moves the active column one letter towards z, for example from b (1) to c (2). At z (25)
        /// nothing changes and no Crank sound plays. At most one of the three checks can match,
        /// because horizontalPositionCounter holds a single value.
        /// </summary>
        public override void DownPressed()
        {
            bool didPressButton = false;
            // No letter changes while a direction was already held in the previous frame. The base
            // call still marks the direction as held, so holding it changes the letter only once.
            if (movementPrevious == false)
            {
                // Change left initial if leftInitial is currently being selected
                if (horizontalPositionCounter == 0 && leftInitialCounter < 25)
                {
                    leftInitialCounter++;
                    didPressButton = true;
                }
                // Change middle initial if middleInitial is currently being selected
                if (horizontalPositionCounter == 1 && middleInitialCounter < 25)
                {
                    middleInitialCounter++;
                    didPressButton = true;
                }
                // Change right initial if rightInitial is currently being selected
                if (horizontalPositionCounter == 2 && rightInitialCounter < 25)
                {
                    rightInitialCounter++;
                    didPressButton = true;
                }

                // The sound plays only when a counter actually moved, so pressing at z is silent.
                if (didPressButton)
                {
                    Sound.Play(Sounds.Crank);
                }
            }
            // Runs whether or not a letter changed, including when movementPrevious blocked the
            // change.
            base.DownPressed();
        }

        /// <summary>
        /// Draws whatever the last Update put into Scene, casting each item to its own type to call
        /// that type's Draw.
        /// </summary>
        public override void Draw()
        {
            foreach (SceneItem sceneItem in Scene)
            {
                if (sceneItem is Word)
                {
                    (sceneItem as Word).Draw();
                }
                if (sceneItem is Segment)
                {
                    (sceneItem as Segment).Draw();
                }
                if (sceneItem is Number)
                {
                    (sceneItem as Number).Draw();
                }
            }

            // The base class draws after the scene items.
            base.Draw();
        }

        /// <summary>
        /// Turns vertical stick movement into the same letter steps as the directional buttons. A
        /// negative Y calls UpPressed (towards a), a positive Y calls DownPressed (towards z), and
        /// a Y of exactly zero does nothing.
        /// </summary>
        public override void LeftStickPressed()
        {
            float valueY = XInputHelper.GamePads[StaticVariables.PlayerIndex].
                ThumbStickLeftY;

            // Acts only while DirectionPressed is false; the handlers it calls also check
            // movementPrevious before changing a letter.
            if (DirectionPressed == false)
            {
                if (valueY < 0)
                {
                    UpPressed();
                }
                else if (valueY > 0)
                {
                    DownPressed();
                }
            }

            // Runs whether or not the stick caused a letter step.
            base.LeftStickPressed();
        }

        /// <summary>
        /// Start is routed through APressed, so on the third column it also saves and finishes the
        /// screen.
        /// </summary>
        public override void StartPressed()
        {
            // Pressing "start" is equivalent to pressing "A" in Initials Screen
            APressed();
        }

        /// <summary>
        /// Each frame captures the direction state, runs the base update, then rebuilds Scene from
        /// the counters and updates each item in it.
        /// </summary>
        public override void Update()
        {
            Vector2 letterPosition = Vector2.Zero;

            // This must come before base.Update so that movementPrevious holds the state left by
            // the previous frame when the direction handlers compare against it.
            movementPrevious = DirectionPressed;

            base.Update();

            // Determine Letter Position
            switch (horizontalPositionCounter)
            {

                // Each case matches the position the constructor gave that column's Words, so the
                // underline follows the same layout. For a counter outside 0 to 2, letterPosition
                // would stay at Vector2.Zero.
                case 0:
                    // Left offset
                    letterPosition = centerScreen - horizontalOffset;
                    break;
                case 1:
                    // Center
                    letterPosition = centerScreen;
                    break;
                case 2:
                    // Right Offset
                    letterPosition = centerScreen + horizontalOffset;
                    break;
            }

            // Scene is emptied and refilled every frame, so a changed counter shows a different
            // Word on the next Update without the old one being removed by hand.
            Scene.Clear();

            // Under the Letter
            underLine.Position = letterPosition + verticalOffset - .5f * horizontalOffset;

            // Traced through: Vertex1 ends at letterPosition + verticalOffset - horizontalOffset
            // and Vertex2 at letterPosition + verticalOffset. The line therefore runs from one
            // horizontal offset left of the column's position to directly beneath it, one vertical
            // offset down.
            underLine.Vertex1 = underLine.Position - .5f * horizontalOffset;
            underLine.Vertex2 = underLine.Position + .5f * horizontalOffset;

            // The original vertices are kept equal to the moved ones, as in the constructor.
            underLine.OriginalVertex1 = underLine.Vertex1;
            underLine.OriginalVertex2 = underLine.Vertex2;

            underLine.Color = Color.White;

            // The prompt is re-added every frame because the Clear above removed it.
            Scene.Add(enterYourInitials);

            // Each counter picks one Word from its column. The counters never leave 0 to 25, since
            // they only rise below 25 and only fall above 0, so these indexes stay in range.
            Scene.Add(leftInitial[leftInitialCounter]);
            Scene.Add(middleInitial[middleInitialCounter]);
            Scene.Add(rightInitial[rightInitialCounter]);

            // The underline goes into the scene after its position is refreshed, so it is drawn
            // under the current column.
            Scene.Add(underLine);

            Scene.Add(currentHighScore);

            // Each item is updated with the GameTime stored in the constructor, using the same
            // type checks as Draw.
            foreach (SceneItem sceneItem in Scene)
            {
                if (sceneItem is Word)
                {
                    (sceneItem as Word).Update(gameTime);
                }
                if (sceneItem is Segment)
                {
                    (sceneItem as Segment).Update(gameTime);
                }
                if (sceneItem is Number)
                {
                    (sceneItem as Number).Update(gameTime);
                }
            }
        }

        /// <summary>
        /// Mirror of DownPressed that moves the active column one letter towards a, for example
        /// from c (2) to b (1). At a (0) nothing changes and no sound plays.
        /// </summary>
        public override void UpPressed()
        {
            bool didPressButton = false;
            if (movementPrevious == false)
            {
                // Change left initial if leftInitial is currently being selected and leftInitial is greater than zero
                if (horizontalPositionCounter == 0 && leftInitialCounter > 0)
                {
                    leftInitialCounter--;
                    didPressButton = true;
                }
                // Change middle initial if middleInitial is currently being selected and middleInitial is greater than zero
                if (horizontalPositionCounter == 1 && middleInitialCounter > 0)
                {
                    middleInitialCounter--;
                    didPressButton = true;
                }
                // Change right initial if rightInitial is currently being selected and rightInitial is greater than zero
                if (horizontalPositionCounter == 2 && rightInitialCounter > 0)
                {
                    rightInitialCounter--;
                    didPressButton = true;
                }
                // As in DownPressed, the Crank sound plays only when a counter actually moved.
                if (didPressButton)
                {
                    Sound.Play(Sounds.Crank);
                }
            }
            // Runs whether or not a letter changed, as in DownPressed.
            base.UpPressed();
        }

        #endregion
    }
}
