using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SegmentEngine.GameEngine
{
    /// <summary>
    /// One line. The original vertices hold its shape; an Entity places the vertices from them,
    /// while a segment standing alone keeps the vertices it is given.
    /// </summary>
    public class Segment : SceneItem
    {
        private Shape shape;

        public Segment(GraphicsDevice device, BasicEffect effect, VertexDeclaration vertexDeclaration)
        {
            shape = new Shape(device, effect, vertexDeclaration);
            Color = Color.White;
        }

        public Vector2 Vertex1 { get; set; }
        public Vector2 Vertex2 { get; set; }
        public Vector2 OriginalVertex1 { get; set; }
        public Vector2 OriginalVertex2 { get; set; }
        public Color Color { get; set; }
        public Vector2 Direction { get; set; }
        public float Rotation { get; set; }
        public bool Collision { get; set; }

        /// <summary>
        /// Puts the line into this frame's buffer; nothing once the shape is released.
        /// </summary>
        public void Draw()
        {
            if (shape == null)
            {
                return;
            }
            shape.Begin(PrimitiveType.LineList);
            shape.AddVertex(Vertex1, Color);
            shape.AddVertex(Vertex2, Color);
            shape.End();
        }

        public void DeleteShape()
        {
            shape = null;
        }
    }

    /// <summary>
    /// A wall of the play field, flagged with the side it stands on.
    /// </summary>
    public class BoundarySegment : Segment
    {
        public BoundarySegment(GraphicsDevice device, BasicEffect effect, VertexDeclaration vertexDeclaration)
            : base(device, effect, vertexDeclaration)
        {
        }

        public bool LeftSegment { get; set; }
        public bool RightSegment { get; set; }
        public bool TopSegment { get; set; }
        public bool BottomSegment { get; set; }
    }
}
