using System.Media;

namespace GALRARIX.Common
{
    /// <summary>
    /// Plays a WAV file once or over and over until stopped. With no file set it stays silent.
    /// </summary>
    internal class PlaySound
    {
        private SoundPlayer m_oPlayer = new SoundPlayer();
        private bool m_IsLooping;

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
            m_IsLooping = true;
            if (m_oPlayer.SoundLocation != "")
                m_oPlayer.PlayLooping();
        }

        public void StopPlaying()
        {
            m_IsLooping = false;
            m_oPlayer.Stop();
        }
    }
}
