/*
 * Wraps the ActiveX Windows Media Player control inside a UserControl. The constructor tries to
 * create that player; if creation fails, the player stays null, a "not installed" label is shown,
 * and every playback member quietly does nothing or returns 0, "", false or PlayStateEnum.None.
 * The player's PlayStateChange and ErrorEvent are translated into this control's MediaEnded and
 * MediaError events. File prompts share an open-file dialog whose filter is built at setup, and
 * the last chosen folder is remembered in a static field shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    public partial class MediaPlayer
    {
        /// <summary>
        /// Raised once each time the player reports that the current media reached its end.
        /// </summary>
        public delegate void MediaEndedEventHandler(object sender, EventArgs e);
        public event MediaEndedEventHandler MediaEnded;

        /// <summary>
        /// Carries one player error's description and numeric code to MediaError handlers; it is
        /// only created inside this assembly.
        /// </summary>
        public class ErrorDetail
        {
            /// <summary>
            /// Holds value passed in to Constructor
            /// </summary>
            private string m_sDescription;

            /// <summary>
            /// Holds value passed in to Constructor
            /// </summary>
            private int m_iCode;

            /// <summary>
            /// Internal contructor, note that we only need this for internal (friend) constructions
            /// </summary>
            internal ErrorDetail(string Description, int Code)
            {
                m_sDescription = Description;
                m_iCode = Code;
            }

            /// <summary>
            /// Description of the error
            /// </summary>
            public string Description
            {
                get
                {
                    return m_sDescription;
                }
            }

            /// <summary>
            /// Code of the Error, see Microsoft SDK for codes and meanings
            /// </summary>
            public int Code
            {
                get
                {
                    return m_iCode;
                }
            }
        }

        /// <summary>
        /// Raised once per error item in the player's error queue, so a single ErrorEvent can
        /// produce several calls.
        /// </summary>
        public delegate void MediaErrorEventHandler(object sender, ErrorDetail Details);
        public event MediaErrorEventHandler MediaError;

        private TextAutoSize m_oNotInstalledAutoSize;

        /// <summary>
        /// InitializeComponent has to run before SetupControl, because setup positions and
        /// configures the designer-created label, panel and dialog.
        /// </summary>
        public MediaPlayer()
        {
            this.SizeChanged += new EventHandler(MediaPlayer_SizeChanged);
            m_IsMediaPlayerInstalled = false;
            InitializeComponent();
            SetupControl();
        }

        /// <summary>
        /// Every child is stretched to fill the whole control; the player is skipped when it could
        /// not be created.
        /// </summary>
        private void UpdateChildBounds()
        {
            Rectangle oBounds = new Rectangle(Point.Empty, this.Size);
            if (m_oMediaPlayer != null)
            {
                m_oMediaPlayer.Bounds = oBounds;
            }
            pnlTransparent.Bounds = oBounds;
            lblNotInstalled.Bounds = oBounds;
        }

        private void MediaPlayer_SizeChanged(object sender, EventArgs e)
        {
            UpdateChildBounds();
        }

        private bool m_IsMediaPlayerInstalled = false;

        /// <summary>
        /// Set only after the player was both constructed and created without an exception.
        /// </summary>
        public bool IsMediaPlayerInstalled()
        {
            return m_IsMediaPlayerInstalled;
        }

        #region URL

        public string URL
        {
            get
            {
                if (m_oMediaPlayer == null) return "";
                return m_oMediaPlayer.URL;
            }
            set
            {
                if (m_oMediaPlayer == null) return;
                // Null and "" are treated as equal here, so reassigning an unchanged URL to the
                // player is skipped.
                if ((value ?? "") == (m_oMediaPlayer.URL ?? "")) return;
                m_oMediaPlayer.URL = value;
                if (string.IsNullOrEmpty(value))
                {
                    // An empty URL also clears the current playlist, leaving nothing queued.
                    m_oMediaPlayer.currentPlaylist.clear();
                }
            }
        }

        /// <summary>
        /// The state is read before the URL changes. Because autoStart is turned off during setup,
        /// a new URL never starts by itself, so Play is called only if the old media counted as
        /// Playing.
        /// </summary>
        public void SetURLKeepPlayState(string URL)
        {
            bool bIsPlaying = (this.PlayState == PlayStateEnum.Playing);
            this.URL = URL;
            if (bIsPlaying) Play();
        }

        /// <summary>
        /// Static, so a folder picked in any MediaPlayer becomes the starting folder for every
        /// instance's later prompts.
        /// </summary>
        private static string m_sPromptFolder = "";

        /// <summary>
        /// Returns the chosen path, or "" when the dialog is cancelled.
        /// </summary>
        public string PromptForFile(string CurrentFileName = "")
        {
            ofdMedia.InitialDirectory = GetPromptInitialDirectory();
            ofdMedia.FileName = "";
            ofdMedia.Multiselect = false;
            if (ofdMedia.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The folder is remembered only after OK, so a cancelled prompt keeps the
                    // previous starting folder.
                    m_sPromptFolder = System.IO.Path.GetDirectoryName(ofdMedia.FileName);
                }
                catch (Exception)
                {
                    // ignore exceptions from GetDirectoryName
                    // these can occur because FileName may not be a valid Windows Path
                }
                return ofdMedia.FileName;
            }
            return "";
        }

        /// <summary>
        /// Returns every selected path, or an empty array when cancelled.
        /// </summary>
        public string[] PromptForMultipleFiles()
        {
            ofdMedia.InitialDirectory = GetPromptInitialDirectory();
            ofdMedia.FileName = "";
            ofdMedia.Multiselect = true;
            if (ofdMedia.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileName holds the first selected file, and its folder is the one
                    // remembered.
                    m_sPromptFolder = System.IO.Path.GetDirectoryName(ofdMedia.FileName);
                }
                catch (Exception)
                {
                    // ignore exceptions from GetDirectoryName
                    // these can occur because FileName may not be a valid Windows Path
                }
                return ofdMedia.FileNames;
            }
            return new string[] { };
        }

        /// <summary>
        /// Uses the remembered folder when there is one; otherwise falls back to the user's
        /// Personal folder, or "" if that lookup throws.
        /// </summary>
        private string GetPromptInitialDirectory()
        {
            if (string.IsNullOrEmpty(m_sPromptFolder))
            {
                try
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                catch (Exception)
                {
                    // ignore errors for this and fall back to no initial directory
                    return "";
                }
            }
            else
            {
                return m_sPromptFolder;
            }
        }

        #endregion

        #region PLAY / PAUSE / STOP

        public void Play()
        {
            if (m_oMediaPlayer == null) return;
            m_oMediaPlayer.Ctlcontrols.play();
        }

        public void Pause()
        {
            if (m_oMediaPlayer == null) return;
            m_oMediaPlayer.Ctlcontrols.pause();
        }

        public void StopPlayback()
        {
            if (m_oMediaPlayer == null) return;
            m_oMediaPlayer.Ctlcontrols.stop();
        }

        #endregion

        #region Playback Information

        public bool LoopMedia
        {
            get
            {
                if (m_oMediaPlayer == null) return false;
                // Looping is read and written through the player's "loop" mode setting.
                return m_oMediaPlayer.settings.getMode("loop");
            }
            set
            {
                if (m_oMediaPlayer == null) return;
                m_oMediaPlayer.settings.setMode("loop", value);
            }
        }

        [Browsable(false)]
        public double Duration
        {
            get
            {
                // 0 when there is no player or no media loaded.
                if (m_oMediaPlayer == null) return 0;
                if (m_oMediaPlayer.currentMedia == null) return 0;
                return m_oMediaPlayer.currentMedia.duration;
            }
        }

        [Browsable(false)]
        public double Position
        {
            get
            {
                if (m_oMediaPlayer == null) return 0;
                // Current position in the player's own units, which are seconds for
                // currentPosition; setting it seeks.
                return m_oMediaPlayer.Ctlcontrols.currentPosition;
            }
            set
            {
                if (m_oMediaPlayer == null) return;
                m_oMediaPlayer.Ctlcontrols.currentPosition = value;
            }
        }

        /// <summary>
        /// None is returned only when no player exists.
        /// </summary>
        public enum PlayStateEnum : int
        {
            None = 0,
            Stopped = 1,
            Playing = 2,
            Paused = 3
        }

        [Browsable(false)]
        public PlayStateEnum PlayState
        {
            get
            {
                if (m_oMediaPlayer == null) return PlayStateEnum.None;
                switch (m_oMediaPlayer.playState)
                {
                    case WMPLib.WMPPlayState.wmppsPaused:
                        return PlayStateEnum.Paused;
                    case WMPLib.WMPPlayState.wmppsPlaying:
                    // Scanning, buffering, waiting and reconnecting all count as Playing, so
                    // SetURLKeepPlayState resumes playback from those states too.
                    case WMPLib.WMPPlayState.wmppsScanForward:
                    case WMPLib.WMPPlayState.wmppsScanReverse:
                    case WMPLib.WMPPlayState.wmppsBuffering:
                    case WMPLib.WMPPlayState.wmppsWaiting:
                    case WMPLib.WMPPlayState.wmppsReconnecting:
                        return PlayStateEnum.Playing;
                    // Every other player state, including stopped, ready and media ended, is
                    // reported as Stopped.
                    default:
                        return PlayStateEnum.Stopped;
                }
            }
        }

        #endregion

        #region Create the player

        /// <summary>
        /// Internal property to hold the real media player control. This allows
        /// us to hook up events.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer _m_oMediaPlayer;
        private AxWMPLib.AxWindowsMediaPlayer m_oMediaPlayer
        {
            get
            {
                return _m_oMediaPlayer;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Handlers are removed from the old player before the field changes, so replacing
                // or nulling the player never leaves events wired to a discarded control.
                if (_m_oMediaPlayer != null)
                {
                    _m_oMediaPlayer.PlayStateChange -= m_oMediaPlayer_PlayStateChange;
                    _m_oMediaPlayer.ErrorEvent -= m_oMediaPlayer_ErrorEvent;
                }

                _m_oMediaPlayer = value;

                if (_m_oMediaPlayer != null)
                {
                    _m_oMediaPlayer.PlayStateChange += m_oMediaPlayer_PlayStateChange;
                    _m_oMediaPlayer.ErrorEvent += m_oMediaPlayer_ErrorEvent;
                }
            }
        }

        private void m_oMediaPlayer_ErrorEvent(object sender, EventArgs e)
        {
            if (m_oMediaPlayer == null) return;
            if (m_oMediaPlayer.Error == null) return;
            // Walks the error queue from 0 to errorCount - 1; with three queued errors, MediaError
            // fires three times in queue order.
            for (int iRunningError = 0; iRunningError <= m_oMediaPlayer.Error.errorCount - 1; iRunningError++)
            {
                WMPLib.IWMPErrorItem oRunningError = m_oMediaPlayer.Error[iRunningError];
                if (oRunningError != null)
                {
                    ErrorDetail oErrorDetail = new ErrorDetail(oRunningError.errorDescription, oRunningError.errorCode);
                    // The delegate is copied to a local so a handler unsubscribing between the
                    // null check and the call cannot cause a null invocation.
                    MediaErrorEventHandler oHandler = MediaError;
                    if (oHandler != null)
                    {
                        oHandler(this, oErrorDetail);
                    }
                }
            }
        }

        private void m_oMediaPlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // Every other state change is ignored; only the media-ended state is forwarded.
            if (e.newState == (int)WMPLib.WMPPlayState.wmppsMediaEnded)
            {
                MediaEndedEventHandler oHandler = MediaEnded;
                if (oHandler != null)
                {
                    oHandler(this, new EventArgs());
                }
            }
        }

        private void InitializeMediaPlayer()
        {
            // Construction fails when the ActiveX control is not available; the flag stays false
            // and the player field stays null.
            try
            {
                m_oMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            }
            catch (Exception)
            {
                m_IsMediaPlayerInstalled = false;
                return;
            }
            try
            {
                Controls.Add(m_oMediaPlayer);
                m_oMediaPlayer.CreateControl();
            }
            catch (Exception)
            {
                // If hosting fails, the half-created player is removed and nulled so every member
                // falls back to its no-player behaviour.
                Controls.Remove(m_oMediaPlayer);
                m_oMediaPlayer = null;
                m_IsMediaPlayerInstalled = false;
                return;
            }
            m_oMediaPlayer.TabStop = false;
            // Moves the transparent panel to the front of the z-order, so it sits above the newly
            // added player.
            this.Controls.SetChildIndex(pnlTransparent, 0);
            m_IsMediaPlayerInstalled = true;

            WMPLib.IWMPSettings oSettings = m_oMediaPlayer.settings;
            // autoStart off means assigning URL only loads media; playback starts only through
            // Play.
            oSettings.autoStart = false;
            // With error dialogs off, errors reach the caller only through ErrorEvent and then
            // MediaError.
            oSettings.enableErrorDialogs = false;
            oSettings.volume = 100;
            oSettings.mute = false;
            m_oMediaPlayer.stretchToFit = true;
            // "none" hides the player's own buttons, so all control goes through this class's
            // members.
            m_oMediaPlayer.uiMode = "none";
            m_oMediaPlayer.enableContextMenu = false;
        }

        private void SetupControl()
        {
            InitializeMediaPlayer();
            m_oNotInstalledAutoSize = new TextAutoSize(true, lblNotInstalled);
            // The label is shown only when the player could not be created.
            lblNotInstalled.Visible = !m_IsMediaPlayerInstalled;
            // Called after creation so the player, added after the designer layout, is sized to
            // the control right away.
            UpdateChildBounds();
            SetupFilter();
        }

        /// <summary>
        /// Builds the filter and replaces the designer's single "Any File" entry.
        /// </summary>
        private void SetupFilter()
        {
            string oAllExtensions = "", oFilter = "";

            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "Media Playlist", "asx", "wax", "m3u", "wpl", "wvx", "wmx", "search-ms");
            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "Microsoft Recorded TV Show", "dvr-ms", "wtv");
            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "MIDI file (midi)", "mid", "rmi", "midi");
            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "Movie file (mpeg)", "mpeg", "mpg", "m1v", "m2v", "mod", "mpa", "mpe", "ifo", "vob");
            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "MP4 Audio file", "m4a");
            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "MP4 Video file", "mp4", "m4v", "mp4v", "3gp", "3gpp", "3g2", "3gp2");
            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "MPEG-2 TS Video file", "m2ts", "m2t", "mts", "ts", "tts");
            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "QuickTime Movie file", "mov");
            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "Windows audio file (wav)", "wav", "snd", "au", "aif", "aifc", "aiff", "wma", "mp2", "mp3", "adts", "adt", "aac");
            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "Windows Media file (asf)", "asf", "wm", "wma", "wmv", "wmd");
            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "Windows picture file (jpg)", "jpg", "jpeg");
            SetupFilterAddOption(ref oFilter, ref oAllExtensions, "Windows video file (avi)", "avi", "wmv");

            oFilter += "|Any File (*.*)|*.*";
            // The combined entry is placed first, so it is the dialog's default filter; "Any File"
            // is always last.
            oFilter = "Media files (all types)|" + oAllExtensions + "|" + oFilter;
            ofdMedia.Filter = oFilter;
        }

        /// <summary>
        /// Appends one "Name (patterns)|patterns" pair to TheFilter and adds the same patterns to
        /// AllExtensions. For example, "MP4 Audio file" with "m4a" adds "MP4 Audio file
        /// (*.m4a)|*.m4a", and "*.m4a" is appended to AllExtensions after a ";" when that list is
        /// not empty.
        /// </summary>
        private void SetupFilterAddOption(ref string TheFilter, ref string AllExtensions, string OptionName, params string[] OptionExtensions)
        {
            string sThisExtensions = "";
            // The "|" separator is added only between pairs, never before the first.
            if (!string.IsNullOrEmpty(TheFilter)) TheFilter += "|";
            foreach (string sRunningOption in OptionExtensions)
            {
                if (!string.IsNullOrEmpty(sThisExtensions)) sThisExtensions += ";";
                sThisExtensions += "*." + sRunningOption;
            }
            if (!string.IsNullOrEmpty(AllExtensions)) AllExtensions += ";";
            AllExtensions += sThisExtensions;
            TheFilter = TheFilter + OptionName + " (" + sThisExtensions + ")|" + sThisExtensions;
        }

        #endregion
    }
}
