/*
 * Turns a string into a horizontal row of Letter entities spaced 25 units apart around the given
 * position. Each character is upper-cased to pick the Letter method that builds its shape. That
 * letter's segments are then shifted by its position and added to the Word's own segment list, so
 * the Word carries the whole text as one set of segments. Update pushes the Word's colour to every
 * letter before updating it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SegmentEngine.GameEngine;

namespace ScreenHandler.ScreenEngine
{
    public class Word : Entity
    {
        /// <summary>
        /// Step between neighbouring letter origins; set to (25, 0) in the constructor.
        /// </summary>
        private Vector2 horizontalOffset;
        /// <summary>
        /// Returned by GetLetters as the same list, so callers such as Screen.ClearAll see the live
        /// letters.
        /// </summary>
        private List<Letter> letter = new List<Letter>();

        public List<Letter> GetLetters
        {
            get { return letter; }
        }

        public Word(string p_word, Vector2 where, bool small, int iScreenWidth, int speedScaler, GraphicsDeviceManager device, BasicEffect effect, VertexDeclaration vertexDec)
            : base(speedScaler)
        {
            int index = 0;

            // Half the character count as a float. For "CAT" it is 1.5, so letters 0, 1 and 2 sit
            // at where minus 37.5, minus 12.5 and plus 12.5 on x.
            float middle = p_word.Length / 2.0f;

            horizontalOffset = new Vector2(25.0f, 0.0f);

            Position = where;

            foreach (char currentLetter in p_word)
            {
                letter.Add(new Letter(where - (middle - index) * horizontalOffset, speedScaler, device, effect, vertexDec));

                // Keeps the character in its original case; only the switch below compares it
                // upper-cased.
                letter[index].Character = currentLetter.ToString();

                // Anything outside A to Z, such as a space or a digit, matches no case. No Letter
                // method runs, but the character still takes a slot and keeps the spacing of later
                // letters.
                switch (currentLetter.ToString().ToUpper())
                {
                    case "A":
                        letter[index].LetterA(small);
                        break;
                    case "B":
                        letter[index].LetterB(small);
                        break;
                    case "C":
                        letter[index].LetterC(small);
                        break;
                    case "D":
                        letter[index].LetterD(small);
                        break;
                    case "E":
                        letter[index].LetterE(small);
                        break;
                    case "F":
                        letter[index].LetterF(small);
                        break;
                    case "G":
                        letter[index].LetterG(small);
                        break;
                    case "H":
                        letter[index].LetterH(small);
                        break;
                    case "I":
                        letter[index].LetterI(small);
                        break;
                    case "J":
                        letter[index].LetterJ(small);
                        break;
                    case "K":
                        letter[index].LetterK(small);
                        break;
                    case "L":
                        letter[index].LetterL(small);
                        break;
                    case "M":
                        letter[index].LetterM(small);
                        break;
                    case "N":
                        letter[index].LetterN(small);
                        break;
                    case "O":
                        letter[index].LetterO(small);
                        break;
                    case "P":
                        letter[index].LetterP(small);
                        break;
                    case "Q":
                        letter[index].LetterQ(small);
                        break;
                    case "R":
                        letter[index].LetterR(small);
                        break;
                    case "S":
                        letter[index].LetterS(small);
                        break;
                    case "T":
                        letter[index].LetterT(small);
                        break;
                    case "U":
                        letter[index].LetterU(small);
                        break;
                    case "V":
                        letter[index].LetterV(small);
                        break;
                    case "W":
                        letter[index].LetterW(small);
                        break;
                    case "X":
                        letter[index].LetterX(small);
                        break;
                    case "Y":
                        letter[index].LetterY(small);
                        break;
                    case "Z":
                        letter[index].LetterZ(small);
                        break;
                }

                foreach (var segment in letter[index].GetSegments)
                {
                    // The builders' vertices are moved by the letter's position, so the segments
                    // added to this Word lie at that letter's place in the row.
                    segment.Vertex1 += letter[index].Position;
                    segment.Vertex2 += letter[index].Position;
                    AddSegment(segment);
                }

                // Set only after the shape has been built and its segments added.
                letter[index].IsAlive = true;
                index++;
            }
        }

        public override void Update(GameTime p_gatTimer)
        {
            // Color is copied before each Update, so a change to the Word's colour reaches every
            // letter in the same call.
            foreach (Letter l in letter)
            {
                l.Color = this.Color;
                l.Update(p_gatTimer);
            }
        }
    }
}
