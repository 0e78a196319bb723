/*
 * Keeps the list of scene items a screen shows, two particle pools (one for explosions, one for
 * ship trails) and a shape for drawing particles. CreateExplosion and CreateTrail first grow a
 * pool, then copy its particles into Scene, skipping those already there. Each Update runs the
 * base update, purges deleted items from Scene and both pools, and once IsFinished is set tears
 * everything down through ClearAll. Draw and the timed Update are virtual hooks for derived
 * screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SegmentEngine.GameEngine;

namespace ScreenHandler.ScreenEngine
{
    public class Screen : ScreenInput
    {

        private bool pause = false;
        private Particles explosion;
        private Particles shipTrail;
        /// <summary>
        /// Zero-valued template Particle; CleanParticles uses only its runtime type to pick
        /// particles out of Scene.
        /// </summary>
        private Particle particle;
        private Shape shapeParticles;
        private SceneItem scene;
        private Game game;
        private int screenWidth;
        private int screenHeight;

        /// <summary>
        /// Uses integer division on the back-buffer size captured at construction, so 1280x720
        /// gives (640, 360) and an odd width of 801 truncates to 400.
        /// </summary>
        public Vector2 FindCenter()
        {
            return new Vector2(screenWidth / 2, screenHeight / 2);
        }

        public Shape ShapeParticles
        {
            get { return shapeParticles; }
        }

        public bool Paused
        {
            get { return pause; }
            set { pause = value; }
        }

        public SceneItem Scene
        {
            get { return scene; }
        }

        public Particles Explosion
        {
            get { return explosion; }
        }

        public Particles Trail
        {
            get { return shipTrail; }
        }

        public Screen(GraphicsDeviceManager device, BasicEffect effect, Game p_game, PlayerIndex p_PlayerIndex, VertexDeclaration vecDec)
            : base(p_game, p_PlayerIndex)
        {
            explosion = new Particles();
            shipTrail = new Particles();
            particle = new Particle(Vector2.Zero, Vector2.Zero, Vector2.Zero, Vector4.Zero, Vector4.Zero, new TimeSpan());
            scene = new SceneItem();
            shapeParticles = new Shape(device.GraphicsDevice, effect, vecDec);
            game = p_game;
            // Sizes are read once from the preferred back-buffer settings, so FindCenter does not
            // see later changes.
            screenHeight = device.PreferredBackBufferHeight;
            screenWidth = device.PreferredBackBufferWidth;
        }

        public void CreateExplosion(Entity entity, int numParticles)
        {
            Explosion.AddExplosion(entity.Position, numParticles);
            // Every particle in the pool is offered, so one the cap kept out gets in later; one
            // already in Scene is not added again.
            foreach (Particle particle in Explosion)
            {
                // The count is tested before each add, so with Scene at 750 one more particle gets
                // in and Scene stops at 751.
                if (Scene.Count <= 750 && !Scene.Contains(particle))
                    Scene.Add(particle);
            }

            // Marked only after its particles have been offered to Scene.
            entity.Exploded = true;
        }

        public void CreateExplosion(Vector2 position, int numParticles)
        {
            Explosion.AddExplosion(position, numParticles);
            foreach (Particle particle in Explosion)
            {
                if (Scene.Count <= 750 && !Scene.Contains(particle))
                    Scene.Add(particle);
            }
        }

        public void CreateTrail(Vector2 position, Vector2 direction, int numParticles)
        {
            Trail.AddShipTrail(position, direction, numParticles);
            // Trail particles are added with no cap, so a long trail can push Scene past 750
            // items; each is added once.
            foreach (Particle particle in Trail)
            {
                if (!Scene.Contains(particle))
                    Scene.Add(particle);
            }
        }

        public override void Update()
        {
            base.Update();

            if (scene == null)
                return;

            // Deleted particles are also removed from both pools, because the Create methods offer
            // every pool particle to Scene and would otherwise put dead ones back.
            Scene.RemoveAll(SceneItem.IsDeleted);
            Explosion.RemoveAll(SceneItem.IsDeleted);
            Trail.RemoveAll(SceneItem.IsDeleted);
            if (IsFinished)
            {
                ClearAll();
            }
        }

        public virtual void Draw()
        {
        }

        /// <summary>
        /// Both time values are ignored; this forwards to the parameterless Update, which derived
        /// screens may override.
        /// </summary>
        public virtual void Update(TimeSpan time, TimeSpan elapsedTime)
        {
            Update();
        }

        private void CleanParticles(int particleCount)
        {
            int tempCount = particleCount;
            List<SceneItem> findParticles = new List<SceneItem>();
            if (Scene.Count == 0)
                return;

            // Matches on exact runtime type, so items of a type derived from Particle are not
            // picked up.
            findParticles = Scene.FindAll(obj => obj.GetType().Equals(particle.GetType()));
            if (findParticles.Count == 0)
                return;

            do
            {
                Scene.Remove(findParticles.Last());
                findParticles.Remove(findParticles.Last());
                particleCount--;
            } while (particleCount > tempCount);
        }

        /// <summary>
        /// Shapes must be deleted while the items are still reachable through Scene, which is why
        /// the three lists are cleared only at the end.
        /// </summary>
        private void ClearAll()
        {
            foreach (SceneItem obj in Scene)
            {
                if (obj is Entity)
                {
                    foreach (Segment segment in ((Entity)obj).GetSegments)
                    {
                        segment.DeleteShape();
                    }

                    // A Word or Number also owns child letters or digits. Their segments are
                    // deleted and each child is flagged DeleteMe here, beyond the entity's own
                    // segment list.
                    if (obj is Word)
                    {
                        foreach (Letter letter in ((Word)obj).GetLetters)
                        {
                            foreach (Segment segment in letter)
                            {
                                segment.DeleteShape();
                            }
                            letter.DeleteMe();
                        }
                    }

                    if (obj is Number)
                    {
                        foreach (Digit digit in ((Number)obj).GetDigits)
                        {
                            foreach (Segment segment in digit)
                            {
                                segment.DeleteShape();
                            }
                            digit.DeleteMe();
                        }
                    }
                }
            }
            Scene.Clear();
            Explosion.Clear();
            Trail.Clear();
        }
    }
}
