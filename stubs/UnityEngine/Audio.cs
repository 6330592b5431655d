// Stand-in for the engine's AudioSource: nothing is heard; each call writes one line to stdout.
using System;

namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        bool playing, paused;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }

        /// <summary>True after Play (with a clip) or PlayOneShot until Stop; false while paused.</summary>
        public bool isPlaying { get { return playing && !paused; } }

        static string Name(AudioClip c) { return c == null ? "(none)" : c.name; }

        public void Play()
        {
            Console.Out.WriteLine("Audio.Play " + Name(clip) + (loop ? " loop" : ""));
            playing = clip != null;
            paused = false;
        }

        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }

        /// <summary>
        /// volumeScale is ignored here; Unity multiplies it into the one-shot's volume.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Console.Out.WriteLine("Audio.PlayOneShot " + Name(clip));
            if (clip != null) playing = true;
        }

        public void Stop()
        {
            Console.Out.WriteLine("Audio.Stop " + Name(clip));
            playing = paused = false;
        }

        public void Pause()
        {
            Console.Out.WriteLine("Audio.Pause " + Name(clip));
            paused = true;
        }

        public void UnPause()
        {
            Console.Out.WriteLine("Audio.UnPause " + Name(clip));
            paused = false;
        }

        /// <summary>
        /// enabled is not copied, so a cloned source always starts enabled; Unity's Instantiate
        /// keeps the original's enabled state.
        /// </summary>
        internal override void CopyFrom(Component original, Func<object, object> remap)
        {
            var a = (AudioSource)original;
            clip = a.clip;
            volume = a.volume;
            loop = a.loop;
        }
    }
}
