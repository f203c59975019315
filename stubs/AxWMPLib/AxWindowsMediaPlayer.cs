// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which cannot run on Mono.
// It renders nothing (a black area) but keeps the URL, the play state and the position, and raises PlayStateChange
// as WMP does. A played file lasts MEDIA_SECONDS (one second) and then ends (wmppsMediaEnded, then wmppsStopped),
// or starts again in loop mode. Playing a file that does not exist raises ErrorEvent instead.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
	public class AxWindowsMediaPlayer : Control, IWMPControls, IWMPSettings, IWMPMedia, IWMPPlaylist, IWMPError
	{
		private const double MEDIA_SECONDS = 1.0;

		private string m_sURL = "";
		private WMPPlayState m_lPlayState = WMPPlayState.wmppsUndefined;
		private double m_dblStartPosition;
		private readonly Stopwatch m_oPlayed = new Stopwatch();
		private readonly Timer m_oEndTimer = new Timer();
		private readonly Dictionary<string, bool> m_oModes = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
		private readonly List<IWMPErrorItem> m_oErrors = new List<IWMPErrorItem>();

		public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
		public event EventHandler ErrorEvent;

		public AxWindowsMediaPlayer()
		{
			BackColor = Color.Black;
			m_oEndTimer.Tick += EndTimer_Tick;
		}

		public bool stretchToFit { get; set; }
		public string uiMode { get; set; } = "full";
		public bool enableContextMenu { get; set; } = true;

		public IWMPControls Ctlcontrols => this;
		public IWMPSettings settings => this;
		public IWMPPlaylist currentPlaylist => this;
		public IWMPError Error => this;
		public IWMPMedia currentMedia => m_sURL == "" ? null : this;
		public WMPPlayState playState => m_lPlayState;

		public string URL
		{
			get { return m_sURL; }
			set
			{
				StopPlayback();
				m_sURL = value ?? "";
				SetPlayState(WMPPlayState.wmppsTransitioning);
				if (m_sURL != "" && ((IWMPSettings)this).autoStart)
					((IWMPControls)this).play();
				else
					SetPlayState(WMPPlayState.wmppsReady);
			}
		}

		private double Position => Math.Min(m_dblStartPosition + m_oPlayed.Elapsed.TotalSeconds, MEDIA_SECONDS);

		private void SetPlayState(WMPPlayState NewState)
		{
			m_lPlayState = NewState;
			PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)NewState));
		}

		private void StopPlayback()
		{
			m_oEndTimer.Stop();
			m_oPlayed.Reset();
		}

		private void EndTimer_Tick(object sender, EventArgs e)
		{
			StopPlayback();
			m_dblStartPosition = 0;
			SetPlayState(WMPPlayState.wmppsMediaEnded);
			if (((IWMPSettings)this).getMode("loop"))
				((IWMPControls)this).play();
			else
				SetPlayState(WMPPlayState.wmppsStopped);
		}

		#region IWMPControls

		double IWMPControls.currentPosition
		{
			get { return m_sURL == "" ? 0 : Position; }
			set
			{
				bool bPlaying = m_oPlayed.IsRunning;
				StopPlayback();
				m_dblStartPosition = Math.Max(0, Math.Min(value, MEDIA_SECONDS));
				if (bPlaying)
					StartTimer();
			}
		}

		void IWMPControls.play()
		{
			if (m_sURL == "" || m_oPlayed.IsRunning)
				return;
			if (!File.Exists(m_sURL))
			{
				m_oErrors.Add(new ErrorItem("The file " + m_sURL + " cannot be found.", unchecked((int)0xC00D1197)));
				ErrorEvent?.Invoke(this, EventArgs.Empty);
				return;
			}
			if (m_dblStartPosition >= MEDIA_SECONDS)
				m_dblStartPosition = 0;
			StartTimer();
			SetPlayState(WMPPlayState.wmppsPlaying);
		}

		private void StartTimer()
		{
			m_oEndTimer.Interval = Math.Max(1, (int)((MEDIA_SECONDS - m_dblStartPosition) * 1000));
			m_oPlayed.Restart();
			m_oEndTimer.Start();
		}

		void IWMPControls.pause()
		{
			if (!m_oPlayed.IsRunning)
				return;
			m_dblStartPosition = Position;
			StopPlayback();
			SetPlayState(WMPPlayState.wmppsPaused);
		}

		void IWMPControls.stop()
		{
			StopPlayback();
			m_dblStartPosition = 0;
			SetPlayState(WMPPlayState.wmppsStopped);
		}

		#endregion

		#region IWMPSettings

		bool IWMPSettings.autoStart { get; set; } = true;
		/// <summary>
		/// Only stored here: errors raise ErrorEvent and no dialog is shown, while WMP shows its
		/// error dialogs when this is true.
		/// </summary>
		bool IWMPSettings.enableErrorDialogs { get; set; } = true;
		/// <summary>
		/// Volume and mute are only stored and change nothing, since no sound plays; in WMP they
		/// set the loudness of playback.
		/// </summary>
		int IWMPSettings.volume { get; set; } = 50;
		bool IWMPSettings.mute { get; set; }

		bool IWMPSettings.getMode(string bstrMode)
		{
			return m_oModes.TryGetValue(bstrMode, out bool bValue) && bValue;
		}

		void IWMPSettings.setMode(string bstrMode, bool varfMode)
		{
			m_oModes[bstrMode] = varfMode;
		}

		#endregion

		double IWMPMedia.duration => MEDIA_SECONDS;

		void IWMPPlaylist.clear()
		{
			StopPlayback();
			m_dblStartPosition = 0;
		}

		int IWMPError.errorCount => m_oErrors.Count;

		IWMPErrorItem IWMPError.this[int dwIndex] => m_oErrors[dwIndex];

		private class ErrorItem : IWMPErrorItem
		{
			public ErrorItem(string Description, int Code)
			{
				errorDescription = Description;
				errorCode = Code;
			}

			public string errorDescription { get; }
			public int errorCode { get; }
		}
	}
}
