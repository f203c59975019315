/*
 * Keeps a score banner form in step with the caller's data, whether or not the form exists at the
 * moment. Each Set method stores its values in fields and passes them to the form only when one
 * exists. Initialize creates the form, applies options and replays every stored value, so the
 * banner can be closed and rebuilt without losing its content. The form's events are wired through
 * the m_oScoreBannerForm setter and raised again with this object as sender. Closing the form
 * disposes it and clears both references, so Initialize must run again before anything is drawn.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using GALRARIX.Common;


using GALRARIX.OptionsModular;

namespace GALRARIX.ScoreBanner
{
	class ScoreBannerScreen
	{
		/// <summary>
		/// Backing field only: assign through m_oScoreBannerForm so the event handlers move with
		/// the form.
		/// </summary>
		private frmScoreBanner _m_oScoreBannerForm;
		private frmScoreBanner m_oScoreBannerForm
		{
			get
			{
				return _m_oScoreBannerForm;
			}
			// The setter detaches all eight handlers from the old form before it attaches them to
			// the new one. A disposed form therefore never calls back, and assigning null only
			// unhooks. Because it detaches first, assigning the same form twice leaves one
			// subscription per event, not two.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				StretchForm.WindowStateSavedEventHandler windowStateSavedEventDelegate = m_oScoreBannerForm_WindowStateSaved;
				EventHandler shownEventDelegate = m_oScoreBannerForm_Shown;
				frmScoreBanner.KeyUpFiliteredEventHandler keyUpFiliteredEventDelegate = m_oScoreBannerForm_KeyUpFilitered;
				frmScoreBanner.KeyDownFilteredEventHandler keyDownFilteredEventDelegate = m_oScoreBannerForm_KeyDownFiltered;
				System.Windows.Forms.FormClosingEventHandler formClosingEventDelegate = m_oScoreBannerForm_FormClosing;
				System.Windows.Forms.FormClosedEventHandler formClosedEventDelegate = m_oScoreBannerForm_FormClosed;
				EventHandler deactivateEventDelegate = m_oScoreBannerForm_Deactivate;
				EventHandler activatedEventDelegate = m_oScoreBannerForm_Activated;
				if (_m_oScoreBannerForm != null)
				{
					_m_oScoreBannerForm.WindowStateSaved -= windowStateSavedEventDelegate;
					_m_oScoreBannerForm.Shown -= shownEventDelegate;
					_m_oScoreBannerForm.KeyUpFilitered -= keyUpFiliteredEventDelegate;
					_m_oScoreBannerForm.KeyDownFiltered -= keyDownFilteredEventDelegate;
					_m_oScoreBannerForm.FormClosing -= formClosingEventDelegate;
					_m_oScoreBannerForm.FormClosed -= formClosedEventDelegate;
					_m_oScoreBannerForm.Deactivate -= deactivateEventDelegate;
					_m_oScoreBannerForm.Activated -= activatedEventDelegate;
				}
				_m_oScoreBannerForm = value;
				if (_m_oScoreBannerForm != null)
				{
					_m_oScoreBannerForm.WindowStateSaved += windowStateSavedEventDelegate;
					_m_oScoreBannerForm.Shown += shownEventDelegate;
					_m_oScoreBannerForm.KeyUpFilitered += keyUpFiliteredEventDelegate;
					_m_oScoreBannerForm.KeyDownFiltered += keyDownFilteredEventDelegate;
					_m_oScoreBannerForm.FormClosing += formClosingEventDelegate;
					_m_oScoreBannerForm.FormClosed += formClosedEventDelegate;
					_m_oScoreBannerForm.Deactivate += deactivateEventDelegate;
					_m_oScoreBannerForm.Activated += activatedEventDelegate;
				}
			}
		}

		/// <summary>
		/// Created together with the form in Initialize and cleared together with it in
		/// DestroyForm, so it is null whenever the form is.
		/// </summary>
		private GALRARIX.Common.FormWrapper m_oFormWrapper;

		private ScoreBannerConfig m_oConfig;
		private ScoreBannerOption m_oOptions;
		private GALRARIX.Common.WindowStateOption m_oWindowStateOptions;

		private string m_sProgramName;
		/// <summary>
		/// Joined with ProgramName to build the window caption in ApplyOptions.
		/// </summary>
		private string m_sWindowName = "Score Banner";

		private Icon m_oIcon;

		/// <summary>
		/// Handlers are remembered here so ResetAndReloadWindowState can attach them again to a
		/// rebuilt form. Each handler is stored at most once.
		/// </summary>
		private System.Collections.Generic.List<System.Windows.Forms.PreviewKeyDownEventHandler> m_oPreviewKeyDownHandlers = new System.Collections.Generic.List<System.Windows.Forms.PreviewKeyDownEventHandler>();

		/// <summary>
		/// The cached display values below persist while no form exists and are replayed by
		/// Initialize.
		/// </summary>
		private long m_lTOLsHome;
		private long m_lTOLsVisitor;
		private long m_lTOLsCount;

		private string m_sScoreboardLogo;
		private string m_sTeamLogoHome;
		private string m_sTeamLogoVisitor;

		private string m_sTitle;
		private string m_sTeamNameHome;
		private string m_sTeamNameVisitor;

		private string m_sScoreHome;
		private string m_sScoreVisitor;

		private string m_sSetsWonHome;
		private string m_sSetsWonVisitor;

		private string m_sPeriodNumber;
		private string m_sPeriodTime;

		private string m_sShotClockTime;
		private string m_sDownAndDistance;

		/// <summary>
		/// Each event mirrors a form event, but is raised with this wrapper as the sender rather
		/// than the form.
		/// </summary>
		public delegate void ActivatedEventHandler(object sender, System.EventArgs e);
		public event ActivatedEventHandler Activated;
		public delegate void DeactivateEventHandler(object sender, System.EventArgs e);
		public event DeactivateEventHandler Deactivate;
		public delegate void FormClosedEventHandler(object sender, System.Windows.Forms.FormClosedEventArgs e);
		public event FormClosedEventHandler FormClosed;
		public delegate void FormClosingEventHandler(object sender, FormClosingEventArgs e);
		public event FormClosingEventHandler FormClosing;
		public delegate void KeyDownEventHandler(object sender, System.Windows.Forms.KeyEventArgs e);
		public event KeyDownEventHandler KeyDown;
		public delegate void KeyUpEventHandler(object sender, System.Windows.Forms.KeyEventArgs e);
		public event KeyUpEventHandler KeyUp;
		public delegate void ShownEventHandler(object sender, System.EventArgs e);
		public event ShownEventHandler Shown;
		public delegate void WindowStateSavedEventHandler(object sender);
		public event WindowStateSavedEventHandler WindowStateSaved;

		/// <summary>
		/// Stores only the config, which ApplyOptions uses. No form exists until Initialize is
		/// called.
		/// </summary>
		public ScoreBannerScreen(ScoreBannerConfig TheConfig)
		{
			m_oConfig = TheConfig;
		}

		public ScoreBannerOption Options
		{
			get
			{
				return m_oOptions;
			}
			set
			{
				// If no form exists yet, ApplyOptions returns at once, and Initialize applies the
				// options later.
				m_oOptions = value;
				ApplyOptions();
			}
		}

		public GALRARIX.Common.WindowStateOption WindowStateOptions
		{
			get
			{
				return m_oWindowStateOptions;
			}
			set
			{
				m_oWindowStateOptions = value;
				ApplyWindowStateOptions();
			}
		}

		public string ProgramName
		{
			get
			{
				return m_sProgramName;
			}
			set
			{
				// ProgramName, WindowName and Icon take effect through ApplyOptions. That method
				// returns early while Options is null, so these settings reach the form only once
				// Options has been set.
				m_sProgramName = value;
				ApplyOptions();
			}
		}

		public string WindowName
		{
			get
			{
				return m_sWindowName;
			}
			set
			{
				m_sWindowName = value;
				ApplyOptions();
			}
		}

		public Icon Icon
		{
			get
			{
				return m_oIcon;
			}
			set
			{
				m_oIcon = value;
				ApplyOptions();
			}
		}

		public bool Visible
		{
			get
			{
				// Reports false when no form exists.
				if (m_oScoreBannerForm == null)
				{
					return false;
				}
				return m_oScoreBannerForm.Visible;
			}
			set
			{
				// Does nothing when the value is unchanged or no form exists. Setting true before
				// Initialize is therefore dropped, not deferred.
				if (value == Visible)
				{
					return;
				}
				if (m_oScoreBannerForm == null)
				{
					return;
				}
				if (value)
				{
					m_oScoreBannerForm.Show();
				}
				else
				{
					m_oScoreBannerForm.Hide();
				}
			}
		}

		/// <summary>
		/// Can be called more than once, because it returns when a form already exists. Options are
		/// applied first, then every cached value is replayed. InitializeScoreBanner and LoadState
		/// run last, after the form already holds its colours and content.
		/// </summary>
		public void Initialize()
		{
			if (m_oScoreBannerForm != null)
			{
				return;
			}

			m_oScoreBannerForm = new frmScoreBanner();
			m_oFormWrapper = new FormWrapper(m_oScoreBannerForm);

			ApplyOptions();
			ApplyWindowStateOptions();

			// UpdateTOLCount also calls UpdateTOLs, so the home and visitor values are sent again
			// right after the count.
			UpdateTOLs();
			UpdateTOLCount();
			UpdatePictures();
			UpdateText();
			UpdateScores();
			UpdateSetsWonHome();
			UpdateSetsWonVisitor();
			UpdatePeriod();
			UpdatePeriodTime();
			UpdateShotClockTime();
			UpdateDownAndDistance();

			frmScoreBanner ObjForm = m_oScoreBannerForm;
			ObjForm.InitializeScoreBanner();
			ObjForm.LoadState();
		}

		/// <summary>
		/// Close can raise FormClosed, whose handler already calls DestroyForm. In that case the
		/// DestroyForm below finds a null form and returns. Otherwise, it does the disposal itself.
		/// </summary>
		public void Destroy()
		{
			if (m_oScoreBannerForm == null)
			{
				return;
			}
			m_oScoreBannerForm.Close();
			DestroyForm();
		}

		private void DestroyForm()
		{
			if (m_oScoreBannerForm == null)
			{
				return;
			}
			// Dispose comes before the reference is cleared. Assigning null through the property
			// also removes the event handlers.
			m_oScoreBannerForm.Dispose();
			m_oScoreBannerForm = null;
			m_oFormWrapper = null;
		}

		/// <summary>
		/// Needs both Options and a form, and returns silently if either is missing. The
		/// display-item and shown-field sets are built from the options together with the config
		/// and handed to the form. After that, each colour option's Value is applied one by one.
		/// </summary>
		private void ApplyOptions()
		{
			if (m_oOptions == null)
			{
				return;
			}
			if (m_oScoreBannerForm == null)
			{
				return;
			}

			SBDisplayItems TheSBDisplayItems = new SBDisplayItems(m_oOptions, m_oConfig);
			TeamDisplayItems TheTeamDisplayItems = new TeamDisplayItems(m_oOptions, m_oConfig);

			ShownFields TheShownFields = new ShownFields(m_oOptions, m_oConfig);

			frmScoreBanner ObjForm = m_oScoreBannerForm;

			ObjForm.ApplyOptions(m_oOptions, TheSBDisplayItems, TheTeamDisplayItems, TheShownFields);

			ObjForm.SetColorBackground(m_oOptions.ColorBackground.Value);
			ObjForm.SetColorChromaKeyBackground(m_oOptions.ColorChromaKeyBackground.Value);
			ObjForm.SetColorSeparators(m_oOptions.ColorSeparators.Value);

			ObjForm.SetColorTitleForecolor(m_oOptions.ColorTitleForeColor.Value);

			ObjForm.SetColorPeriodForecolor(m_oOptions.ColorPeriodForeColor.Value);
			ObjForm.SetColorPeriodBackcolor(m_oOptions.ColorPeriodBackColor.Value);

			ObjForm.SetColorTimeForecolor(m_oOptions.ColorTimeForeColor.Value);
			ObjForm.SetColorTimeBackcolor(m_oOptions.ColorTimeBackColor.Value);

			ObjForm.SetColorShotClockForecolor(m_oOptions.ColorShotClockForeColor.Value);
			ObjForm.SetColorShotClockBackcolor(m_oOptions.ColorShotClockBackColor.Value);

			ObjForm.SetColorNameForecolorHome(m_oOptions.ColorNameForeColorHome.Value);
			ObjForm.SetColorNameBackcolorHome(m_oOptions.ColorNameBackColorHome.Value);

			ObjForm.SetColorScoreForecolorHome(m_oOptions.ColorScoreForeColorHome.Value);
			ObjForm.SetColorScoreBackcolorHome(m_oOptions.ColorScoreBackColorHome.Value);

			ObjForm.SetColorTolLitColorHome(m_oOptions.ColorTolLitColorHome.Value);
			ObjForm.SetColorTolUnlitColorHome(m_oOptions.ColorTolUnlitColorHome.Value);

			ObjForm.SetColorNameForecolorVisitor(m_oOptions.ColorNameForeColorVisitor.Value);
			ObjForm.SetColorNameBackcolorVisitor(m_oOptions.ColorNameBackColorVisitor.Value);

			ObjForm.SetColorScoreForecolorVisitor(m_oOptions.ColorScoreForeColorVisitor.Value);
			ObjForm.SetColorScoreBackcolorVisitor(m_oOptions.ColorScoreBackColorVisitor.Value);

			ObjForm.SetColorTolLitColorVisitor(m_oOptions.ColorTolLitColorVisitor.Value);
			ObjForm.SetColorTolUnlitColorVisitor(m_oOptions.ColorTolUnlitColorVisitor.Value);

			ObjForm.SetColorDownAndDistanceForecolor(m_oOptions.ColorDownAndDistanceForeColor.Value);
			ObjForm.SetColorDownAndDistanceBackcolor(m_oOptions.ColorDownAndDistanceBackColor.Value);

			ObjForm.SetColorSetsWonForecolor(m_oOptions.ColorSetsWonForeColor.Value);
			ObjForm.SetColorSetsWonBackcolor(m_oOptions.ColorSetsWonBackColor.Value);

			// For example, WindowName "Score Banner" and ProgramName "Main" give the caption
			// "Score Banner - Main". A null ProgramName leaves "Score Banner - ".
			ObjForm.Text = m_sWindowName + " - " + m_sProgramName;
			ObjForm.Icon = m_oIcon;
		}

		private void ApplyWindowStateOptions()
		{
			if (m_oScoreBannerForm == null)
			{
				return;
			}
			// Passes the reference as is, including null. The form's LoadState, called at the end
			// of Initialize, reads the state from it.
			m_oScoreBannerForm.WindowStateOptions = m_oWindowStateOptions;
		}

		private void m_oScoreBannerForm_Activated(object sender, System.EventArgs e)
		{
			if (Activated != null)
			{
				Activated(this, e);
			}
		}

		private void m_oScoreBannerForm_Deactivate(object sender, System.EventArgs e)
		{
			if (Deactivate != null)
			{
				Deactivate(this, e);
			}
		}

		/// <summary>
		/// Listeners are notified before the form is disposed, so they can still reach Form while
		/// the event runs. Afterwards the wrapper holds no form.
		/// </summary>
		private void m_oScoreBannerForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (FormClosed != null)
			{
				FormClosed(this, e);
			}
			DestroyForm();
		}

		private void m_oScoreBannerForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (FormClosing != null)
			{
				FormClosing(this, e);
			}
		}

		/// <summary>
		/// The form's filtered key events are exposed to callers as plain KeyDown and KeyUp.
		/// </summary>
		private void m_oScoreBannerForm_KeyDownFiltered(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (KeyDown != null)
			{
				KeyDown(this, e);
			}
		}

		private void m_oScoreBannerForm_KeyUpFilitered(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (KeyUp != null)
			{
				KeyUp(this, e);
			}
		}

		public void SetTOLs(long TOLsHome, long TOLsVisitor)
		{
			// Values are always cached, so a later Initialize shows them even when no form exists
			// now.
			m_lTOLsHome = TOLsHome;
			m_lTOLsVisitor = TOLsVisitor;
			if (m_oScoreBannerForm != null)
			{
				UpdateTOLs();
			}
		}

		/// <summary>
		/// Like every Update method, this assumes a form exists. The public setters and Initialize
		/// check for one before calling.
		/// </summary>
		private void UpdateTOLs()
		{
			m_oScoreBannerForm.SetTOLs(m_lTOLsHome, m_lTOLsVisitor);
		}

		public void SetTOLCount(long TOLs)
		{
			m_lTOLsCount = TOLs;
			if (m_oScoreBannerForm != null)
			{
				UpdateTOLCount();
			}
		}

		private void UpdateTOLCount()
		{
			// The count is set before the home and visitor values are sent again.
			m_oScoreBannerForm.SetTOLCount(m_lTOLsCount);
			UpdateTOLs();
		}

		public void SetPictures(string ScoreboardLogo, string TeamLogoHome, string TeamLogoVisitor)
		{
			m_sScoreboardLogo = ScoreboardLogo;
			m_sTeamLogoHome = TeamLogoHome;
			m_sTeamLogoVisitor = TeamLogoVisitor;
			if (m_oScoreBannerForm != null)
			{
				UpdatePictures();
			}
		}

		private void UpdatePictures()
		{
			// Passes the three picture strings through unchanged.
			m_oScoreBannerForm.SetPictures(m_sScoreboardLogo, m_sTeamLogoHome, m_sTeamLogoVisitor);
		}

		public void SetText(string Title, string TeamNameHome, string TeamNameVisitor)
		{
			m_sTitle = Title;
			m_sTeamNameHome = TeamNameHome;
			m_sTeamNameVisitor = TeamNameVisitor;
			if (m_oScoreBannerForm != null)
			{
				UpdateText();
			}
		}

		private void UpdateText()
		{
			m_oScoreBannerForm.SetText(m_sTitle, m_sTeamNameHome, m_sTeamNameVisitor);
		}

		public void SetScores(string ScoreHome, string ScoreVisitor)
		{
			m_sScoreHome = ScoreHome;
			m_sScoreVisitor = ScoreVisitor;
			if (m_oScoreBannerForm != null)
			{
				UpdateScores();
			}
		}

		private void UpdateScores()
		{
			// Scores are kept as strings and passed to the form as given, without parsing.
			m_oScoreBannerForm.SetScores(m_sScoreHome, m_sScoreVisitor);
		}

		public void SetSetsWonHome(string SetsWon)
		{
			m_sSetsWonHome = SetsWon;
			if (m_oScoreBannerForm != null)
			{
				UpdateSetsWonHome();
			}
		}

		private void UpdateSetsWonHome()
		{
			// Home and visitor sets won are sent separately, so each can change without touching
			// the other.
			m_oScoreBannerForm.SetSetsWonHome(m_sSetsWonHome);
		}

		public void SetSetsWonVisitor(string SetsWon)
		{
			m_sSetsWonVisitor = SetsWon;
			if (m_oScoreBannerForm != null)
			{
				UpdateSetsWonVisitor();
			}
		}

		private void UpdateSetsWonVisitor()
		{
			m_oScoreBannerForm.SetSetsWonVisitor(m_sSetsWonVisitor);
		}

		public void SetPeriod(string PeriodNumber)
		{
			m_sPeriodNumber = PeriodNumber;
			if (m_oScoreBannerForm != null)
			{
				UpdatePeriod();
			}
		}

		private void UpdatePeriod()
		{
			m_oScoreBannerForm.SetPeriod(m_sPeriodNumber);
		}

		public void SetPeriodTime(string PeriodTime)
		{
			m_sPeriodTime = PeriodTime;
			if (m_oScoreBannerForm != null)
			{
				UpdatePeriodTime();
			}
		}

		private void UpdatePeriodTime()
		{
			// The time string is passed through unchanged. Any formatting is the caller's job.
			m_oScoreBannerForm.SetPeriodTime(m_sPeriodTime);
		}

		public void SetShotClockTime(string ShotClockTime)
		{
			m_sShotClockTime = ShotClockTime;
			if (m_oScoreBannerForm != null)
			{
				UpdateShotClockTime();
			}
		}

		private void UpdateShotClockTime()
		{
			m_oScoreBannerForm.SetShotClockTime(m_sShotClockTime);
		}

		public void SetDownAndDistance(string DownAndDistance)
		{
			m_sDownAndDistance = DownAndDistance;
			if (m_oScoreBannerForm != null)
			{
				UpdateDownAndDistance();
			}
		}

		private void UpdateDownAndDistance()
		{
			m_oScoreBannerForm.SetDownAndDistance(m_sDownAndDistance);
		}

		private void m_oScoreBannerForm_Shown(object sender, System.EventArgs e)
		{
			if (Shown != null)
			{
				Shown(this, e);
			}
		}

		private void m_oScoreBannerForm_WindowStateSaved(object sender)
		{
			if (WindowStateSaved != null)
			{
				WindowStateSaved(this);
			}
		}

		/// <summary>
		/// Null whenever no form exists, for example before Initialize or after the form has
		/// closed.
		/// </summary>
		public GALRARIX.Common.FormWrapper FormWrapper
		{
			get
			{
				return m_oFormWrapper;
			}
		}

		public System.Windows.Forms.Form Form
		{
			get
			{
				// Exposes the current form, or null. The reference becomes invalid after the form
				// closes or the banner is rebuilt.
				return m_oScoreBannerForm;
			}
		}

		public void ReloadWindowStateOptions()
		{
			// Reloads saved state into the existing form. Nothing happens when no form exists.
			if (m_oScoreBannerForm != null)
			{
				m_oScoreBannerForm.LoadState();
			}
		}

		public void ResetAndReloadWindowState()
		{
			if (m_oScoreBannerForm == null)
			{
				// With no form, only the options are reset. The next Initialize applies them
				// through ApplyWindowStateOptions and LoadState.
				ResetWindowState();
			}
			else
			{
				// Visibility is read before Destroy and restored last, because Initialize does not
				// show the new form. The stored preview-key handlers are attached again, since the
				// rebuilt form's controls have none.
				bool TheVisible = Visible;
				Destroy();
				ResetWindowState();
				Initialize();
				m_oPreviewKeyDownHandlers.ForEach(delegate(System.Windows.Forms.PreviewKeyDownEventHandler TheHandler) { UsePreviewKeyDownHandler(TheHandler); });
				Visible = TheVisible;
			}
		}

		private void ResetWindowState()
		{
			// Does nothing when no window-state options are set.
			if (m_oWindowStateOptions != null)
			{
				m_oWindowStateOptions.SetValueToDefault();
			}
		}

		public void AddPreviewKeyDownHandlerToFormChildren(System.Windows.Forms.PreviewKeyDownEventHandler TheHandler)
		{
			// The handler is attached to the current form at once, if there is one, and also
			// remembered for forms built later by ResetAndReloadWindowState.
			UsePreviewKeyDownHandler(TheHandler);
			if (!m_oPreviewKeyDownHandlers.Contains(TheHandler))
			{
				m_oPreviewKeyDownHandlers.Add(TheHandler);
			}
		}

		public void UsePreviewKeyDownHandler(System.Windows.Forms.PreviewKeyDownEventHandler TheHandler)
		{
			if (m_oScoreBannerForm == null)
			{
				return;
			}
			// Attaches the handler through the shared helper to the form and its children, passing
			// the Form and ShapeList types to it. The handler is then added to the children of
			// shpHome and shpVisitor directly.
			CommonFunctions.AddPreviewKeyDownHandlerToContainerAndChildren(TheHandler, m_oScoreBannerForm, new System.Type[] {typeof(System.Windows.Forms.Form), typeof(ShapeList)});
			m_oScoreBannerForm.shpHome.AddPreviewKeyDownHandlerToChildren(TheHandler);
			m_oScoreBannerForm.shpVisitor.AddPreviewKeyDownHandlerToChildren(TheHandler);
		}
	}
}
