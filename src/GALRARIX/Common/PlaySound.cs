/*
 * Wraps one SoundPlayer. Looping runs on a background thread that replays the sound synchronously
 * while the loop flag holds, so StopPlaying, PlayOnce or a new location ends it.
 */
using System.Media;
using System.Threading;

namespace GALRARIX.Common
{
    /// <summary>
    /// Plays a WAV file once or over and over until stopped. With no file set it stays silent.
    /// </summary>
    internal class PlaySound
    {
        private SoundPlayer m_oPlayer = new SoundPlayer();
        private volatile bool m_IsLooping;
        private volatile int m_LoopGeneration;

        public string SoundLocation
        {
            set
            {
                StopPlaying();
                m_oPlayer.SoundLocation = value ?? "";
            }
        }

        public bool IsLooping
        {
            get
            {
                return m_IsLooping;
            }
        }

        public void PlayOnce()
        {
            m_oPlayer.Stop();
            m_IsLooping = false;
            if (m_oPlayer.SoundLocation != "")
                m_oPlayer.Play();
        }

        public void PlayLooping()
        {
            if (m_IsLooping)
                return;
            // The flag is set even with no file, so IsLooping reports true while silent.
            m_IsLooping = true;
            if (m_oPlayer.SoundLocation == "")
                return;
            // Mono's SoundPlayer.PlayLooping misses a Stop that comes before its loop starts and then plays forever,
            // so the loop is kept here and ends with the flag
            m_oPlayer.Load();
            // Each loop start takes a new generation, so a thread left from an earlier loop exits
            // instead of playing alongside.
            int iLoopGeneration = ++m_LoopGeneration;
            new Thread(() => { while (m_IsLooping && iLoopGeneration == m_LoopGeneration) m_oPlayer.PlaySync(); }) { IsBackground = true }.Start();
        }

        public void StopPlaying()
        {
            m_IsLooping = false;
            m_oPlayer.Stop();
        }
    }
}
