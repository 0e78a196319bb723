using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace SegmentEngine.GameEngine
{
    /// <summary>
    /// Collects every line drawn in a frame and renders them together in one call, once the screens
    /// have drawn. Nothing else touches the device.
    /// </summary>
    public static class SegmentBuffer
    {
        private static readonly List<VertexPositionColor> vertices = new List<VertexPositionColor>();

        public static GraphicsDevice Device { get; set; }
        public static VertexDeclaration VertexDeclaration { get; set; }
        public static BasicEffect Effect { get; set; }

        /// <summary>
        /// The number of lines queued since the last Render.
        /// </summary>
        public static int Count { get { return vertices.Count / 2; } }

        public static void Initialize()
        {
            vertices.Clear();
        }

        public static void AddLine(VertexPositionColor start, VertexPositionColor end)
        {
            vertices.Add(start);
            vertices.Add(end);
        }

        /// <summary>
        /// Draws the queued lines with the effect, then empties the buffer.
        /// </summary>
        public static void Render()
        {
            if (vertices.Count > 0 && Device != null && Effect != null && !Effect.IsDisposed)
            {
                VertexPositionColor[] lines = vertices.ToArray();
                foreach (EffectPass pass in Effect.CurrentTechnique.Passes)
                {
                    pass.Apply();
                    Device.DrawUserPrimitives(PrimitiveType.LineList, lines, 0, lines.Length / 2, VertexDeclaration);
                }
            }
            vertices.Clear();
        }
    }
}
