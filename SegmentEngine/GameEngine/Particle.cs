using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SegmentEngine.GameEngine
{
    /// <summary>
    /// A spark that moves from where it was made and fades from its start to its end colour over
    /// its lifetime, then flags itself Delete. Its place is worked out from its age, so updating it
    /// more than once in a frame does not move it further.
    /// </summary>
    public class Particle : SceneItem
    {
        private readonly Vector2 origin;
        private readonly Vector2 velocity;
        private readonly Vector2 acceleration;
        private readonly Vector4 startColour;
        private readonly Vector4 endColour;
        private readonly TimeSpan lifetime;
        private Vector4 colour;

        public Particle(Vector2 position, Vector2 velocity, Vector2 acceleration, Vector4 startColour, Vector4 endColour, TimeSpan lifetime)
        {
            Position = position;
            origin = position;
            this.velocity = velocity;
            this.acceleration = acceleration;
            this.startColour = startColour;
            this.endColour = endColour;
            this.lifetime = lifetime;
            colour = startColour;
        }

        public override void Update(GameTime gameTime)
        {
            if (TimeCreated == TimeSpan.Zero)
            {
                TimeCreated = gameTime.TotalGameTime;
            }
            float age = (float)(gameTime.TotalGameTime - TimeCreated).TotalSeconds;
            Position = origin + velocity * age + acceleration * (age * age / 2);
            float part = lifetime > TimeSpan.Zero ? age / (float)lifetime.TotalSeconds : 1f;
            colour = Vector4.Lerp(startColour, endColour, MathHelper.Clamp(part, 0f, 1f));
            if (part >= 1f)
            {
                Delete = true;
            }
        }

        /// <summary>
        /// A short line trailing back along its motion.
        /// </summary>
        public void Draw(Shape shape)
        {
            Vector2 tail = velocity;
            if (tail != Vector2.Zero)
            {
                tail.Normalize();
            }
            shape.Begin(PrimitiveType.LineList);
            shape.AddVertex(Position, new Color(colour));
            shape.AddVertex(Position - tail * 3f, new Color(colour));
            shape.End();
        }
    }
}
