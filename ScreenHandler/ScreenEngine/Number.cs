using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SegmentEngine.GameEngine;
namespace ScreenHandler.ScreenEngine
{
    /// <summary>
    /// Defines a generic number.
    /// </summary>
    public class Number : Entity
    {
        // Attributes
        List<Digit> digits = new List<Digit>();
        /// <summary>
        /// This is the distance between the starts of neighbouring digits. Only X is non-zero, so
        /// digits are laid out in a single row.
        /// </summary>
        Vector2 horizontalOffset;
        string strNumber;
        bool small;
        /// <summary>
        /// Each digit has its own pool, pre-built once, with a place for each of the 11 characters
        /// of the longest int, such as -2147483648. Any other character takes a blank.
        /// </summary>
        Digit[] zero;
        Digit[] one;
        Digit[] two;
        Digit[] three;
        Digit[] four;
        Digit[] five;
        Digit[] six;
        Digit[] seven;
        Digit[] eight;
        Digit[] nine;
        Digit[] blank;

        //Accessors
        #region Accessors
        /// <summary>
        /// A read only accessor to the digits of the number.
        /// </summary>
        public List<Digit> GetDigits { get { return digits; } }
        /// <summary>
        /// A write only accessor to assign a number.
        /// </summary>
        public string NumberToDisplay { set { strNumber = value; } }
        #endregion

        /// <summary>
        /// Initializes a new instance of the Number class.
        /// </summary>
        /// <param name="where">The location the number is.</param>
        /// <param name="p_number">The value of the number.</param>
        /// <param name="p_small">Is this a small number (true) or a big number (false).</param>
        /// <param name="iScreenWidth">The screen width.</param>
        /// <param name="iSpeedScaler">The speed in which the numbers move.</param>
        public Number(string p_number, Vector2 where, bool p_small, int iScreenWidth,
            int iSpeedScaler, GraphicsDeviceManager device,
            BasicEffect effect, VertexDeclaration vertexDec)
            : base(iSpeedScaler)
        {
            Position = where;
            strNumber = p_number;
            small = p_small;
            horizontalOffset = new Vector2(25, 0);

            // A copy per place lets every position show the same digit at once, for example
            // "99999999999".
            zero = new Digit[11];
            for (int i = 0; i < zero.Length; i++)
            {
                zero[i] = new Digit(where, iSpeedScaler, device, effect, vertexDec);
                zero[i].DigitZero(p_small);
            }

            one = new Digit[11];
            for (int i = 0; i < one.Length; i++)
            {
                one[i] = new Digit(where, iSpeedScaler, device, effect, vertexDec);
                one[i].DigitOne(p_small);
            }

            two = new Digit[11];
            for (int i = 0; i < two.Length; i++)
            {
                two[i] = new Digit(where, iSpeedScaler, device, effect, vertexDec);
                two[i].DigitTwo(p_small);
            }

            three = new Digit[11];
            for (int i = 0; i < three.Length; i++)
            {
                three[i] = new Digit(where, iSpeedScaler, device, effect, vertexDec);
                three[i].DigitThree(p_small);
            }

            four = new Digit[11];
            for (int i = 0; i < four.Length; i++)
            {
                four[i] = new Digit(where, iSpeedScaler, device, effect, vertexDec);
                four[i].DigitFour(p_small);
            }

            five = new Digit[11];
            for (int i = 0; i < five.Length; i++)
            {
                five[i] = new Digit(where, iSpeedScaler, device, effect, vertexDec);
                five[i].DigitFive(p_small);
            }

            six = new Digit[11];
            for (int i = 0; i < six.Length; i++)
            {
                six[i] = new Digit(where, iSpeedScaler, device, effect, vertexDec);
                six[i].DigitSix(p_small);
            }

            seven = new Digit[11];
            for (int i = 0; i < seven.Length; i++)
            {
                seven[i] = new Digit(where, iSpeedScaler, device, effect, vertexDec);
                seven[i].DigitSeven(p_small);
            }

            eight = new Digit[11];
            for (int i = 0; i < eight.Length; i++)
            {
                eight[i] = new Digit(where, iSpeedScaler, device, effect, vertexDec);
                eight[i].DigitEight(p_small);
            }

            nine = new Digit[11];
            for (int i = 0; i < nine.Length; i++)
            {
                nine[i] = new Digit(where, iSpeedScaler, device, effect, vertexDec);
                nine[i].DigitNine(p_small);
            }

            // A blank has no segments, so a character that is not a digit leaves a gap, as in Word.
            blank = new Digit[11];
            for (int i = 0; i < blank.Length; i++)
            {
                blank[i] = new Digit(where, iSpeedScaler, device, effect, vertexDec);
            }
        }
        public override void Update(GameTime p_gatTimer)
        {
            //This updates the positions of the segments, we use integers to figure out what position we are in.
            int j = 0;
            // middle is half the character count, used to centre the row on Position. For
            // example, "123" gives 1.5.
            float middle = (float)strNumber.Length / 2;
            // Both lists are rebuilt every frame, so a changed NumberToDisplay takes effect on the
            // next Update.
            digits.Clear();
            GetSegments.Clear();
            foreach (char c in strNumber)
            {
                // Only 0–9 have shapes. Any other character, such as a minus sign, adds a blank, so
                // digits[j] is always the entry for character j.
                switch (c.ToString().ToUpper())
                {
                    case "0":
                        digits.Add(zero[j]);
                        break;
                    case "1":
                        digits.Add(one[j]);
                        break;
                    case "2":
                        digits.Add(two[j]);
                        break;
                    case "3":
                        digits.Add(three[j]);
                        break;
                    case "4":
                        digits.Add(four[j]);
                        break;
                    case "5":
                        digits.Add(five[j]);
                        break;
                    case "6":
                        digits.Add(six[j]);
                        break;
                    case "7":
                        digits.Add(seven[j]);
                        break;
                    case "8":
                        digits.Add(eight[j]);
                        break;
                    case "9":
                        digits.Add(nine[j]);
                        break;
                    default:
                        digits.Add(blank[j]);
                        break;
                }
                // Digit j is offset by (middle − j) × 25 to the left. For "123" at X=100, the X
                // positions are 62.5, 87.5 and 112.5.
                digits[j].Position = Position - ((middle - j) * horizontalOffset);
                foreach (Segment item in digits[j].GetSegments)
                {
                    item.Color = Color;
                    // Vertices are rebuilt from the originals each frame, so repeated updates do
                    // not keep adding the offset.
                    item.Vertex1 = item.OriginalVertex1 + digits[j].Position;
                    item.Vertex2 = item.OriginalVertex2 + digits[j].Position;
                    AddSegment(item);
                }
                // Pooled digits are shared between frames, so they are marked alive every time
                // they are used.
                digits[j].IsAlive = true;
                j++;
            }
        }
    }
}
