/*
 * Plays sounds with Sound.Play and checks what Sound.Update and Sound.Stop do to them after a 300
 * ms wait in real time. A finished one-shot sound is disposed by Update, while the menu loop keeps
 * playing until Sound.Stop is called.
 */
using System.Threading;
using Microsoft.Xna.Framework.Audio;
using EnumeratorCollection;
using Xunit;

namespace Ripple.Tests
{
    [Collection("game")]
    public class SoundTests
    {
        /// <summary>
        /// The fixture is taken only so the shared game exists before these tests run.
        /// </summary>
        public SoundTests(GameFixture fixture)
        {
        }

        [Fact]
        public void ASoundPlaysAndIsLetGoOnceFinished()
        {
            SoundEffectInstance pop = Sound.Play(Sounds.Pop);
            Assert.Equal(SoundState.Playing, pop.State);

            Thread.Sleep(300);
            // By now the pop has finished, so Update disposes it.
            Sound.Update();
            Assert.True(pop.IsDisposed);
        }

        [Fact]
        public void TheMenuLoopPlaysUntilStopped()
        {
            SoundEffectInstance loop = Sound.Play(Sounds.iMenuLoop);
            Thread.Sleep(300);
            Sound.Update();
            // Update leaves the menu loop playing.
            Assert.Equal(SoundState.Playing, loop.State);

            Sound.Stop(loop);
            Assert.Equal(SoundState.Stopped, loop.State);
        }
    }
}
