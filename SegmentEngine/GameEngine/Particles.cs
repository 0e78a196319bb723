using System;
using Microsoft.Xna.Framework;

namespace SegmentEngine.GameEngine
{
    /// <summary>
    /// A pool of particles: explosions and ship trails.
    /// </summary>
    public class Particles : SceneItem
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// Sparks bursting out from the position in every direction, fading out within a second.
        /// </summary>
        public void AddExplosion(Vector2 position, int count)
        {
            for (int i = 0; i < count; i++)
            {
                float angle = (float)(random.NextDouble() * MathHelper.TwoPi);
                Vector2 velocity = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)) * (50f + (float)random.NextDouble() * 150f);
                Add(new Particle(position, velocity, -velocity / 2, new Vector4(1f, 1f, (float)random.NextDouble(), 1f), Vector4.Zero,
                    TimeSpan.FromSeconds(0.5 + random.NextDouble() / 2)));
            }
        }

        /// <summary>
        /// Short-lived sparks streaming out behind a ship, against its direction.
        /// </summary>
        public void AddShipTrail(Vector2 position, Vector2 direction, int count)
        {
            Vector2 back = -direction;
            if (back != Vector2.Zero)
            {
                back.Normalize();
            }
            for (int i = 0; i < count; i++)
            {
                float spread = (float)(random.NextDouble() - 0.5);
                Vector2 velocity = Vector2.Transform(back, Matrix.CreateRotationZ(spread)) * (60f + (float)random.NextDouble() * 60f);
                Add(new Particle(position, velocity, Vector2.Zero, new Vector4(0.3f, 0.6f, 1f, 1f), Vector4.Zero,
                    TimeSpan.FromSeconds(0.3)));
            }
        }
    }
}
