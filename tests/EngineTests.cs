/*
 * Checks the segment engine outside the screens: how an Entity places its segments from position
 * and rotation, and how a killed entity scatters and then flags itself and its segments Delete. It
 * also checks that particles move and expire, that a letter's shape is symmetric, and that
 * SegmentBuffer renders queued lines once. Each test moves the shared game clock with Tick before
 * updating, so the positions asserted follow from the seconds given.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using SegmentEngine.GameEngine;
using ScreenHandler.ScreenEngine;
using Xunit;

namespace Ripple.Tests
{
    [Collection("game")]
    public class EngineTests
    {
        private readonly GameFixture fixture;

        public EngineTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// An entity of one upright line from y - 5 to y + 5.
        /// </summary>
        private Entity Stick(int speedScaler, float y = 0)
        {
            Entity entity = new Entity(speedScaler);
            Segment segment = new Segment(Ripple.Graphics.GraphicsDevice, Ripple.BasicFX, Ripple.VertexDec);
            segment.OriginalVertex1 = new Vector2(0, y - 5);
            segment.OriginalVertex2 = new Vector2(0, y + 5);
            entity.AddSegment(segment);
            // Entities start alive, because clearing IsAlive is what starts the flying apart
            // tested below.
            entity.IsAlive = true;
            return entity;
        }

        [Fact]
        public void SegmentsFollowTheEntitysPositionAndRotation()
        {
            Entity entity = Stick(0);
            entity.Position = new Vector2(100, 100);
            entity.Direction = new Vector2(1, 0);
            entity.Speed = new Vector2(60, 60);
            entity.Rotation = MathHelper.PiOver2;
            entity.Color = Color.Red;

            // Half a second at speed 60 along (1, 0) moves the entity from 100 to 130 on X and not
            // at all on Y. A quarter turn takes the stick's (0, -5) end to (5, 0) and its (0, 5)
            // end to (-5, 0), giving X of 135 and 125.
            fixture.Game.Tick(0.5);
            entity.Update(fixture.Game.Clock);

            Segment segment = entity.GetSegments.Single();
            // Enumerating the entity yields its segments, since an entity is itself a list of
            // scene items.
            foreach (Segment enumerated in entity)
            {
                Assert.Same(segment, enumerated);
            }
            Assert.Equal(new Vector2(130, 100), entity.Position);
            Assert.Equal(135, segment.Vertex1.X, 3);
            Assert.Equal(100, segment.Vertex1.Y, 3);
            Assert.Equal(125, segment.Vertex2.X, 3);
            Assert.Equal(Color.Red, segment.Color);
        }

        [Fact]
        public void AKilledEntityFliesApartThenIsDeleted()
        {
            // The stick runs from y 5 to y 15, so one live update at (100, 100) puts Vertex2 at
            // (100, 115) before the kill.
            Entity entity = Stick(100, 10);
            entity.Position = new Vector2(100, 100);
            entity.Update(fixture.Game.Clock);
            entity.IsAlive = false;

            fixture.Game.Tick(0.5);
            entity.Update(fixture.Game.Clock);
            Segment segment = entity.GetSegments.Single();
            Assert.False(entity.Delete);
            // Half a second after the kill, Vertex2 has moved 50 units to (100, 165) and the
            // entity is not yet flagged.
            Assert.Equal(new Vector2(100, 165), segment.Vertex2);

            // By 1.5 seconds after the kill, both the entity and its segment are flagged for
            // removal.
            fixture.Game.Tick(1);
            entity.Update(fixture.Game.Clock);
            Assert.True(entity.Delete);
            Assert.True(segment.Delete);
        }

        [Fact]
        public void ParticlesMoveAndExpire()
        {
            Particles pool = new Particles();
            pool.AddExplosion(new Vector2(100, 100), 10);
            pool.AddShipTrail(new Vector2(100, 100), new Vector2(1, 0), 5);
            // The ten explosion sparks come first and the five trail sparks after them, which is
            // why Skip(10) picks out the trail.
            Assert.Equal(15, pool.Count);

            // The first update stamps each particle's TimeCreated, so ages count from here.
            foreach (SceneItem particle in pool)
            {
                particle.Update(fixture.Game.Clock);
            }
            fixture.Game.Tick(0.2);
            foreach (SceneItem particle in pool)
            {
                particle.Update(fixture.Game.Clock);
            }
            // The trail heads back along -X within half a radian, so after 0.2 seconds at 60 to
            // 120 units per second every trail spark lies left of 100.
            Assert.All(pool.Skip(10), particle => Assert.True(particle.Position.X < 100));

            // At 1.2 seconds every spark has outlived its lifetime (at most one second for
            // explosions and 0.3 for the trail), so all are flagged and RemoveAll empties the
            // pool.
            fixture.Game.Tick(1);
            foreach (SceneItem particle in pool)
            {
                particle.Update(fixture.Game.Clock);
            }
            pool.RemoveAll(SceneItem.IsDeleted);
            Assert.Empty(pool);
        }

        [Fact]
        public void TheLetterUIsMirroredAcrossItsMiddle()
        {
            Word word = new Word("u", Vector2.Zero, false, Ripple.ScreenWidth, Ripple.SpeedScaler, Ripple.Graphics, Ripple.BasicFX, Ripple.VertexDec);
            Vector2[] ends = word.GetSegments.SelectMany(segment => new[] { segment.OriginalVertex1, segment.OriginalVertex2 }).ToArray();
            // Each end must have a partner with the opposite X and the same Y.
            Assert.All(ends, end => Assert.Contains(new Vector2(-end.X, end.Y), ends));
        }

        [Fact]
        public void QueuedLinesAreDrawnOnceAndTheBufferEmptied()
        {
            // Rendering first clears anything earlier tests left queued, so the count starts from
            // zero.
            SegmentBuffer.Render();
            Entity entity = Stick(0);
            entity.Update(fixture.Game.Clock);
            entity.Draw();
            Assert.Equal(1, SegmentBuffer.Count);

            long before = Ripple.Graphics.GraphicsDevice.Metrics.PrimitiveCount;
            SegmentBuffer.Render();
            // One queued line adds one primitive to the device metrics, and Render empties the
            // queue; rendering again with nothing queued draws nothing more.
            Assert.Equal(before + 1, Ripple.Graphics.GraphicsDevice.Metrics.PrimitiveCount);
            Assert.Equal(0, SegmentBuffer.Count);

            SegmentBuffer.Render();
            Assert.Equal(before + 1, Ripple.Graphics.GraphicsDevice.Metrics.PrimitiveCount);

            // With its shape released the segment's Draw returns early, so the entity queues
            // nothing.
            entity.GetSegments[0].DeleteShape();
            entity.Draw();
            Assert.Equal(0, SegmentBuffer.Count);
        }
    }
}
