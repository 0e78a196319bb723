using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SegmentEngine.GameEngine
{
    /// <summary>
    /// Lines put together between Begin and End, and handed to the SegmentBuffer at End.
    /// </summary>
    public class Shape
    {
        private readonly List<VertexPositionColor> vertices = new List<VertexPositionColor>();
        private PrimitiveType primitiveType = PrimitiveType.LineList;

        public Shape(GraphicsDevice device, BasicEffect effect, VertexDeclaration vertexDeclaration)
        {
        }

        public void Begin(PrimitiveType type)
        {
            primitiveType = type;
            vertices.Clear();
        }

        public void AddVertex(Vector2 position, Color color)
        {
            vertices.Add(new VertexPositionColor(new Vector3(position, 0), color));
        }

        /// <summary>
        /// A line list takes the vertices in pairs; a line strip joins each vertex to the next.
        /// </summary>
        public void End()
        {
            int step = primitiveType == PrimitiveType.LineStrip ? 1 : 2;
            for (int i = 0; i + 1 < vertices.Count; i += step)
            {
                SegmentBuffer.AddLine(vertices[i], vertices[i + 1]);
            }
            vertices.Clear();
        }
    }
}
