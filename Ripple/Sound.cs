using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Audio;
using EnumeratorCollection;

namespace Ripple
{
    /// <summary>
    /// Plays the game's sounds: one file for each Sounds value, named after it, in the content
    /// folder. The menu loop repeats until it is stopped.
    /// </summary>
    public static class Sound
    {
        private static readonly Dictionary<Sounds, SoundEffect> effects = new Dictionary<Sounds, SoundEffect>();
        private static readonly List<SoundEffectInstance> playing = new List<SoundEffectInstance>();

        /// <summary>
        /// Loads every sound into the dictionary.
        /// </summary>
        public static void Initialize()
        {
            string folder = Path.Combine(AppContext.BaseDirectory, StaticVariables.MediaPath.Replace('\\', Path.DirectorySeparatorChar));
            foreach (Sounds sound in Enum.GetValues(typeof(Sounds)))
            {
                effects[sound] = SoundEffect.FromFile(Path.Combine(folder, sound + ".wav"));
            }
        }

        public static SoundEffectInstance Play(Sounds sound)
        {
            SoundEffectInstance instance = effects[sound].CreateInstance();
            instance.IsLooped = sound == Sounds.iMenuLoop;
            instance.Play();
            playing.Add(instance);
            return instance;
        }

        public static void Stop(SoundEffectInstance instance)
        {
            instance.Stop();
        }

        /// <summary>
        /// Lets go of the instances that have finished.
        /// </summary>
        public static void Update()
        {
            foreach (SoundEffectInstance instance in playing.FindAll(i => i.State == SoundState.Stopped))
            {
                instance.Dispose();
                playing.Remove(instance);
            }
        }

        public static void Shutdown()
        {
            foreach (SoundEffectInstance instance in playing)
            {
                instance.Stop();
                instance.Dispose();
            }
            playing.Clear();
            foreach (SoundEffect effect in effects.Values)
            {
                effect.Dispose();
            }
            effects.Clear();
        }
    }
}
