/*
 * Builds line-drawn shapes by filling a caller's Entity with Segments: a player triangle, a
 * playfield boundary rectangle, a projectile stroke, a star, the letters A–Z, the digits 0–9 and
 * enemy outlines. Each builder writes endpoint coordinates into a float[n, 2] point table, creates
 * Segments on the manager's GraphicsDevice with the shared effect and vertex declaration, sets
 * Vertex1/Vertex2 and the matching OriginalVertex1/OriginalVertex2, then calls AddSegment. The
 * letters share a 13-point grid from LetterPoints, each digit builds its own 6-point grid, and the
 * enemy builders choose endpoints by index from a 5×5 grid through SetupSegments. Sizes come from
 * ScaleX and ScaleY, which halve values when small is true. The class keeps no state, so builders
 * can run in any order, but every call adds more segments to the entity it is given.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SegmentEngine.GameEngine;

namespace ScreenHandler.ScreenEngine
{
  // Builds significant shapes and words from standard segments so that they are
  // of appropriate size for the screen
  public static class ScreenShapes
  {
    // Player icon
    public static void BuildPlayer(Entity player, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      // Three segments, one per side of a triangle. Every builder here passes the manager's
      // GraphicsDevice to the Segment constructor. GraphicsDeviceManager.GraphicsDevice is null
      // until the device has been created, so a call made before then hands null to every Segment.
      Segment segment1 = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment segment2 = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment segment3 = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      int screenHeight = graphicsDevice.PreferredBackBufferHeight;

      // Each row is one point: column 0 holds its x and column 1 its y. Every point table in this
      // class uses this layout, and the rows are read back as new Vector2(table[i, 0], table[i,
      // 1]).
      float[,] tiePoints = new float[3, 2];  // 3 points for a triangle

      // Set up the points that the segments will join
      tiePoints[0, 0] = 0;
      // With small false, ScaleY returns its input unchanged, so the apex is (0, -5).
      tiePoints[0, 1] = -ScaleY(5f, false, screenHeight);
      // Point 1 is (-5, 5). Its x is ScaleX(5) negated, and its y is the apex's y negated, which
      // puts the base as far from the x axis as the apex but on the other side.
      tiePoints[1, 0] = -ScaleX(5f, false, screenHeight);
      tiePoints[1, 1] = -tiePoints[0, 1];
      // Point 2 mirrors point 1 across the y axis, giving (5, 5). The triangle is symmetric about
      // x = 0, and its bounding box runs from -5 to 5 on both axes, so the box is centred on the
      // origin.
      tiePoints[2, 0] = -tiePoints[1, 0];
      tiePoints[2, 1] = tiePoints[1, 1];

      // Added to set originals referring to when GameInput is not used
      segment1.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      segment1.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      segment1.OriginalVertex1 = segment1.Vertex1;
      segment1.OriginalVertex2 = segment1.Vertex2;

      // Sides are wired apex to point 1, point 1 to point 2, then point 2 back to the apex. Each
      // segment starts where the previous one ended, so the outline closes with no gaps.
      player.AddSegment(segment1);

      // The base runs from (-5, 5) to (5, 5), ten units long.
      segment2.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      segment2.Vertex2 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);

      // Added to set originals referring to when GameInput is not used
      segment2.OriginalVertex1 = segment2.Vertex1;
      segment2.OriginalVertex2 = segment2.Vertex2;

      player.AddSegment(segment2);

      // The closing side runs from (5, 5) back to the apex (0, -5), which is where segment1 began.
      segment3.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      segment3.Vertex2 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);

      // Added to set originals referring to when GameInput is not used
      segment3.OriginalVertex1 = segment3.Vertex1;
      segment3.OriginalVertex2 = segment3.Vertex2;

      player.AddSegment(segment3);
    }

    // Creates the boundaries. If the positions of the vertices are changed in
    // relationship to eachother, the static walls for the Square Collision
    // sweep must be rechecked (which SHOULD cause an error!)
    public static void BuildBoundaries(Entity boundaries, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      // Builds the playfield edge from four BoundarySegments. These points are absolute positions
      // taken as fractions of the manager's preferred back-buffer size. Every other shape here is
      // built from offsets around the origin instead.
      BoundarySegment boundary1 = new BoundarySegment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      BoundarySegment boundary2 = new BoundarySegment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      BoundarySegment boundary3 = new BoundarySegment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      BoundarySegment boundary4 = new BoundarySegment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      // The preferred width and height are read once, here. Nothing in this method reads them
      // again, so after a size change the method has to be run again to get boundaries for the new
      // size.
      float screenWidth = graphicsDevice.PreferredBackBufferWidth;
      float screenHeight = graphicsDevice.PreferredBackBufferHeight;

      float[,] tiePoints = new float[4, 2];  // 4 points for the corners

      // Set up the points that the segments will join
      tiePoints[0, 0] = screenWidth * 0.1f;
      tiePoints[0, 1] = screenHeight * 0.15f;
      tiePoints[1, 0] = screenWidth * 0.1f;
      tiePoints[1, 1] = screenHeight * 0.9f;
      tiePoints[2, 0] = screenWidth * 0.9f;
      tiePoints[2, 1] = screenHeight * 0.9f;
      tiePoints[3, 0] = screenWidth * 0.9f;
      tiePoints[3, 1] = screenHeight * 0.15f;

      // Left edge at x = 0.1w, from y = 0.15h to y = 0.9h; at 800×600, (80, 90) to (80, 540).
      boundary1.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      boundary1.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      boundary1.OriginalVertex1 = boundary1.Vertex1;
      boundary1.OriginalVertex2 = boundary1.Vertex2;

      // One side flag is set per boundary, chosen by hand to match the edge this segment lies on.
      // If the corner order above changes, these flags must be moved to match.
      boundary1.LeftSegment = true;

      boundaries.AddSegment(boundary1);

      // Bottom edge at y = 0.9h, from x = 0.1w to x = 0.9w; at 800×600, (80, 540) to (720, 540).
      // The code flags the larger-y edge as the bottom.
      boundary2.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      boundary2.Vertex2 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);

      // Added to set originals referring to when GameInput is not used
      boundary2.OriginalVertex1 = boundary2.Vertex1;
      boundary2.OriginalVertex2 = boundary2.Vertex2;

      boundary2.BottomSegment = true;

      boundaries.AddSegment(boundary2);

      // Right edge at x = 0.9w, from (720, 540) to (720, 90) at 800×600. It starts where the
      // bottom edge ended.
      boundary3.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      boundary3.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      boundary3.OriginalVertex1 = boundary3.Vertex1;
      boundary3.OriginalVertex2 = boundary3.Vertex2;

      boundary3.RightSegment = true;

      boundaries.AddSegment(boundary3);

      // Top edge at y = 0.15h, running back to corner 0 to close the rectangle. At 800×600 the
      // playfield inside is 640 by 450.
      boundary4.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      boundary4.Vertex2 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);

      // Added to set originals referring to when GameInput is not used
      boundary4.OriginalVertex1 = boundary4.Vertex1;
      boundary4.OriginalVertex2 = boundary4.Vertex2;

      boundary4.TopSegment = true;

      boundaries.AddSegment(boundary4);
    }

    // Projectile
    public static void BuildProjectileStandard(Entity projectile, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      // A single slanted stroke that starts at the origin.
      Segment segment1 = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      int screenHeight = graphicsDevice.PreferredBackBufferHeight;

      float[,] tiePoints = new float[2, 2];  // 2 points for a line

      // Point 0 is the origin. Its y copies its x, so both are zero.
      tiePoints[0, 0] = 0;
      tiePoints[0, 1] = tiePoints[0, 0];
      // Point 1 is (-1.2, 4.8) with small false. The stroke moves 1 unit in x for every 4 in y and
      // is about 4.95 units long: sqrt(1.2² + 4.8²).
      tiePoints[1, 0] = -ScaleX(1.2f, false, screenHeight);
      // The y is an offset from point 0, so moving point 0's y would carry the far end with it and
      // keep the stroke the same length.
      tiePoints[1, 1] = tiePoints[0, 1] + ScaleY(4.8f, false, screenHeight);

      segment1.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      segment1.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      segment1.OriginalVertex1 = segment1.Vertex1;
      segment1.OriginalVertex2 = segment1.Vertex2;

      projectile.AddSegment(segment1);
    }

    /// <summary>
    /// Builds four strokes through the origin: one along y, one along x and two corner-to-corner
    /// diagonals. Together they make an eight-pointed star inside a 10 by 10 box. The eight points
    /// come in pairs, and each pair is the two ends of one stroke.
    /// </summary>
    public static void BuildAsterix(Entity asterix, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment horizontal1 = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment horizontal2 = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment vertical1 = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment vertical2 = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = new float[8, 2];

      // Points 0 and 1 are (0, -5) and (0, 5). Each coordinate calls the scaler again, and with
      // small false every call returns 5.
      tiePoints[0, 0] = 0;
      tiePoints[0, 1] = -ScaleY(5f, false, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = 0;
      tiePoints[1, 1] = ScaleY(5f, false, graphicsDevice.PreferredBackBufferHeight);
      // Points 2 and 3 are (-5, 0) and (5, 0).
      tiePoints[2, 0] = -ScaleX(5f, false, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 1] = 0;
      tiePoints[3, 0] = ScaleX(5f, false, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 1] = 0;
      // Points 4 and 5 are the opposite corners (-5, -5) and (5, 5). Points 6 and 7 are the other
      // two corners, (-5, 5) and (5, -5). The diagonals are about 14.1 units long, against 10 for
      // the axis strokes.
      tiePoints[4, 0] = -ScaleX(5f, false, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[4, 1] = -ScaleY(5f, false, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 0] = ScaleX(5f, false, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 1] = ScaleY(5f, false, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[6, 0] = -ScaleX(5f, false, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[6, 1] = ScaleY(5f, false, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[7, 0] = ScaleX(5f, false, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[7, 1] = -ScaleY(5f, false, graphicsDevice.PreferredBackBufferHeight);

      // Set up the points that the segments will join
      horizontal1.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      // horizontal1 joins points 0 and 1. Both have x = 0, so this stroke lies along the y axis.
      horizontal1.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      horizontal1.OriginalVertex1 = horizontal1.Vertex1;
      horizontal1.OriginalVertex2 = horizontal1.Vertex2;

      asterix.AddSegment(horizontal1);

      // horizontal2 joins points 2 and 3. Both have y = 0, so this is the x-axis stroke.
      horizontal2.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      horizontal2.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      horizontal2.OriginalVertex1 = horizontal2.Vertex1;
      horizontal2.OriginalVertex2 = horizontal2.Vertex2;

      asterix.AddSegment(horizontal2);

      // vertical1 runs corner to corner, from (-5, -5) to (5, 5).
      vertical1.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      vertical1.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      vertical1.OriginalVertex1 = vertical1.Vertex1;
      vertical1.OriginalVertex2 = vertical1.Vertex2;

      asterix.AddSegment(vertical1);

      // vertical2 crosses it from (-5, 5) to (5, -5). All four strokes meet at the origin.
      vertical2.Vertex1 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);
      vertical2.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      vertical2.OriginalVertex1 = vertical2.Vertex1;
      vertical2.OriginalVertex2 = vertical2.Vertex2;

      asterix.AddSegment(vertical2);
    }

    // Scales x positions to be relative to the size of the screen
    private static float ScaleX(float fX, bool small, int screenHeight)
    {
      // Example: ScaleX(7.5f, true, …) gives 7.5 / 2 = 3.75, and ScaleX(7.5f, false, …) gives 7.5.
      // The letter and digit builders use this to draw a half-size variant when small is true.
      int divisor = 1;

      if (small == true)
      {
        // The int divisor divides a float, so the division is done in float arithmetic and 7.5
        // becomes 3.75, not 3.
        divisor = 2;
      }

      // divisor is 1 or 2, so the result is always fX or fX / 2.
      return (fX / divisor);
    }

    // Scales y positions to be relative to the size of the screen
    private static float ScaleY(float fY, bool small, int screenHeight)
    {
      // Uses the same halving rule as ScaleX, applied to y. ScaleY(10f, true, …) gives 5, and
      // ScaleY(10f, false, …) gives 10.
      int divisor = 1;

      if (small == true)
      {
        divisor = 2;
      }

      // Halving commutes with negation, so -ScaleY(5f, …) and ScaleY(-5f, …) give the same value.
      // Callers negate the result, as in -ScaleY(5f, false, h).
      return (fY / divisor);
    }

    // Gets the position of the vectors from the X and the Y variables. This
    // can be used for all letters in the game, but not all the letters use
    // all segments.
    private static float[,] LetterPoints(bool small, GraphicsDeviceManager graphicsDevice)
    {
      // Lays out a three-column grid. Points 0–4 run down the left column at x = -7.5, points 5–7
      // sit in the middle column at x = 0, and points 8–12 run down the right column at x = 7.5
      // (all halved when small). The outer columns have rows at y = -10, -5, 0, 5 and 10; the
      // middle column has only -10, 0 and 10. A new array is allocated on each call.
      float[,] tiePoints = new float[13, 2];  // 13 points each containing an X and a Y

      // Point 0 is the corner (-7.5, -10), or (-3.75, -5) when small. Every other point is copied
      // or mirrored from these two values, so changing them resizes the whole grid.
      tiePoints[0, 0] = -ScaleX(7.5f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[0, 1] = -ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = tiePoints[0, 0];
      // Point 1 is a quarter of the way along the left column, at y = -5 (or -2.5 when small).
      tiePoints[1, 1] = -ScaleY(5f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 0] = tiePoints[0, 0];
      // Point 2 is the left column's midpoint. Its y is 0 for both sizes.
      tiePoints[2, 1] = 0;
      tiePoints[3, 0] = tiePoints[0, 0];
      // Points 3 and 4 negate the y of points 1 and 0, giving y = 5 and y = 10.
      tiePoints[3, 1] = -tiePoints[1, 1];
      tiePoints[4, 0] = tiePoints[0, 0];
      tiePoints[4, 1] = -tiePoints[0, 1];
      // Middle column: point 5 takes point 0's y, point 6 takes point 2's and point 7 takes point
      // 4's, so this column has no quarter-height points.
      tiePoints[5, 0] = 0f;
      tiePoints[5, 1] = tiePoints[0, 1];
      tiePoints[6, 0] = tiePoints[5, 0];
      tiePoints[6, 1] = tiePoints[2, 1];
      tiePoints[7, 0] = tiePoints[5, 0];
      tiePoints[7, 1] = tiePoints[4, 1];
      // The right column mirrors the left in x. Point 8 is (7.5, -10), and points 9–12 copy the y
      // values of points 1–4.
      tiePoints[8, 0] = -tiePoints[0, 0];
      tiePoints[8, 1] = tiePoints[0, 1];
      tiePoints[9, 0] = tiePoints[8, 0];
      tiePoints[9, 1] = tiePoints[1, 1];
      tiePoints[10, 0] = tiePoints[8, 0];
      tiePoints[10, 1] = tiePoints[2, 1];
      tiePoints[11, 0] = tiePoints[8, 0];
      tiePoints[11, 1] = tiePoints[3, 1];
      tiePoints[12, 0] = tiePoints[8, 0];
      tiePoints[12, 1] = tiePoints[4, 1];

      return (tiePoints);
    }

    /// <summary>
    /// Builds an A from five strokes on the letter grid. A left leg runs from the corner (point 4)
    /// to point 1. Slants go from point 1 to the top of the middle column (point 5) and on to point
    /// 9. A right leg runs from point 9 to point 12, and a crossbar runs from point 2 to point 10.
    /// With small true every coordinate halves; for example, the corner becomes (-3.75, 5).
    /// </summary>
    public static void BuildA(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment bottomLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      // (-7.5, 10) to (-7.5, -5). Both ends share x, so this stroke is vertical and 15 units long.
      bottomLeftDiagonal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      bottomLeftDiagonal.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomLeftDiagonal.OriginalVertex1 = bottomLeftDiagonal.Vertex1;
      bottomLeftDiagonal.OriginalVertex2 = bottomLeftDiagonal.Vertex2;

      // Each AddSegment passes one finished stroke to the word entity. A second BuildA call on the
      // same entity adds another five.
      word.AddSegment(bottomLeftDiagonal);

      // Slant from (-7.5, -5) to the apex (0, -10), about 9.0 units long: sqrt(7.5² + 5²).
      bottomRightDiagonal.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      bottomRightDiagonal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomRightDiagonal.OriginalVertex1 = bottomRightDiagonal.Vertex1;
      bottomRightDiagonal.OriginalVertex2 = bottomRightDiagonal.Vertex2;

      word.AddSegment(bottomRightDiagonal);

      // Mirror slant from the apex to (7.5, -5).
      topRightDiagonal.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      topRightDiagonal.Vertex2 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightDiagonal.OriginalVertex1 = topRightDiagonal.Vertex1;
      topRightDiagonal.OriginalVertex2 = topRightDiagonal.Vertex2;

      word.AddSegment(topRightDiagonal);

      // Right leg to (7.5, 10), the same 15 units as the left leg.
      topLeftDiagonal.Vertex1 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);
      topLeftDiagonal.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftDiagonal.OriginalVertex1 = topLeftDiagonal.Vertex1;
      topLeftDiagonal.OriginalVertex2 = topLeftDiagonal.Vertex2;

      word.AddSegment(topLeftDiagonal);

      // Crossbar at y = 0, from (-7.5, 0) to (7.5, 0). It meets both legs because each leg spans y
      // = -5 to 10.
      middleHorizontal.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[10, 0], tiePoints[10, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      word.AddSegment(middleHorizontal);
    }

    /// <summary>
    /// Builds a B as one closed loop of seven strokes. The loop goes along the spine, along a
    /// half-width top bar to the middle column, out to the right column and back in to the centre
    /// (point 6), then repeats that shape on the other half, and finishes with a half bar back to
    /// the spine. Each stroke starts where the previous one ended.
    /// </summary>
    public static void BuildB(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment bottomLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      // Spine from (-7.5, 10) to (-7.5, -10).
      bottomLeftDiagonal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      bottomLeftDiagonal.Vertex2 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomLeftDiagonal.OriginalVertex1 = bottomLeftDiagonal.Vertex1;
      bottomLeftDiagonal.OriginalVertex2 = bottomLeftDiagonal.Vertex2;

      bottomLeftDiagonal.Position = (bottomLeftDiagonal.Vertex1 + topVertical.Vertex2) / 2.0f;

      word.AddSegment(bottomLeftDiagonal);

      // The top bar stops at the middle column: (-7.5, -10) to (0, -10).
      topVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topVertical.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      topVertical.OriginalVertex1 = topVertical.Vertex1;
      topVertical.OriginalVertex2 = topVertical.Vertex2;

      word.AddSegment(topVertical);

      // First bowl: from (0, -10) out to (7.5, -5)…
      topLeftDiagonal.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      topLeftDiagonal.Vertex2 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftDiagonal.OriginalVertex1 = topLeftDiagonal.Vertex1;
      topLeftDiagonal.OriginalVertex2 = topLeftDiagonal.Vertex2;

      word.AddSegment(topLeftDiagonal);

      // …and back in to the centre (0, 0), a point both bowls share.
      topRightDiagonal.Vertex1 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);
      topRightDiagonal.Vertex2 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightDiagonal.OriginalVertex1 = topRightDiagonal.Vertex1;
      topRightDiagonal.OriginalVertex2 = topRightDiagonal.Vertex2;

      word.AddSegment(topRightDiagonal);

      // Second bowl: from the centre out to (7.5, 5).
      bottomRightDiagonal.Vertex1 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);
      bottomRightDiagonal.Vertex2 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomRightDiagonal.OriginalVertex1 = bottomRightDiagonal.Vertex1;
      bottomRightDiagonal.OriginalVertex2 = bottomRightDiagonal.Vertex2;

      word.AddSegment(bottomRightDiagonal);

      // Back to the middle column's end point (0, 10).
      bottomVertical.Vertex1 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);
      bottomVertical.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomVertical.OriginalVertex1 = bottomVertical.Vertex1;
      bottomVertical.OriginalVertex2 = bottomVertical.Vertex2;

      word.AddSegment(bottomVertical);

      // The final bar runs from (0, 10) to the spine's end at (-7.5, 10), closing the loop.
      middleHorizontal.Vertex1 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      word.AddSegment(middleHorizontal);
    }

    /// <summary>
    /// Builds a C from five strokes. A short left side runs from point 3 to point 1 (y = 5 to -5).
    /// Slants go from each end of that side to the ends of the middle column, and half-width bars
    /// run from there to the right-hand corners. No stroke joins points 8 and 12, so the right side
    /// stays open.
    /// </summary>
    public static void BuildC(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment bottomLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topMiddleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomMiddleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      // (-7.5, 5) to (-7.5, -5), ten units long with small false.
      bottomLeftDiagonal.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      bottomLeftDiagonal.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomLeftDiagonal.OriginalVertex1 = bottomLeftDiagonal.Vertex1;
      bottomLeftDiagonal.OriginalVertex2 = bottomLeftDiagonal.Vertex2;

      word.AddSegment(bottomLeftDiagonal);

      // Slant from (-7.5, -5) to the middle column's point (0, -10).
      topLeftDiagonal.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      topLeftDiagonal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftDiagonal.OriginalVertex1 = topLeftDiagonal.Vertex1;
      topLeftDiagonal.OriginalVertex2 = topLeftDiagonal.Vertex2;

      word.AddSegment(topLeftDiagonal);

      // Bar from (0, -10) to the corner (7.5, -10).
      topVertical.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      topVertical.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      topVertical.OriginalVertex1 = topVertical.Vertex1;
      topVertical.OriginalVertex2 = topVertical.Vertex2;

      word.AddSegment(topVertical);

      // Second slant, from (-7.5, 5) to (0, 10). It starts at the same point as the first stroke.
      topMiddleHorizontal.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      topMiddleHorizontal.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      topMiddleHorizontal.OriginalVertex1 = topMiddleHorizontal.Vertex1;
      topMiddleHorizontal.OriginalVertex2 = topMiddleHorizontal.Vertex2;

      word.AddSegment(topMiddleHorizontal);

      // Bar from (0, 10) to (7.5, 10), the first bar mirrored in y.
      bottomMiddleHorizontal.Vertex1 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);
      bottomMiddleHorizontal.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomMiddleHorizontal.OriginalVertex1 = bottomMiddleHorizontal.Vertex1;
      bottomMiddleHorizontal.OriginalVertex2 = bottomMiddleHorizontal.Vertex2;

      word.AddSegment(bottomMiddleHorizontal);
    }

    /// <summary>
    /// Builds a D as a closed loop of six strokes. The loop has a full-height spine, half bars at
    /// both of its ends reaching the middle column, slants to the right column at y = -5 and y = 5,
    /// and a short right side between them. The slants cut off the corners at points 8 and 12.
    /// </summary>
    public static void BuildD(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment bottomLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      // Spine from (-7.5, 10) to (-7.5, -10).
      bottomLeftDiagonal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      bottomLeftDiagonal.Vertex2 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomLeftDiagonal.OriginalVertex1 = bottomLeftDiagonal.Vertex1;
      bottomLeftDiagonal.OriginalVertex2 = bottomLeftDiagonal.Vertex2;

      word.AddSegment(bottomLeftDiagonal);

      // Half bar to (0, -10).
      topLeftDiagonal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topLeftDiagonal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftDiagonal.OriginalVertex1 = topLeftDiagonal.Vertex1;
      topLeftDiagonal.OriginalVertex2 = topLeftDiagonal.Vertex2;

      word.AddSegment(topLeftDiagonal);

      // Slant to (7.5, -5).
      topVertical.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      topVertical.Vertex2 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);

      // Added to set originals referring to when GameInput is not used
      topVertical.OriginalVertex1 = topVertical.Vertex1;
      topVertical.OriginalVertex2 = topVertical.Vertex2;

      word.AddSegment(topVertical);

      // Right side from (7.5, -5) to (7.5, 5), ten units long, against the spine's twenty.
      topRightDiagonal.Vertex1 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);
      topRightDiagonal.Vertex2 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightDiagonal.OriginalVertex1 = topRightDiagonal.Vertex1;
      topRightDiagonal.OriginalVertex2 = topRightDiagonal.Vertex2;

      word.AddSegment(topRightDiagonal);

      // Slant back to the middle column's end point (0, 10).
      bottomRightDiagonal.Vertex1 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);
      bottomRightDiagonal.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomRightDiagonal.OriginalVertex1 = bottomRightDiagonal.Vertex1;
      bottomRightDiagonal.OriginalVertex2 = bottomRightDiagonal.Vertex2;

      word.AddSegment(bottomRightDiagonal);

      // Half bar back to (-7.5, 10), closing the loop at the spine's first point.
      bottomVertical.Vertex1 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);
      bottomVertical.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomVertical.OriginalVertex1 = bottomVertical.Vertex1;
      bottomVertical.OriginalVertex2 = bottomVertical.Vertex2;

      word.AddSegment(bottomVertical);
    }

    /// <summary>
    /// Builds an E from four strokes: a spine, a full bar at y = -10, a bar at y = 0 and a full bar
    /// at y = 10. The y = 0 bar ends at the middle column (point 6), so it is half as long as the
    /// others.
    /// </summary>
    public static void BuildE(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      // Spine from (-7.5, 10) to (-7.5, -10).
      topVertical.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      topVertical.Vertex2 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);

      // Added to set originals referring to when GameInput is not used
      topVertical.OriginalVertex1 = topVertical.Vertex1;
      topVertical.OriginalVertex2 = topVertical.Vertex2;

      word.AddSegment(topVertical);

      // Bar from (-7.5, -10) to (7.5, -10), 15 units wide (7.5 when small).
      bottomVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      bottomVertical.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomVertical.OriginalVertex1 = bottomVertical.Vertex1;
      bottomVertical.OriginalVertex2 = bottomVertical.Vertex2;

      word.AddSegment(bottomVertical);

      // Bar from (-7.5, 0) to (0, 0), 7.5 units long.
      topHorizontal.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      word.AddSegment(topHorizontal);

      // Bar from (-7.5, 10) to (7.5, 10). It starts at the spine's first point.
      bottomHorizontal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      bottomHorizontal.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomHorizontal.OriginalVertex1 = bottomHorizontal.Vertex1;
      bottomHorizontal.OriginalVertex2 = bottomHorizontal.Vertex2;

      word.AddSegment(bottomHorizontal);
    }

    /// <summary>
    /// Builds an F from three strokes: the spine, the full bar at y = -10 and the half bar at y =
    /// 0. These are E's strokes without the y = 10 bar.
    /// </summary>
    public static void BuildF(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topVertical2 = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomVertical2 = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal2 = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      // Spine from (-7.5, 10) to (-7.5, -10), the same as in E.
      topVertical.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      topVertical.Vertex2 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);

      // Added to set originals referring to when GameInput is not used
      topVertical.OriginalVertex1 = topVertical.Vertex1;
      topVertical.OriginalVertex2 = topVertical.Vertex2;

      word.AddSegment(topVertical);

      bottomVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      bottomVertical.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomVertical.OriginalVertex1 = bottomVertical.Vertex1;
      bottomVertical.OriginalVertex2 = bottomVertical.Vertex2;

      word.AddSegment(bottomVertical);

      // Half bar from (-7.5, 0) to (0, 0).
      topHorizontal.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      word.AddSegment(topHorizontal);
    }

    /// <summary>
    /// Builds a G from five strokes: the spine, the full y = 10 bar, a right side covering only y =
    /// 0 to 10 (points 12 to 10), an inward bar from (7.5, 0) to the centre, and the full y = -10
    /// bar. The right column between y = -10 and 0 stays open.
    /// </summary>
    public static void BuildG(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment horizontalMiddleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      // Spine from (-7.5, -10) to (-7.5, 10), the reverse of the endpoint order E and F use.
      topVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topVertical.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      topVertical.OriginalVertex1 = topVertical.Vertex1;
      topVertical.OriginalVertex2 = topVertical.Vertex2;

      word.AddSegment(topVertical);

      // Bar from (-7.5, 10) to (7.5, 10).
      bottomVertical.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      bottomVertical.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomVertical.OriginalVertex1 = bottomVertical.Vertex1;
      bottomVertical.OriginalVertex2 = bottomVertical.Vertex2;

      word.AddSegment(bottomVertical);

      // Right side from (7.5, 10) to (7.5, 0), half height.
      bottomHorizontal.Vertex1 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);
      bottomHorizontal.Vertex2 = new Vector2(tiePoints[10, 0], tiePoints[10, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomHorizontal.OriginalVertex1 = bottomHorizontal.Vertex1;
      bottomHorizontal.OriginalVertex2 = bottomHorizontal.Vertex2;

      word.AddSegment(bottomHorizontal);

      // Inward bar along y = 0, from (7.5, 0) to (0, 0).
      horizontalMiddleHorizontal.Vertex1 = new Vector2(tiePoints[10, 0], tiePoints[10, 1]);
      horizontalMiddleHorizontal.Vertex2 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);

      // Added to set originals referring to when GameInput is not used
      horizontalMiddleHorizontal.OriginalVertex1 = horizontalMiddleHorizontal.Vertex1;
      horizontalMiddleHorizontal.OriginalVertex2 = horizontalMiddleHorizontal.Vertex2;

      word.AddSegment(horizontalMiddleHorizontal);

      // Bar from (-7.5, -10) to (7.5, -10), added last of the five.
      topHorizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      word.AddSegment(topHorizontal);
    }

    /// <summary>
    /// Builds an H from two full-height sides (points 0–4 and 8–12) and a crossbar from point 2 to
    /// point 10.
    /// </summary>
    public static void BuildH(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment leftVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment rightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      leftVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      leftVertical.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      leftVertical.OriginalVertex1 = leftVertical.Vertex1;
      leftVertical.OriginalVertex2 = leftVertical.Vertex2;

      word.AddSegment(leftVertical);

      // The crossbar (-7.5, 0) to (7.5, 0) meets both sides at their midpoints.
      middleHorizontal.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[10, 0], tiePoints[10, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      word.AddSegment(middleHorizontal);

      rightVertical.Vertex1 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);
      rightVertical.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      rightVertical.OriginalVertex1 = rightVertical.Vertex1;
      rightVertical.OriginalVertex2 = rightVertical.Vertex2;

      word.AddSegment(rightVertical);
    }

    public static void BuildI(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment horizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment verticalInnerRightSide = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment verticalRightSide = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      horizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      horizontal.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      horizontal.OriginalVertex1 = horizontal.Vertex1;
      horizontal.OriginalVertex2 = horizontal.Vertex2;

      word.AddSegment(horizontal);

      // Stem from (0, -10) to (0, 10), 20 units long.
      verticalInnerRightSide.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      verticalInnerRightSide.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      verticalInnerRightSide.OriginalVertex1 = verticalInnerRightSide.Vertex1;
      verticalInnerRightSide.OriginalVertex2 = verticalInnerRightSide.Vertex2;

      word.AddSegment(verticalInnerRightSide);

      // Bar from (-7.5, 10) to (7.5, 10).
      verticalRightSide.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      verticalRightSide.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      verticalRightSide.OriginalVertex1 = verticalRightSide.Vertex1;
      verticalRightSide.OriginalVertex2 = verticalRightSide.Vertex2;

      word.AddSegment(verticalRightSide);
    }

    /// <summary>
    /// Builds a J from a full bar at y = -10, the middle-column stem, and a hook from the stem's
    /// end (0, 10) to the left column's end (-7.5, 10).
    /// </summary>
    public static void BuildJ(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment horizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment verticalRightSide = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment diagonalBottomLeft = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      horizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      horizontal.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      horizontal.OriginalVertex1 = horizontal.Vertex1;
      horizontal.OriginalVertex2 = horizontal.Vertex2;

      word.AddSegment(horizontal);

      verticalRightSide.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      verticalRightSide.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      verticalRightSide.OriginalVertex1 = verticalRightSide.Vertex1;
      verticalRightSide.OriginalVertex2 = verticalRightSide.Vertex2;

      word.AddSegment(verticalRightSide);

      // The hook runs along y = 10, so it is horizontal and half the bar's width.
      diagonalBottomLeft.Vertex1 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);
      diagonalBottomLeft.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      diagonalBottomLeft.OriginalVertex1 = diagonalBottomLeft.Vertex1;
      diagonalBottomLeft.OriginalVertex2 = diagonalBottomLeft.Vertex2;

      word.AddSegment(diagonalBottomLeft);
    }

    /// <summary>
    /// Builds a K from a spine and two arms that meet at the spine's midpoint (point 2). One arm
    /// comes from the corner (7.5, -10); the other goes out to the corner (7.5, 10).
    /// </summary>
    public static void BuildK(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment vertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      vertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      vertical.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      vertical.OriginalVertex1 = vertical.Vertex1;
      vertical.OriginalVertex2 = vertical.Vertex2;

      word.AddSegment(vertical);

      // Arm from (7.5, -10) to (-7.5, 0). Its second end is where the other arm starts.
      topDiagonal.Vertex1 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);
      topDiagonal.Vertex2 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);

      // Added to set originals referring to when GameInput is not used
      topDiagonal.OriginalVertex1 = topDiagonal.Vertex1;
      topDiagonal.OriginalVertex2 = topDiagonal.Vertex2;

      word.AddSegment(topDiagonal);

      // Arm from (-7.5, 0) to (7.5, 10). Each arm is 12.5 units long: sqrt(15² + 10²).
      bottomDiagonal.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      bottomDiagonal.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomDiagonal.OriginalVertex1 = bottomDiagonal.Vertex1;
      bottomDiagonal.OriginalVertex2 = bottomDiagonal.Vertex2;

      word.AddSegment(bottomDiagonal);
    }

    /// <summary>
    /// Builds an L from the spine and the y = 10 bar, which share the corner at point 4, (-7.5,
    /// 10).
    /// </summary>
    public static void BuildL(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment vertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment horizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      vertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      vertical.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      vertical.OriginalVertex1 = vertical.Vertex1;
      vertical.OriginalVertex2 = vertical.Vertex2;

      word.AddSegment(vertical);

      // Bar from (-7.5, 10) to (7.5, 10).
      horizontal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      horizontal.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      horizontal.OriginalVertex1 = horizontal.Vertex1;
      horizontal.OriginalVertex2 = horizontal.Vertex2;

      word.AddSegment(horizontal);
    }

    /// <summary>
    /// Builds an M as one chain of four strokes: the left side, a slant from (-7.5, -10) to the
    /// centre (point 6), a slant from the centre to (7.5, -10), and the right side. The vee reaches
    /// only halfway along the letter's height.
    /// </summary>
    public static void BuildM(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment leftDiagonalTop = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment leftDiagonalBottom = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment rightDiagonalTop = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment rightDiagonalBottom = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      leftDiagonalTop.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      leftDiagonalTop.Vertex2 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);

      // Added to set originals referring to when GameInput is not used
      leftDiagonalTop.OriginalVertex1 = leftDiagonalTop.Vertex1;
      leftDiagonalTop.OriginalVertex2 = leftDiagonalTop.Vertex2;

      word.AddSegment(leftDiagonalTop);

      // Slant from (-7.5, -10) to (0, 0), 12.5 units long.
      leftDiagonalBottom.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      leftDiagonalBottom.Vertex2 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);

      // Added to set originals referring to when GameInput is not used
      leftDiagonalBottom.OriginalVertex1 = leftDiagonalBottom.Vertex1;
      leftDiagonalBottom.OriginalVertex2 = leftDiagonalBottom.Vertex2;

      word.AddSegment(leftDiagonalBottom);

      // Slant from (0, 0) to (7.5, -10).
      rightDiagonalTop.Vertex1 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);
      rightDiagonalTop.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      rightDiagonalTop.OriginalVertex1 = rightDiagonalTop.Vertex1;
      rightDiagonalTop.OriginalVertex2 = rightDiagonalTop.Vertex2;

      word.AddSegment(rightDiagonalTop);

      // Right side from (7.5, -10) to (7.5, 10).
      rightDiagonalBottom.Vertex1 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);
      rightDiagonalBottom.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      rightDiagonalBottom.OriginalVertex1 = rightDiagonalBottom.Vertex1;
      rightDiagonalBottom.OriginalVertex2 = rightDiagonalBottom.Vertex2;

      word.AddSegment(rightDiagonalBottom);
    }

    /// <summary>
    /// Builds an N as a chain: the left side, a full diagonal from (-7.5, -10) to (7.5, 10), and
    /// the right side from there back to (7.5, -10).
    /// </summary>
    public static void BuildN(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment diagonalMiddle = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment verticalBottom = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      topDiagonal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      topDiagonal.Vertex2 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);

      // Added to set originals referring to when GameInput is not used
      topDiagonal.OriginalVertex1 = topDiagonal.Vertex1;
      topDiagonal.OriginalVertex2 = topDiagonal.Vertex2;

      word.AddSegment(topDiagonal);

      // Diagonal from (-7.5, -10) to (7.5, 10), exactly 25 units long with small false: sqrt(15² +
      // 20²).
      diagonalMiddle.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      diagonalMiddle.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      diagonalMiddle.OriginalVertex1 = diagonalMiddle.Vertex1;
      diagonalMiddle.OriginalVertex2 = diagonalMiddle.Vertex2;

      word.AddSegment(diagonalMiddle);

      // Right side, starting where the diagonal ended.
      verticalBottom.Vertex1 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);
      verticalBottom.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);
      // Added to set originals referring to when GameInput is not used
      verticalBottom.OriginalVertex1 = verticalBottom.Vertex1;
      verticalBottom.OriginalVertex2 = verticalBottom.Vertex2;

      word.AddSegment(verticalBottom);
    }

    /// <summary>
    /// Builds an O as a closed hexagon. Short sides on both outer columns run from y = -5 to y = 5,
    /// joined by slants to the middle column's ends (0, -10) and (0, 10). The four outer corners
    /// (points 0, 4, 8 and 12) are not used.
    /// </summary>
    public static void BuildO(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      // (-7.5, 5) to (-7.5, -5).
      topLeftDiagonal.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      topLeftDiagonal.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftDiagonal.OriginalVertex1 = topLeftDiagonal.Vertex1;
      topLeftDiagonal.OriginalVertex2 = topLeftDiagonal.Vertex2;

      word.AddSegment(topLeftDiagonal);

      // (-7.5, -5) to (0, -10). Each of the four slants is about 9.0 units long: sqrt(7.5² + 5²).
      bottomLeftDiagonal.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      bottomLeftDiagonal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomLeftDiagonal.OriginalVertex1 = bottomLeftDiagonal.Vertex1;
      bottomLeftDiagonal.OriginalVertex2 = bottomLeftDiagonal.Vertex2;

      word.AddSegment(bottomLeftDiagonal);

      // (0, -10) to (7.5, -5).
      bottomRightDiagonal.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      bottomRightDiagonal.Vertex2 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomRightDiagonal.OriginalVertex1 = bottomRightDiagonal.Vertex1;
      bottomRightDiagonal.OriginalVertex2 = bottomRightDiagonal.Vertex2;

      word.AddSegment(bottomRightDiagonal);

      // Right side from (7.5, -5) to (7.5, 5).
      topRightDiagonal.Vertex1 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);
      topRightDiagonal.Vertex2 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightDiagonal.OriginalVertex1 = topRightDiagonal.Vertex1;
      topRightDiagonal.OriginalVertex2 = topRightDiagonal.Vertex2;

      word.AddSegment(topRightDiagonal);

      // (7.5, 5) to (0, 10).
      bottomVertical.Vertex1 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);
      bottomVertical.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomVertical.OriginalVertex1 = bottomVertical.Vertex1;
      bottomVertical.OriginalVertex2 = bottomVertical.Vertex2;

      word.AddSegment(bottomVertical);

      // The last stroke returns from (0, 10) to (-7.5, 5), the first stroke's start, closing the
      // hexagon.
      topVertical.Vertex1 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);
      topVertical.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      topVertical.OriginalVertex1 = topVertical.Vertex1;
      topVertical.OriginalVertex2 = topVertical.Vertex2;

      word.AddSegment(topVertical);
    }

    /// <summary>
    /// Builds a P as a closed loop of five strokes: the spine, a half bar at y = -10, a slant out
    /// to (7.5, -5), a slant back to the centre (0, 0), and a half bar along y = 0 back to the
    /// spine. These are the first strokes of B's loop, closed at y = 0 instead of continuing into a
    /// second bowl.
    /// </summary>
    public static void BuildP(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment bottomLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      bottomLeftDiagonal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      bottomLeftDiagonal.Vertex2 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomLeftDiagonal.OriginalVertex1 = bottomLeftDiagonal.Vertex1;
      bottomLeftDiagonal.OriginalVertex2 = bottomLeftDiagonal.Vertex2;

      word.AddSegment(bottomLeftDiagonal);

      // Half bar from (-7.5, -10) to (0, -10).
      topLeftDiagonal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topLeftDiagonal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftDiagonal.OriginalVertex1 = topLeftDiagonal.Vertex1;
      topLeftDiagonal.OriginalVertex2 = topLeftDiagonal.Vertex2;

      word.AddSegment(topLeftDiagonal);

      topVertical.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      topVertical.Vertex2 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);

      // Added to set originals referring to when GameInput is not used
      topVertical.OriginalVertex1 = topVertical.Vertex1;
      topVertical.OriginalVertex2 = topVertical.Vertex2;

      word.AddSegment(topVertical);

      // Slant from (7.5, -5) back to the centre (0, 0).
      topRightDiagonal.Vertex1 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);
      topRightDiagonal.Vertex2 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightDiagonal.OriginalVertex1 = topRightDiagonal.Vertex1;
      topRightDiagonal.OriginalVertex2 = topRightDiagonal.Vertex2;

      word.AddSegment(topRightDiagonal);

      // (0, 0) to (-7.5, 0). This ends on the spine, which passes through point 2.
      middleHorizontal.Vertex1 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      word.AddSegment(middleHorizontal);
    }

    /// <summary>
    /// Builds a Q as the O hexagon plus a tail. The first six strokes are the same as O's, in the
    /// same order. A seventh runs from the corner (7.5, 10) to the centre (0, 0).
    /// </summary>
    public static void BuildQ(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment diagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      topLeftDiagonal.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      topLeftDiagonal.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftDiagonal.OriginalVertex1 = topLeftDiagonal.Vertex1;
      topLeftDiagonal.OriginalVertex2 = topLeftDiagonal.Vertex2;

      word.AddSegment(topLeftDiagonal);

      bottomLeftDiagonal.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      bottomLeftDiagonal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomLeftDiagonal.OriginalVertex1 = bottomLeftDiagonal.Vertex1;
      bottomLeftDiagonal.OriginalVertex2 = bottomLeftDiagonal.Vertex2;

      word.AddSegment(bottomLeftDiagonal);

      bottomRightDiagonal.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      bottomRightDiagonal.Vertex2 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomRightDiagonal.OriginalVertex1 = bottomRightDiagonal.Vertex1;
      bottomRightDiagonal.OriginalVertex2 = bottomRightDiagonal.Vertex2;

      word.AddSegment(bottomRightDiagonal);

      topRightDiagonal.Vertex1 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);
      topRightDiagonal.Vertex2 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightDiagonal.OriginalVertex1 = topRightDiagonal.Vertex1;
      topRightDiagonal.OriginalVertex2 = topRightDiagonal.Vertex2;

      word.AddSegment(topRightDiagonal);

      bottomVertical.Vertex1 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);
      bottomVertical.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomVertical.OriginalVertex1 = bottomVertical.Vertex1;
      bottomVertical.OriginalVertex2 = bottomVertical.Vertex2;

      word.AddSegment(bottomVertical);

      // Closes the hexagon at (-7.5, 5), as in O.
      topVertical.Vertex1 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);
      topVertical.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      topVertical.OriginalVertex1 = topVertical.Vertex1;
      topVertical.OriginalVertex2 = topVertical.Vertex2;

      word.AddSegment(topVertical);

      // Tail from (7.5, 10) to (0, 0). The corner lies outside the hexagon, so the tail crosses
      // the slant from (7.5, 5) to (0, 10) at about (5, 6.67).
      diagonal.Vertex1 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);
      diagonal.Vertex2 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);
      // Added to set originals referring to when GameInput is not used
      diagonal.OriginalVertex1 = diagonal.Vertex1;
      diagonal.OriginalVertex2 = diagonal.Vertex2;

      word.AddSegment(diagonal);
    }

    /// <summary>
    /// Builds an R as P plus a leg. It uses the same five-stroke loop, then adds a sixth stroke
    /// from the spine's midpoint (-7.5, 0) to the corner (7.5, 10).
    /// </summary>
    public static void BuildR(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment bottomLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      bottomLeftDiagonal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      bottomLeftDiagonal.Vertex2 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomLeftDiagonal.OriginalVertex1 = bottomLeftDiagonal.Vertex1;
      bottomLeftDiagonal.OriginalVertex2 = bottomLeftDiagonal.Vertex2;

      word.AddSegment(bottomLeftDiagonal);

      topLeftDiagonal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topLeftDiagonal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftDiagonal.OriginalVertex1 = topLeftDiagonal.Vertex1;
      topLeftDiagonal.OriginalVertex2 = topLeftDiagonal.Vertex2;

      word.AddSegment(topLeftDiagonal);

      topVertical.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      topVertical.Vertex2 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);

      // Added to set originals referring to when GameInput is not used
      topVertical.OriginalVertex1 = topVertical.Vertex1;
      topVertical.OriginalVertex2 = topVertical.Vertex2;

      word.AddSegment(topVertical);

      topRightDiagonal.Vertex1 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);
      topRightDiagonal.Vertex2 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightDiagonal.OriginalVertex1 = topRightDiagonal.Vertex1;
      topRightDiagonal.OriginalVertex2 = topRightDiagonal.Vertex2;

      word.AddSegment(topRightDiagonal);

      // (0, 0) to (-7.5, 0), closing the loop on the spine.
      middleHorizontal.Vertex1 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      word.AddSegment(middleHorizontal);

      // The leg starts at point 2, where the loop's last stroke ended, and is 18.0 units long:
      // sqrt(15² + 10²).
      bottomRightDiagonal.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      bottomRightDiagonal.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomRightDiagonal.OriginalVertex1 = bottomRightDiagonal.Vertex1;
      bottomRightDiagonal.OriginalVertex2 = bottomRightDiagonal.Vertex2;

      word.AddSegment(bottomRightDiagonal);
    }

    /// <summary>
    /// Builds an S as a chain of five strokes. It goes from (7.5, -5) to (0, -10), then to (-7.5,
    /// -5), across a long diagonal to (7.5, 5), then to (0, 10), and ends at (-7.5, 5).
    /// </summary>
    public static void BuildS(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomRightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      // First stroke, from (7.5, -5) to (0, -10).
      topLeftDiagonal.Vertex1 = new Vector2(tiePoints[9, 0], tiePoints[9, 1]);
      topLeftDiagonal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftDiagonal.OriginalVertex1 = topLeftDiagonal.Vertex1;
      topLeftDiagonal.OriginalVertex2 = topLeftDiagonal.Vertex2;

      word.AddSegment(topLeftDiagonal);

      // (0, -10) to (-7.5, -5).
      topRightDiagonal.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      topRightDiagonal.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightDiagonal.OriginalVertex1 = topRightDiagonal.Vertex1;
      topRightDiagonal.OriginalVertex2 = topRightDiagonal.Vertex2;

      word.AddSegment(topRightDiagonal);

      // Middle of the S, from (-7.5, -5) to (7.5, 5). Its ends are symmetric about the origin, so
      // it passes through the centre (0, 0).
      bottomRightDiagonal.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      bottomRightDiagonal.Vertex2 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomRightDiagonal.OriginalVertex1 = bottomRightDiagonal.Vertex1;
      bottomRightDiagonal.OriginalVertex2 = bottomRightDiagonal.Vertex2;

      word.AddSegment(bottomRightDiagonal);

      // (7.5, 5) to (0, 10).
      bottomLeftDiagonal.Vertex1 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);
      bottomLeftDiagonal.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomLeftDiagonal.OriginalVertex1 = bottomLeftDiagonal.Vertex1;
      bottomLeftDiagonal.OriginalVertex2 = bottomLeftDiagonal.Vertex2;

      word.AddSegment(bottomLeftDiagonal);

      // Last stroke, from (0, 10) to (-7.5, 5), the end point opposite the first stroke's start.
      middleHorizontal.Vertex1 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      word.AddSegment(middleHorizontal);
    }

    /// <summary>
    /// Builds a T from a full bar at y = -10 (points 0–8) and the full middle-column stem (points
    /// 5–7). The stem meets the bar at its midpoint, (0, -10).
    /// </summary>
    public static void BuildT(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment verticalMiddle = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      topHorizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      word.AddSegment(topHorizontal);

      verticalMiddle.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      verticalMiddle.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      verticalMiddle.OriginalVertex1 = verticalMiddle.Vertex1;
      verticalMiddle.OriginalVertex2 = verticalMiddle.Vertex2;

      word.AddSegment(verticalMiddle);
    }

    /// <summary>
    /// Builds a U as a chain: the left side from (-7.5, -10) to y = 5, a slant to the middle
    /// column's end (0, 10), a slant to (7.5, 5), and the right side to (7.5, -10).
    /// </summary>
    public static void BuildU(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment leftVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment leftBottomDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment rightBottomDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment rightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      leftVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      leftVertical.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      leftVertical.OriginalVertex1 = leftVertical.Vertex1;
      leftVertical.OriginalVertex2 = leftVertical.Vertex2;

      word.AddSegment(leftVertical);

      // Slant from (-7.5, 5) to (0, 10).
      leftBottomDiagonal.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      leftBottomDiagonal.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      leftBottomDiagonal.OriginalVertex1 = leftBottomDiagonal.Vertex1;
      leftBottomDiagonal.OriginalVertex2 = leftBottomDiagonal.Vertex2;

      word.AddSegment(leftBottomDiagonal);

      // Slant from (0, 10) to (7.5, 5).
      rightBottomDiagonal.Vertex1 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);
      rightBottomDiagonal.Vertex2 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);

      // Added to set originals referring to when GameInput is not used
      rightBottomDiagonal.OriginalVertex1 = rightBottomDiagonal.Vertex1;
      rightBottomDiagonal.OriginalVertex2 = rightBottomDiagonal.Vertex2;

      word.AddSegment(rightBottomDiagonal);

      // Right side from (7.5, 5) to (7.5, -10), the same 15 units as the left side.
      rightVertical.Vertex1 = new Vector2(tiePoints[11, 0], tiePoints[11, 1]);
      rightVertical.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      rightVertical.OriginalVertex1 = rightVertical.Vertex1;
      rightVertical.OriginalVertex2 = rightVertical.Vertex2;
      
      word.AddSegment(rightVertical);
    }

    /// <summary>
    /// Builds a V from two slants that meet at (0, 10), one from each corner at y = -10.
    /// </summary>
    public static void BuildV(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment leftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment rightDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      leftDiagonal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      // Slant from (-7.5, -10) to (0, 10), about 21.4 units long: sqrt(7.5² + 20²).
      leftDiagonal.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      leftDiagonal.OriginalVertex1 = leftDiagonal.Vertex1;
      leftDiagonal.OriginalVertex2 = leftDiagonal.Vertex2;

      word.AddSegment(leftDiagonal);

      rightDiagonal.Vertex1 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);
      // Slant from (0, 10) to (7.5, -10).
      rightDiagonal.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      rightDiagonal.OriginalVertex1 = rightDiagonal.Vertex1;
      rightDiagonal.OriginalVertex2 = rightDiagonal.Vertex2;

      word.AddSegment(rightDiagonal);
    }

    /// <summary>
    /// Builds a W as a chain: the left side, a slant from (-7.5, 10) to the centre (0, 0), a slant
    /// to (7.5, 10), and the right side. It is M reflected in y: each of M's points swaps with its
    /// partner at the opposite y.
    /// </summary>
    public static void BuildW(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment leftVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment leftBottomDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment rightBottomDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment rightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      leftVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      leftVertical.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      leftVertical.OriginalVertex1 = leftVertical.Vertex1;
      leftVertical.OriginalVertex2 = leftVertical.Vertex2;

      word.AddSegment(leftVertical);

      // Slant from (-7.5, 10) to (0, 0).
      leftBottomDiagonal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      leftBottomDiagonal.Vertex2 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);

      // Added to set originals referring to when GameInput is not used
      leftBottomDiagonal.OriginalVertex1 = leftBottomDiagonal.Vertex1;
      leftBottomDiagonal.OriginalVertex2 = leftBottomDiagonal.Vertex2;

      word.AddSegment(leftBottomDiagonal);

      // Slant from (0, 0) to (7.5, 10).
      rightBottomDiagonal.Vertex1 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);
      rightBottomDiagonal.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      rightBottomDiagonal.OriginalVertex1 = rightBottomDiagonal.Vertex1;
      rightBottomDiagonal.OriginalVertex2 = rightBottomDiagonal.Vertex2;

      word.AddSegment(rightBottomDiagonal);

      // Right side from (7.5, 10) to (7.5, -10).
      rightVertical.Vertex1 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);
      rightVertical.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      rightVertical.OriginalVertex1 = rightVertical.Vertex1;
      rightVertical.OriginalVertex2 = rightVertical.Vertex2;

      word.AddSegment(rightVertical);
    }

    /// <summary>
    /// Builds an X from the two corner-to-corner diagonals, points 0–12 and 4–8, which cross at the
    /// centre (0, 0).
    /// </summary>
    public static void BuildX(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment vertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment diagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      // Diagonal from (-7.5, -10) to (7.5, 10), 25 units long with small false.
      vertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      vertical.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      vertical.OriginalVertex1 = vertical.Vertex1;
      vertical.OriginalVertex2 = vertical.Vertex2;

      word.AddSegment(vertical);

      // Diagonal from (-7.5, 10) to (7.5, -10), the same length.
      diagonal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      diagonal.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      diagonal.OriginalVertex1 = diagonal.Vertex1;
      diagonal.OriginalVertex2 = diagonal.Vertex2;

      word.AddSegment(diagonal);
    }

    /// <summary>
    /// Builds a Y from three strokes that meet at the centre (0, 0). One comes from (-7.5, -10),
    /// one runs along the middle column to (0, 10), and one goes to (7.5, -10).
    /// </summary>
    public static void BuildY(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      topDiagonal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topDiagonal.Vertex2 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);

      // Added to set originals referring to when GameInput is not used
      topDiagonal.OriginalVertex1 = topDiagonal.Vertex1;
      topDiagonal.OriginalVertex2 = topDiagonal.Vertex2;

      word.AddSegment(topDiagonal);

      // Stroke from (0, 0) to (0, 10), half the middle column.
      bottomDiagonal.Vertex1 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);
      bottomDiagonal.Vertex2 = new Vector2(tiePoints[7, 0], tiePoints[7, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomDiagonal.OriginalVertex1 = bottomDiagonal.Vertex1;
      bottomDiagonal.OriginalVertex2 = bottomDiagonal.Vertex2;

      word.AddSegment(bottomDiagonal);

      // Stroke from (0, 0) to (7.5, -10).
      middleVertical.Vertex1 = new Vector2(tiePoints[6, 0], tiePoints[6, 1]);
      middleVertical.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      middleVertical.OriginalVertex1 = middleVertical.Vertex1;
      middleVertical.OriginalVertex2 = middleVertical.Vertex2;

      word.AddSegment(middleVertical);
    }

    /// <summary>
    /// Builds a Z as a chain: the bar at y = -10, a diagonal from (7.5, -10) to (-7.5, 10), and the
    /// bar at y = 10.
    /// </summary>
    public static void BuildZ(Entity word, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topLeftDiagonal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = LetterPoints(small, graphicsDevice);

      topHorizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      word.AddSegment(topHorizontal);

      // Diagonal from (7.5, -10) to (-7.5, 10), the reverse of X's second diagonal.
      topLeftDiagonal.Vertex1 = new Vector2(tiePoints[8, 0], tiePoints[8, 1]);
      topLeftDiagonal.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftDiagonal.OriginalVertex1 = topLeftDiagonal.Vertex1;
      topLeftDiagonal.OriginalVertex2 = topLeftDiagonal.Vertex2;

      word.AddSegment(topLeftDiagonal);

      bottomHorizontal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      bottomHorizontal.Vertex2 = new Vector2(tiePoints[12, 0], tiePoints[12, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomHorizontal.OriginalVertex1 = bottomHorizontal.Vertex1;
      bottomHorizontal.OriginalVertex2 = bottomHorizontal.Vertex2;

      word.AddSegment(bottomHorizontal);
    }

    /// <summary>
    /// Builds a 0 as a closed rectangle on its own six-point grid. The grid has two columns at x =
    /// -7.5 and x = 7.5, each with points at y = -10, 0 and 10. Every digit builder repeats this
    /// table inline, and its points coincide with letter points 0, 2, 4, 8, 10 and 12.
    /// </summary>
    public static void BuildZero(Entity digit, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment leftVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment rightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      // Six points: 0–2 are the left column and 3–5 the right column, each in increasing y.
      float[,] tiePoints = new float[6, 2];

      // Set up the points of the segment
      tiePoints[0, 0] = -ScaleX(7.5f, small, graphicsDevice.PreferredBackBufferHeight);
      // Point 0 is (-7.5, -10), or (-3.75, -5) when small. Every other point is written as an
      // offset from point 0.
      tiePoints[0, 1] = -ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = tiePoints[0, 0];
      // Points 1 and 2 are offset from point 0 by 10 and 20 in y. With small false that gives y =
      // 0 and y = 10; with small true the offsets halve to 5 and 10, giving y = 0 and y = 5.
      tiePoints[1, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 0] = tiePoints[0, 0];
      tiePoints[2, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);
      // Right column: an x offset of 15 (7.5 when small) lands on 7.5 or 3.75, so the grid stays
      // centred on x = 0 at both sizes.
      tiePoints[3, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 1] = tiePoints[0, 1];
      tiePoints[4, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[4, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);

      // Bar from (-7.5, -10) to (7.5, -10).
      topHorizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      digit.AddSegment(topHorizontal);

      // Left side from (-7.5, -10) to (-7.5, 10).
      leftVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      leftVertical.Vertex2 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);

      // Added to set originals referring to when GameInput is not used
      leftVertical.OriginalVertex1 = leftVertical.Vertex1;
      leftVertical.OriginalVertex2 = leftVertical.Vertex2;

      digit.AddSegment(leftVertical);

      // Points 2 and 5 both lie at y = 10, so this stroke is the bar at y = 10.
      rightVertical.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      rightVertical.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      rightVertical.OriginalVertex1 = rightVertical.Vertex1;
      rightVertical.OriginalVertex2 = rightVertical.Vertex2;

      digit.AddSegment(rightVertical);

      // Points 3 and 5 share x = 7.5, so this is the right side, and it closes the rectangle.
      bottomHorizontal.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      bottomHorizontal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomHorizontal.OriginalVertex1 = bottomHorizontal.Vertex1;
      bottomHorizontal.OriginalVertex2 = bottomHorizontal.Vertex2;

      digit.AddSegment(bottomHorizontal);
    }

    /// <summary>
    /// Builds a 1 as a single stroke along the right column, from (7.5, -10) to (7.5, 10).
    /// </summary>
    public static void BuildOne(Entity digit, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment rightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = new float[6, 2];

      // Set up the points of the segment
      tiePoints[0, 0] = -ScaleX(7.5f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[0, 1] = -ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = tiePoints[0, 0];
      tiePoints[1, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 0] = tiePoints[0, 0];
      tiePoints[2, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 1] = tiePoints[0, 1];
      tiePoints[4, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[4, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);

      // Placed on the right column rather than at x = 0, so a 1 sits at the same x as the right
      // sides of the other digits.
      rightVertical.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      rightVertical.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      rightVertical.OriginalVertex1 = rightVertical.Vertex1;
      rightVertical.OriginalVertex2 = rightVertical.Vertex2;

      digit.AddSegment(rightVertical);
    }

    /// <summary>
    /// Builds a 2 as one chain of five strokes: the bar at y = -10, the right side from y = -10 to
    /// 0, a middle bar running to the left column, the left side from y = 0 to 10, and the bar at y
    /// = 10.
    /// </summary>
    public static void BuildTwo(Entity digit, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomLeftVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = new float[6, 2];

      // Set up the points of the segment
      tiePoints[0, 0] = -ScaleX(7.5f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[0, 1] = -ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = tiePoints[0, 0];
      tiePoints[1, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 0] = tiePoints[0, 0];
      tiePoints[2, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 1] = tiePoints[0, 1];
      tiePoints[4, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[4, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);

      topHorizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      digit.AddSegment(topHorizontal);

      // (7.5, -10) to (7.5, 0).
      topRightVertical.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      topRightVertical.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightVertical.OriginalVertex1 = topRightVertical.Vertex1;
      topRightVertical.OriginalVertex2 = topRightVertical.Vertex2;

      digit.AddSegment(topRightVertical);

      // Middle bar from (7.5, 0) to (-7.5, 0).
      middleHorizontal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      digit.AddSegment(middleHorizontal);

      // (-7.5, 0) to (-7.5, 10).
      bottomLeftVertical.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      bottomLeftVertical.Vertex2 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomLeftVertical.OriginalVertex1 = bottomLeftVertical.Vertex1;
      bottomLeftVertical.OriginalVertex2 = bottomLeftVertical.Vertex2;

      digit.AddSegment(bottomLeftVertical);

      // Bar from (-7.5, 10) to (7.5, 10).
      bottomHorizontal.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      bottomHorizontal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomHorizontal.OriginalVertex1 = bottomHorizontal.Vertex1;
      bottomHorizontal.OriginalVertex2 = bottomHorizontal.Vertex2;

      digit.AddSegment(bottomHorizontal);
    }

    /// <summary>
    /// Builds a 3 from the right side, split in two at y = 0, and three bars. The middle bar starts
    /// at the right side's midpoint (point 4) and runs to the left column.
    /// </summary>
    public static void BuildThree(Entity digit, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomRightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = new float[6, 2];

      // Set up the points of the segment
      tiePoints[0, 0] = -ScaleX(7.5f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[0, 1] = -ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = tiePoints[0, 0];
      tiePoints[1, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 0] = tiePoints[0, 0];
      tiePoints[2, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 1] = tiePoints[0, 1];
      tiePoints[4, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[4, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);

      topHorizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      digit.AddSegment(topHorizontal);

      // (7.5, -10) to (7.5, 0).
      topRightVertical.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      topRightVertical.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightVertical.OriginalVertex1 = topRightVertical.Vertex1;
      topRightVertical.OriginalVertex2 = topRightVertical.Vertex2;

      digit.AddSegment(topRightVertical);

      middleHorizontal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      digit.AddSegment(middleHorizontal);

      // (7.5, 0) to (7.5, 10), continuing the right side from where the first half ended.
      bottomRightVertical.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      bottomRightVertical.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomRightVertical.OriginalVertex1 = bottomRightVertical.Vertex1;
      bottomRightVertical.OriginalVertex2 = bottomRightVertical.Vertex2;

      digit.AddSegment(bottomRightVertical);

      // Bar from (-7.5, 10) to (7.5, 10), meeting the right side's end.
      bottomHorizontal.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      bottomHorizontal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomHorizontal.OriginalVertex1 = bottomHorizontal.Vertex1;
      bottomHorizontal.OriginalVertex2 = bottomHorizontal.Vertex2;

      digit.AddSegment(bottomHorizontal);
    }

    /// <summary>
    /// Builds a 4 from the left side between y = -10 and 0, the full right side, and a middle bar
    /// that joins them at y = 0.
    /// </summary>
    public static void BuildFour(Entity digit, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topLeftVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = new float[6, 2];

      // Set up the points of the segment
      tiePoints[0, 0] = -ScaleX(7.5f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[0, 1] = -ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = tiePoints[0, 0];
      tiePoints[1, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 0] = tiePoints[0, 0];
      tiePoints[2, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 1] = tiePoints[0, 1];
      tiePoints[4, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[4, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);

      // (-7.5, -10) to (-7.5, 0).
      topLeftVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topLeftVertical.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftVertical.OriginalVertex1 = topLeftVertical.Vertex1;
      topLeftVertical.OriginalVertex2 = topLeftVertical.Vertex2;

      digit.AddSegment(topLeftVertical);

      topRightVertical.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      topRightVertical.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightVertical.OriginalVertex1 = topRightVertical.Vertex1;
      topRightVertical.OriginalVertex2 = topRightVertical.Vertex2;

      digit.AddSegment(topRightVertical);

      // Bar from (7.5, 0) to (-7.5, 0), ending where the left stroke ends.
      middleHorizontal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      digit.AddSegment(middleHorizontal);
    }

    /// <summary>
    /// Builds a 5 as a chain: the bar at y = -10, the left side from y = -10 to 0, the middle bar,
    /// the right side from y = 0 to 10, and the bar at y = 10 running back to the left column.
    /// </summary>
    public static void BuildFive(Entity digit, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topLeftVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomRightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = new float[6, 2];

      // Set up the points of the segment
      tiePoints[0, 0] = -ScaleX(7.5f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[0, 1] = -ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = tiePoints[0, 0];
      tiePoints[1, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 0] = tiePoints[0, 0];
      tiePoints[2, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 1] = tiePoints[0, 1];
      tiePoints[4, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[4, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);

      topHorizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      digit.AddSegment(topHorizontal);

      // (-7.5, -10) to (-7.5, 0).
      topLeftVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topLeftVertical.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftVertical.OriginalVertex1 = topLeftVertical.Vertex1;
      topLeftVertical.OriginalVertex2 = topLeftVertical.Vertex2;

      digit.AddSegment(topLeftVertical);

      // (-7.5, 0) to (7.5, 0).
      middleHorizontal.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      digit.AddSegment(middleHorizontal);

      // (7.5, 0) to (7.5, 10).
      bottomRightVertical.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      bottomRightVertical.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomRightVertical.OriginalVertex1 = bottomRightVertical.Vertex1;
      bottomRightVertical.OriginalVertex2 = bottomRightVertical.Vertex2;

      digit.AddSegment(bottomRightVertical);

      // (7.5, 10) to (-7.5, 10).
      bottomHorizontal.Vertex1 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);
      bottomHorizontal.Vertex2 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomHorizontal.OriginalVertex1 = bottomHorizontal.Vertex1;
      bottomHorizontal.OriginalVertex2 = bottomHorizontal.Vertex2;

      digit.AddSegment(bottomHorizontal);
    }

    /// <summary>
    /// Builds a 6 from the full left side, the bar at y = 10, the right side between y = 0 and 10,
    /// and the middle bar. No stroke is drawn at y = -10.
    /// </summary>
    public static void BuildSix(Entity digit, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topLeftVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomLeftVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = new float[6, 2];

      // Set up the points of the segment
      tiePoints[0, 0] = -ScaleX(7.5f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[0, 1] = -ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = tiePoints[0, 0];
      tiePoints[1, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 0] = tiePoints[0, 0];
      tiePoints[2, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 1] = tiePoints[0, 1];
      tiePoints[4, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[4, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);

      // Left side from (-7.5, -10) to (-7.5, 10).
      topLeftVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topLeftVertical.Vertex2 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftVertical.OriginalVertex1 = topLeftVertical.Vertex1;
      topLeftVertical.OriginalVertex2 = topLeftVertical.Vertex2;

      digit.AddSegment(topLeftVertical);

      // Points 2 and 5 share y = 10, so this is the bar at y = 10.
      bottomLeftVertical.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      bottomLeftVertical.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomLeftVertical.OriginalVertex1 = bottomLeftVertical.Vertex1;
      bottomLeftVertical.OriginalVertex2 = bottomLeftVertical.Vertex2;

      digit.AddSegment(bottomLeftVertical);

      // (7.5, 0) to (7.5, 10), half of the right column.
      bottomHorizontal.Vertex1 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);
      bottomHorizontal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomHorizontal.OriginalVertex1 = bottomHorizontal.Vertex1;
      bottomHorizontal.OriginalVertex2 = bottomHorizontal.Vertex2;

      digit.AddSegment(bottomHorizontal);

      // Middle bar from (-7.5, 0) to (7.5, 0).
      middleHorizontal.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      digit.AddSegment(middleHorizontal);
    }

    /// <summary>
    /// Builds a 7 from the bar at y = -10 and the full right side, which meet at (7.5, -10).
    /// </summary>
    public static void BuildSeven(Entity digit, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment rightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = new float[6, 2];

      // Set up the points of the segment
      tiePoints[0, 0] = -ScaleX(7.5f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[0, 1] = -ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = tiePoints[0, 0];
      tiePoints[1, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 0] = tiePoints[0, 0];
      tiePoints[2, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 1] = tiePoints[0, 1];
      tiePoints[4, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[4, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);

      topHorizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      digit.AddSegment(topHorizontal);

      rightVertical.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      rightVertical.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      rightVertical.OriginalVertex1 = rightVertical.Vertex1;
      rightVertical.OriginalVertex2 = rightVertical.Vertex2;

      digit.AddSegment(rightVertical);
    }

    /// <summary>
    /// Builds an 8 from both full sides and all three bars: the rectangle of 0 plus a middle bar at
    /// y = 0.
    /// </summary>
    public static void BuildEight(Entity digit, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment bottomHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topLeftVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = new float[6, 2];

      // Set up the points of the segment
      tiePoints[0, 0] = -ScaleX(7.5f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[0, 1] = -ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = tiePoints[0, 0];
      tiePoints[1, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 0] = tiePoints[0, 0];
      tiePoints[2, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 1] = tiePoints[0, 1];
      tiePoints[4, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[4, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);

      topLeftVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topLeftVertical.Vertex2 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftVertical.OriginalVertex1 = topLeftVertical.Vertex1;
      topLeftVertical.OriginalVertex2 = topLeftVertical.Vertex2;

      digit.AddSegment(topLeftVertical);

      topRightVertical.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      topRightVertical.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightVertical.OriginalVertex1 = topRightVertical.Vertex1;
      topRightVertical.OriginalVertex2 = topRightVertical.Vertex2;

      digit.AddSegment(topRightVertical);

      topHorizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      digit.AddSegment(topHorizontal);

      // Middle bar from (-7.5, 0) to (7.5, 0). It touches both sides at their midpoints.
      middleHorizontal.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      digit.AddSegment(middleHorizontal);

      bottomHorizontal.Vertex1 = new Vector2(tiePoints[2, 0], tiePoints[2, 1]);
      bottomHorizontal.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      bottomHorizontal.OriginalVertex1 = bottomHorizontal.Vertex1;
      bottomHorizontal.OriginalVertex2 = bottomHorizontal.Vertex2;

      digit.AddSegment(bottomHorizontal);
    }

    /// <summary>
    /// Builds a 9 from the bar at y = -10, the left side between y = -10 and 0, the middle bar and
    /// the full right side.
    /// </summary>
    public static void BuildNine(Entity digit, bool small, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vecDec)
    {
      Segment topHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topLeftVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment middleHorizontal = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);
      Segment topRightVertical = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vecDec);

      float[,] tiePoints = new float[6, 2];

      // Set up the points of the segment
      tiePoints[0, 0] = -ScaleX(7.5f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[0, 1] = -ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[1, 0] = tiePoints[0, 0];
      tiePoints[1, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[2, 0] = tiePoints[0, 0];
      tiePoints[2, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[3, 1] = tiePoints[0, 1];
      tiePoints[4, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[4, 1] = tiePoints[0, 1] + ScaleY(10f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 0] = tiePoints[0, 0] + ScaleX(15f, small, graphicsDevice.PreferredBackBufferHeight);
      tiePoints[5, 1] = tiePoints[0, 1] + ScaleY(20f, small, graphicsDevice.PreferredBackBufferHeight);

      topHorizontal.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topHorizontal.Vertex2 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);

      // Added to set originals referring to when GameInput is not used
      topHorizontal.OriginalVertex1 = topHorizontal.Vertex1;
      topHorizontal.OriginalVertex2 = topHorizontal.Vertex2;

      digit.AddSegment(topHorizontal);

      topLeftVertical.Vertex1 = new Vector2(tiePoints[0, 0], tiePoints[0, 1]);
      topLeftVertical.Vertex2 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);

      // Added to set originals referring to when GameInput is not used
      topLeftVertical.OriginalVertex1 = topLeftVertical.Vertex1;
      topLeftVertical.OriginalVertex2 = topLeftVertical.Vertex2;

      digit.AddSegment(topLeftVertical);

      // Middle bar from (-7.5, 0) to (7.5, 0), ending on the full right side.
      middleHorizontal.Vertex1 = new Vector2(tiePoints[1, 0], tiePoints[1, 1]);
      middleHorizontal.Vertex2 = new Vector2(tiePoints[4, 0], tiePoints[4, 1]);

      // Added to set originals referring to when GameInput is not used
      middleHorizontal.OriginalVertex1 = middleHorizontal.Vertex1;
      middleHorizontal.OriginalVertex2 = middleHorizontal.Vertex2;

      digit.AddSegment(middleHorizontal);

      topRightVertical.Vertex1 = new Vector2(tiePoints[3, 0], tiePoints[3, 1]);
      topRightVertical.Vertex2 = new Vector2(tiePoints[5, 0], tiePoints[5, 1]);

      // Added to set originals referring to when GameInput is not used
      topRightVertical.OriginalVertex1 = topRightVertical.Vertex1;
      topRightVertical.OriginalVertex2 = topRightVertical.Vertex2;

      digit.AddSegment(topRightVertical);
    }

    // Enemy points - a 5 by 5 grid of points, row by row from the top left,
    // that the enemy segments are built from
    private static float[,] EnemyPoints(GraphicsDeviceManager graphicsDevice)
    {
      // The index of a point is row * 5 + column. Index 0 is (-10, -10), index 12 is the centre
      // (0, 0) and index 24 is (10, 10). An index outside 0–24 is out of range.
      float[,] tiePoints = new float[25, 2];

      // With small false the steps are 10 and 5 units, so the grid spans -10 to 10 on both axes in
      // steps of 5.
      float outerX = ScaleX(10f, false, graphicsDevice.PreferredBackBufferHeight);
      float innerX = ScaleX(5f, false, graphicsDevice.PreferredBackBufferHeight);
      float outerY = ScaleY(10f, false, graphicsDevice.PreferredBackBufferHeight);
      float innerY = ScaleY(5f, false, graphicsDevice.PreferredBackBufferHeight);

      // Columns and rows use the same five values, so the grid is square and symmetric about the
      // origin.
      float[] columns = { -outerX, -innerX, 0, innerX, outerX };
      float[] rows = { -outerY, -innerY, 0, innerY, outerY };

      for (int row = 0; row < 5; row++)
      {
        for (int column = 0; column < 5; column++)
        {
          // Example: row 1, column 2 goes to index 7 and gets x = 0, y = -5.
          tiePoints[row * 5 + column, 0] = columns[column];
          tiePoints[row * 5 + column, 1] = rows[row];
        }
      }

      return (tiePoints);
    }

    /// <summary>
    /// Builds an enemy outline from up to twelve strokes, each given as two indices into the 5×5
    /// enemy grid. The 24 indices are packed in order into one array, so stroke n uses entries 2n-2
    /// and 2n-1. A stroke whose two indices are equal is skipped. This builder passes an x offset
    /// of 15, which moves the whole shape 15 units along x.
    /// </summary>
    public static void BuildCircleoid(Entity enemy, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vertexDec,
      int segment1Vertex1Point, int segment1Vertex2Point,
      int segment2Vertex1Point, int segment2Vertex2Point,
      int segment3Vertex1Point, int segment3Vertex2Point,
      int segment4Vertex1Point, int segment4Vertex2Point,
      int segment5Vertex1Point, int segment5Vertex2Point,
      int segment6Vertex1Point, int segment6Vertex2Point,
      int segment7Vertex1Point, int segment7Vertex2Point,
      int segment8Vertex1Point, int segment8Vertex2Point,
      int segment9Vertex1Point, int segment9Vertex2Point,
      int segment10Vertex1Point, int segment10Vertex2Point,
      int segment11Vertex1Point, int segment11Vertex2Point,
      int segment12Vertex1Point, int segment12Vertex2Point)
    {
      // Twelve slots, one per possible stroke. SetupSegments fills only the slots it builds;
      // skipped strokes leave theirs null.
      Segment[] segmentArray = new Segment[12];
      // The order of the entries matters: SetupSegments reads them in pairs from the start, and
      // each pair becomes one stroke's first and second end.
      int[] points = { segment1Vertex1Point, segment1Vertex2Point,
                       segment2Vertex1Point, segment2Vertex2Point,
                       segment3Vertex1Point, segment3Vertex2Point,
                       segment4Vertex1Point, segment4Vertex2Point,
                       segment5Vertex1Point, segment5Vertex2Point,
                       segment6Vertex1Point, segment6Vertex2Point,
                       segment7Vertex1Point, segment7Vertex2Point,
                       segment8Vertex1Point, segment8Vertex2Point,
                       segment9Vertex1Point, segment9Vertex2Point,
                       segment10Vertex1Point, segment10Vertex2Point,
                       segment11Vertex1Point, segment11Vertex2Point,
                       segment12Vertex1Point, segment12Vertex2Point };

      // 15f adds 15 to every grid x, so the columns become 5, 10, 15, 20 and 25 while the rows are
      // unchanged.
      SetupSegments(enemy, graphicsDevice, basicEffect, segmentArray, points, 15f, vertexDec);
    }

    /// <summary>
    /// Uses the same packing as BuildCircleoid but with no x offset, so the outline stays centred
    /// on the origin.
    /// </summary>
    public static void BuildDiveoid(Entity enemy, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vertexDec,
      int segment1Vertex1Point, int segment1Vertex2Point,
      int segment2Vertex1Point, int segment2Vertex2Point,
      int segment3Vertex1Point, int segment3Vertex2Point,
      int segment4Vertex1Point, int segment4Vertex2Point,
      int segment5Vertex1Point, int segment5Vertex2Point,
      int segment6Vertex1Point, int segment6Vertex2Point,
      int segment7Vertex1Point, int segment7Vertex2Point,
      int segment8Vertex1Point, int segment8Vertex2Point,
      int segment9Vertex1Point, int segment9Vertex2Point,
      int segment10Vertex1Point, int segment10Vertex2Point,
      int segment11Vertex1Point, int segment11Vertex2Point,
      int segment12Vertex1Point, int segment12Vertex2Point)
    {
      Segment[] segmentArray = new Segment[12];
      int[] points = { segment1Vertex1Point, segment1Vertex2Point,
                       segment2Vertex1Point, segment2Vertex2Point,
                       segment3Vertex1Point, segment3Vertex2Point,
                       segment4Vertex1Point, segment4Vertex2Point,
                       segment5Vertex1Point, segment5Vertex2Point,
                       segment6Vertex1Point, segment6Vertex2Point,
                       segment7Vertex1Point, segment7Vertex2Point,
                       segment8Vertex1Point, segment8Vertex2Point,
                       segment9Vertex1Point, segment9Vertex2Point,
                       segment10Vertex1Point, segment10Vertex2Point,
                       segment11Vertex1Point, segment11Vertex2Point,
                       segment12Vertex1Point, segment12Vertex2Point };

      // 0f makes SetupSegments skip its offset loop.
      SetupSegments(enemy, graphicsDevice, basicEffect, segmentArray, points, 0f, vertexDec);
    }

    /// <summary>
    /// Zero-offset enemy builder. As in BuildDiveoid, the shape depends only on the 24 indices
    /// passed in.
    /// </summary>
    public static void BuildDodgeoid(Entity enemy, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vertexDec,
      int segment1Vertex1Point, int segment1Vertex2Point,
      int segment2Vertex1Point, int segment2Vertex2Point,
      int segment3Vertex1Point, int segment3Vertex2Point,
      int segment4Vertex1Point, int segment4Vertex2Point,
      int segment5Vertex1Point, int segment5Vertex2Point,
      int segment6Vertex1Point, int segment6Vertex2Point,
      int segment7Vertex1Point, int segment7Vertex2Point,
      int segment8Vertex1Point, int segment8Vertex2Point,
      int segment9Vertex1Point, int segment9Vertex2Point,
      int segment10Vertex1Point, int segment10Vertex2Point,
      int segment11Vertex1Point, int segment11Vertex2Point,
      int segment12Vertex1Point, int segment12Vertex2Point)
    {
      Segment[] segmentArray = new Segment[12];
      int[] points = { segment1Vertex1Point, segment1Vertex2Point,
                       segment2Vertex1Point, segment2Vertex2Point,
                       segment3Vertex1Point, segment3Vertex2Point,
                       segment4Vertex1Point, segment4Vertex2Point,
                       segment5Vertex1Point, segment5Vertex2Point,
                       segment6Vertex1Point, segment6Vertex2Point,
                       segment7Vertex1Point, segment7Vertex2Point,
                       segment8Vertex1Point, segment8Vertex2Point,
                       segment9Vertex1Point, segment9Vertex2Point,
                       segment10Vertex1Point, segment10Vertex2Point,
                       segment11Vertex1Point, segment11Vertex2Point,
                       segment12Vertex1Point, segment12Vertex2Point };

      // Stroke n is built from grid points points[2n-2] and points[2n-1]. For example, the pair 0,
      // 4 gives a stroke from (-10, -10) to (10, -10).
      SetupSegments(enemy, graphicsDevice, basicEffect, segmentArray, points, 0f, vertexDec);
    }

    /// <summary>
    /// Zero-offset enemy builder. To leave a stroke out, the caller repeats one index for both of
    /// its ends, for example 12, 12.
    /// </summary>
    public static void BuildTrackoid(Entity enemy, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vertexDec,
      int segment1Vertex1Point, int segment1Vertex2Point,
      int segment2Vertex1Point, int segment2Vertex2Point,
      int segment3Vertex1Point, int segment3Vertex2Point,
      int segment4Vertex1Point, int segment4Vertex2Point,
      int segment5Vertex1Point, int segment5Vertex2Point,
      int segment6Vertex1Point, int segment6Vertex2Point,
      int segment7Vertex1Point, int segment7Vertex2Point,
      int segment8Vertex1Point, int segment8Vertex2Point,
      int segment9Vertex1Point, int segment9Vertex2Point,
      int segment10Vertex1Point, int segment10Vertex2Point,
      int segment11Vertex1Point, int segment11Vertex2Point,
      int segment12Vertex1Point, int segment12Vertex2Point)
    {
      Segment[] segmentArray = new Segment[12];
      int[] points = { segment1Vertex1Point, segment1Vertex2Point,
                       segment2Vertex1Point, segment2Vertex2Point,
                       segment3Vertex1Point, segment3Vertex2Point,
                       segment4Vertex1Point, segment4Vertex2Point,
                       segment5Vertex1Point, segment5Vertex2Point,
                       segment6Vertex1Point, segment6Vertex2Point,
                       segment7Vertex1Point, segment7Vertex2Point,
                       segment8Vertex1Point, segment8Vertex2Point,
                       segment9Vertex1Point, segment9Vertex2Point,
                       segment10Vertex1Point, segment10Vertex2Point,
                       segment11Vertex1Point, segment11Vertex2Point,
                       segment12Vertex1Point, segment12Vertex2Point };

      // With offset 0 the grid is used as built, spanning -10 to 10 in both x and y.
      SetupSegments(enemy, graphicsDevice, basicEffect, segmentArray, points, 0f, vertexDec);
    }

    /// <summary>
    /// Zero-offset enemy builder. Strokes are added in argument order, and any stroke whose two
    /// indices match is skipped.
    /// </summary>
    public static void BuildWanderoid(Entity enemy, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect, VertexDeclaration vertexDec,
      int segment1Vertex1Point, int segment1Vertex2Point,
      int segment2Vertex1Point, int segment2Vertex2Point,
      int segment3Vertex1Point, int segment3Vertex2Point,
      int segment4Vertex1Point, int segment4Vertex2Point,
      int segment5Vertex1Point, int segment5Vertex2Point,
      int segment6Vertex1Point, int segment6Vertex2Point,
      int segment7Vertex1Point, int segment7Vertex2Point,
      int segment8Vertex1Point, int segment8Vertex2Point,
      int segment9Vertex1Point, int segment9Vertex2Point,
      int segment10Vertex1Point, int segment10Vertex2Point,
      int segment11Vertex1Point, int segment11Vertex2Point,
      int segment12Vertex1Point, int segment12Vertex2Point)
    {
      Segment[] segmentArray = new Segment[12];
      int[] points = { segment1Vertex1Point, segment1Vertex2Point,
                       segment2Vertex1Point, segment2Vertex2Point,
                       segment3Vertex1Point, segment3Vertex2Point,
                       segment4Vertex1Point, segment4Vertex2Point,
                       segment5Vertex1Point, segment5Vertex2Point,
                       segment6Vertex1Point, segment6Vertex2Point,
                       segment7Vertex1Point, segment7Vertex2Point,
                       segment8Vertex1Point, segment8Vertex2Point,
                       segment9Vertex1Point, segment9Vertex2Point,
                       segment10Vertex1Point, segment10Vertex2Point,
                       segment11Vertex1Point, segment11Vertex2Point,
                       segment12Vertex1Point, segment12Vertex2Point };

      // Produces the same result as BuildTrackoid for the same 24 indices.
      SetupSegments(enemy, graphicsDevice, basicEffect, segmentArray, points, 0f, vertexDec);
    }

    /// <summary>
    /// Turns index pairs into Segments on the enemy. count moves two entries through points for
    /// every stroke, whether or not the stroke is built, so at the top of each pass it equals twice
    /// count2. points must hold at least twice as many entries as segmentArray has slots, each
    /// entry between 0 and 24.
    /// </summary>
    private static void SetupSegments(Entity enemy, GraphicsDeviceManager graphicsDevice, BasicEffect basicEffect,
      Segment[] segmentArray, int[] points, float offSet, VertexDeclaration vertexDec)
    {
      // A new grid is allocated for each call, so the offset applied below does not carry over to
      // another enemy.
      float[,] tiePoints = EnemyPoints(graphicsDevice);
      int count = 0;

      // If there is to be an offset then apply it

      if (offSet != 0)
      {
        // Length of a [25, 2] array counts all 50 elements, so halving it gives the 25 points.
        // Only x is shifted; y is left as it is.
        for (int count2 = 0; count2 < tiePoints.Length / 2; count2++)
        {
          tiePoints[count2, 0] += offSet;
        }
      }

      // Example: points beginning 0, 4, 12, 12 give a first stroke from (-10, -10) to (10, -10)
      // and skip the second, leaving segmentArray[1] null.
      for (int count2 = 0; count2 < segmentArray.Length; count2++)
      {
        // Equal indices mark an empty stroke, so no segment from a point to itself is ever
        // created.
        if (points[count] != points[count + 1])
        {
          // The segment is created only inside this branch, so a skipped stroke allocates nothing.
          segmentArray[count2] = new Segment(graphicsDevice.GraphicsDevice, basicEffect, vertexDec);
          // C# evaluates arguments left to right, and the postfix increment returns the old value.
          // Both arguments therefore read points[count] at the same index, so x and y come from
          // one grid point, and count then moves to the stroke's second index.
          segmentArray[count2].Vertex1 = new Vector2(tiePoints[points[count], 0], tiePoints[points[count++], 1]);
          // The same pattern for the second end. After this line count has advanced by two,
          // matching the else branch.
          segmentArray[count2].Vertex2 = new Vector2(tiePoints[points[count], 0], tiePoints[points[count++], 1]);

          // Added to set originals referring to when GameInput is not used
          segmentArray[count2].OriginalVertex1 = segmentArray[count2].Vertex1;
          segmentArray[count2].OriginalVertex2 = segmentArray[count2].Vertex2;

          // Only built strokes are added, in argument order. A skipped pair adds nothing to the
          // enemy.
          enemy.AddSegment(segmentArray[count2]);
        }
        else
        {
          // Unused segment, move on to the next pair of points
          count += 2;
        }
      }
    }
  }
}
