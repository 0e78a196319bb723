using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SegmentEngine.GameEngine
{
    /// <summary>
    /// A figure made of segments built round the origin. While alive it moves along Direction and
    /// places its segments from their original vertices, turned by Rotation and moved to Position.
    /// Once killed its segments fly apart and fade, and after a second everything is flagged Delete.
    /// </summary>
    public class Entity : SceneItem
    {
        private static readonly TimeSpan dyingTime = TimeSpan.FromSeconds(1);
        private readonly List<Segment> segments = new List<Segment>();
        private readonly int speedScaler;

        /// <summary>
        /// A field, so callers can normalise it in place.
        /// </summary>
        public Vector2 Direction;

        public Entity(int speedScaler)
        {
            this.speedScaler = speedScaler;
            Color = Color.White;
        }

        public List<Segment> GetSegments { get { return segments; } }
        public float Rotation { get; set; }
        public Vector2 Speed { get; set; }
        public float Radius { get; set; }
        public Color Color { get; set; }
        public bool IsAlive { get; set; }
        public bool Exploded { get; set; }
        public TimeSpan TimeOfDeath { get; set; }

        public void AddSegment(Segment segment)
        {
            segments.Add(segment);
        }

        public void DeleteMe()
        {
            Delete = true;
            foreach (Segment segment in segments)
            {
                segment.Delete = true;
            }
        }

        public virtual void Draw()
        {
            foreach (Segment segment in segments)
            {
                segment.Draw();
            }
        }

        /// <summary>
        /// Enumerating an entity yields its segments.
        /// </summary>
        public new IEnumerator<Segment> GetEnumerator()
        {
            return segments.GetEnumerator();
        }

        public virtual void UpdateMovement(TimeSpan totalGameTime)
        {
        }

        public override void Update(GameTime gameTime)
        {
            float seconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (IsAlive)
            {
                Position += Direction * Speed * seconds;
                Matrix turn = Matrix.CreateRotationZ(Rotation);
                foreach (Segment segment in segments)
                {
                    segment.Vertex1 = Vector2.Transform(segment.OriginalVertex1, turn) + Position;
                    segment.Vertex2 = Vector2.Transform(segment.OriginalVertex2, turn) + Position;
                    segment.Color = Color;
                }
                return;
            }

            if (TimeOfDeath == TimeSpan.Zero)
            {
                TimeOfDeath = gameTime.TotalGameTime;
            }
            TimeSpan dead = gameTime.TotalGameTime - TimeOfDeath;
            float left = MathHelper.Clamp(1f - (float)(dead.TotalSeconds / dyingTime.TotalSeconds), 0f, 1f);
            foreach (Segment segment in segments)
            {
                Vector2 away = (segment.Vertex1 + segment.Vertex2) / 2 - Position;
                if (away != Vector2.Zero)
                {
                    away.Normalize();
                }
                segment.Vertex1 += away * speedScaler * seconds;
                segment.Vertex2 += away * speedScaler * seconds;
                segment.Color = Color * left;
            }
            if (dead >= dyingTime)
            {
                DeleteMe();
            }
        }
    }
}
