/*
 * Drives a portrait shot clock screen from a ShotClockStandard scoreboard. The constructor wires
 * the time handler, two watchers, the file option applier and the options, then calls
 * ApplyOptions, which runs again on every OptionsChanged and repaints under a RedrawCover.
 * Watchers push the created-by text and the expiration border state into controls, and key presses
 * flow through KeyDebounce and UIHelper to scoreboard actions. Resizing the scoreboard panel
 * re-stretches its contents, but while the base form reports code resizing only the start size is
 * recorded, and a single stretch happens at the end. When PlayVideos is true, playback events swap
 * psMain between the scoreboard and video panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Common;
using static GALRARIX.Common.VideoPlayer;
using GALRARIX.LED;
using GALRARIX.OptionsModularUI;
using GALRARIX.Scoreboard;
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.Stretch;
using GALRARIX.TimeComponents;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.PowerPacks;

namespace Shot_Clock_Standard
{
    internal partial class frmShotClockPortrait : GALRARIX.Scoreboard.BaseScoreboardForm
    {
        /// <summary>
        /// Appended to the scoreboard's program name in InitializeForm to build the window title.
        /// </summary>
        private const string SCREEN_NAME = "Shot Clock Screen";
        private ShotClockStandard _m_oScoreboard;

        /// <summary>
        /// The setter moves the OptionsChanged subscription from the old scoreboard to the new one,
        /// so the null assignment in the Disposed handler detaches this form. The constructor
        /// assigns it before InitializeForm and ApplyOptions, both of which dereference it.
        /// </summary>
        protected virtual ShotClockStandard m_oScoreboard
        {
            get
            {
                return _m_oScoreboard;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                ShotClockStandard.OptionsChangedEventHandler handler = m_oScoreboard_OptionsChanged;
                if (_m_oScoreboard != null)
                {
                    _m_oScoreboard.OptionsChanged -= handler;
                }

                _m_oScoreboard = value;
                if (_m_oScoreboard != null)
                {
                    _m_oScoreboard.OptionsChanged += handler;
                }
            }
        }

        /// <summary>
        /// SizeChanged is hooked as soon as InitializeComponent assigns pspMainScoreboard, before
        /// this object exists, which is why StretchContents checks it for null.
        /// </summary>
        private GALRARIX.Stretch.Stretch m_oStretch;
        /// <summary>
        /// Cover and Uncover bracket the bulk property changes in ApplyOptions and StretchContents
        /// so intermediate states are not drawn.
        /// </summary>
        private GALRARIX.Common.RedrawCover m_oCover;

        #region Other Elements
        private TimeHandler _m_oShotClockTimeHandler;

        private TimeHandler m_oShotClockTimeHandler
        {
            get
            {
                return _m_oShotClockTimeHandler;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _m_oShotClockTimeHandler = value;
            }
        }

        private SourceGenericWatcher<string> _m_oCreatedByWatcher;

        /// <summary>
        /// Like the other wrapped fields, the setter unhooks DataChanged from the old watcher and
        /// hooks the new one, so setting Source in the constructor is enough to feed
        /// m_oCreatedByWatcher_DataChanged.
        /// </summary>
        private SourceGenericWatcher<string> m_oCreatedByWatcher
        {
            get
            {
                return _m_oCreatedByWatcher;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                SourceGenericWatcher<string>.DataChangedEventHandler handler = m_oCreatedByWatcher_DataChanged;
                if (_m_oCreatedByWatcher != null)
                {
                    _m_oCreatedByWatcher.DataChanged -= handler;
                }

                _m_oCreatedByWatcher = value;
                if (_m_oCreatedByWatcher != null)
                {
                    _m_oCreatedByWatcher.DataChanged += handler;
                }
            }
        }

        private SourceGenericWatcher<bool> _m_oShotClockExpirationBorderShownWatcher;

        private SourceGenericWatcher<bool> m_oShotClockExpirationBorderShownWatcher
        {
            get
            {
                return _m_oShotClockExpirationBorderShownWatcher;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                SourceGenericWatcher<bool>.DataChangedEventHandler handler = m_oShotClockExpirationBorderShownWatcher_DataChanged;
                if (_m_oShotClockExpirationBorderShownWatcher != null)
                {
                    _m_oShotClockExpirationBorderShownWatcher.DataChanged -= handler;
                }

                _m_oShotClockExpirationBorderShownWatcher = value;
                if (_m_oShotClockExpirationBorderShownWatcher != null)
                {
                    _m_oShotClockExpirationBorderShownWatcher.DataChanged += handler;
                }
            }
        }

        private ExternalController _m_oVideoPlayerController;

        /// <summary>
        /// Assigned only when PlayVideos is true. Its setter subscribes to playback start and end,
        /// and the null assignment in the Disposed handler unsubscribes from the scoreboard's
        /// shared controller.
        /// </summary>
        private ExternalController m_oVideoPlayerController
        {
            get
            {
                return _m_oVideoPlayerController;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                ExternalController.PlaybackStartedEventHandler handlerStarted = m_oVideoPlayerController_PlaybackStarted;
                ExternalController.PlaybackEndedEventHandler handlerEnded = m_oVideoPlayerController_PlaybackEnded;
                if (_m_oVideoPlayerController != null)
                {
                    _m_oVideoPlayerController.PlaybackStarted -= handlerStarted;
                    _m_oVideoPlayerController.PlaybackEnded -= handlerEnded;
                }

                _m_oVideoPlayerController = value;
                if (_m_oVideoPlayerController != null)
                {
                    _m_oVideoPlayerController.PlaybackStarted += handlerStarted;
                    _m_oVideoPlayerController.PlaybackEnded += handlerEnded;
                }
            }
        }

        private FileOptionApplierList m_oFileOptionAppliers;

        /// <summary>
        /// Client size of the scoreboard panel captured when code resizing begins, compared against
        /// the size when it ends.
        /// </summary>
        private Size m_CodeResizingSize;

        /// <summary>
        /// Backing value of IsFormActive. It starts false, so the highlight stays hidden until the
        /// first Activated event.
        /// </summary>
        private bool m_IsFormActive;
        #endregion

        #region KeyDebounces
        private KeyDebounce _m_oKeyDebounce;

        private KeyDebounce m_oKeyDebounce
        {
            get
            {
                return _m_oKeyDebounce;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                KeyDebounce.DebouncedKeyDownEventHandler handler = m_oKeyDebounce_DebouncedKeyDown;
                if (_m_oKeyDebounce != null)
                {
                    _m_oKeyDebounce.DebouncedKeyDown -= handler;
                }

                _m_oKeyDebounce = value;
                if (_m_oKeyDebounce != null)
                {
                    _m_oKeyDebounce.DebouncedKeyDown += handler;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns false here, so every video path is skipped unless a derived form overrides it.
        /// The constructor, Shown and FormClosed each read it separately, so a value that changed
        /// between them would leave the subscription and the media player handover out of step.
        /// </summary>
        protected virtual bool PlayVideos
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns to the scoreboard only if the video panel is the one showing, so an end event
        /// leaves any other panel choice alone.
        /// </summary>
        private void m_oVideoPlayerController_PlaybackEnded(ExternalController sender)
        {
            if (PlayVideos && psMain.CurrentPanel == pspMainVideo)
            {
                psMain.CurrentPanel = pspMainScoreboard;
            }
        }

        /// <summary>
        /// The controller is shared by the scoreboard, so this form switches to video only when the
        /// controller is driving this form's mpVideo, which Shown hands over.
        /// </summary>
        private void m_oVideoPlayerController_PlaybackStarted(ExternalController sender)
        {
            if (PlayVideos && m_oVideoPlayerController.MediaPlayer == mpVideo)
            {
                psMain.CurrentPanel = pspMainVideo;
            }
        }

        /// <summary>
        /// Setting the wrapped properties to null runs their setters, which unhook the video
        /// controller and OptionsChanged handlers, so the scoreboard keeps no handler pointing at
        /// this disposed form.
        /// </summary>
        private void frmShotClockPortrait_Disposed(object sender, EventArgs e)
        {
            m_oShotClockTimeHandler.Dispose();
            m_oCreatedByWatcher.Dispose();
            m_oShotClockExpirationBorderShownWatcher.Dispose();
            m_oFileOptionAppliers.Dispose();
            m_oVideoPlayerController = null;
            m_oKeyDebounce.Dispose();
            m_oScoreboard = null;
        }

        private void frmShotClockPortrait_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsClosing)
            {
                return;
            }

            // Only closes other than Application.Exit or an owner closing go through the
            // scoreboard's FormClosing, which may set Cancel depending on ConfirmCloseScoreboard.
            // Cancel is copied through a local because a property cannot be passed by ref.
            if (e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.FormOwnerClosing)
            {
                FormClosingEventArgs EArgs = e;
                bool refCancel = EArgs.Cancel;
                m_oScoreboard.FormClosing(ref refCancel, m_oScoreboard.Options.ConfirmCloseScoreboard.Value);
                EArgs.Cancel = refCancel;
            }
        }

        private void InitializeForm()
        {
            // For example, a ProgramName of "Scoreboard" gives the title "Scoreboard - Shot Clock
            // Screen".
            Text = m_oScoreboard.ProgramName + " - " + SCREEN_NAME;
            KeyPreview = true;
            // The border starts hidden. Only the expiration watcher shows it later.
            shpShotClockBorder.Visible = false;
        }

        private void m_oScoreboard_OptionsChanged(ShotClockStandard sender)
        {
            ApplyOptions();
        }

        private void ApplyOptions()
        {
            m_oCover.Cover();

            // ========================================================================================================
            // Note the correct options may need to be shown if the screen is open at the time of SHOW command
            // ========================================================================================================

            var withBlock = m_oScoreboard.Options;
            BackColor = withBlock.ColorBackground.Value;
            // SetProperty receives the form, a control type and a property name, all by ref. After
            // the call the possibly changed value is copied back into the option, with null mapped
            // to default(Color).
            Control argctl1 = this;
            Type argType1 = typeof(LEDTime);
            string argProperty1 = "BackColor";
            object argValue1 = withBlock.ColorNumberBackground.Value;
            Microsoft.VisualBasic.Collection argExcluded1 = null;
            CommonFunctions.SetProperty(ref argctl1, ref argType1, ref argProperty1, ref argValue1, ref argExcluded1);
            withBlock.ColorNumberBackground.Value = argValue1 == null ? default(Color) : (Color)argValue1;
            Control argctl = this;
            Type argType = typeof(Label);
            string argProperty = "ForeColor";
            object argValue = withBlock.ColorShotClockExpirationBorder.Value;
            Microsoft.VisualBasic.Collection argExcluded = null;
            CommonFunctions.SetProperty(ref argctl, ref argType, ref argProperty, ref argValue, ref argExcluded);
            withBlock.ColorShotClockExpirationBorder.Value = argValue == null ? default(Color) : (Color)argValue;
            // Digits and separators share one option color, replacing the designer's red and
            // white.
            ledtShotClock.ForeColor = withBlock.ColorShotClock.Value;
            ledtShotClock.SeparatorColor = withBlock.ColorShotClock.Value;
            // The color is set even while the border is hidden, so it is already right when the
            // watcher shows it.
            shpShotClockBorder.BorderColor = withBlock.ColorShotClockExpirationBorder.Value;
            // Visibility
            ledtShotClock.Visible = true;
            {
                var withBlock1 = this;
                {
                    var withBlock2 = withBlock;
                    Microsoft.VisualBasic.Collection argExcludedDigits = null;
                    CommonFunctions.SetDigitType(withBlock1, withBlock2.DigitType.Value, ref argExcludedDigits);
                    m_oShotClockTimeHandler.ClearKey = withBlock2.KeyClearValue.Value;
                    ctlHighlight.BackColor = withBlock2.SelectedElementDisplayScreenColor.Value;
                    ctlHighlight.Thickness = withBlock2.SelectedElementDisplayScreenThickness.Value;
                    // Runs after the highlight color and thickness are set, so the reset highlight
                    // is drawn with the new look.
                    UpdateHighlightVisible();
                    m_oKeyDebounce.Options = withBlock2.KeyDebounce;
                }
            }

            // Visibility and digit type changes above can leave the focused control unable to take
            // focus, so focus is moved on.
            UpdateActiveControl();

            m_oCover.Uncover();
        }

        private void UpdateActiveControl()
        {
            if (this.ActiveControl != null && !this.ActiveControl.CanFocus)
            {
                // Searches forward, tab stops only, nested controls included, wrapping around. If
                // nothing can take focus, ActiveControl is left unchanged.
                this.SelectNextControl(this.ActiveControl, true, true, false, true);
            }
        }

        private void UpdateHighlightVisible()
        {
            // The highlight shows only when the option is enabled and the form is active. For
            // example, if the option is enabled but the form has just been deactivated,
            // HideHighlight becomes true. The selection is then cleared.
            ctlHighlight.HideHighlight = !m_oScoreboard.Options.SelectedElementDisplayScreenEnabled.Value || !IsFormActive;
            ctlHighlight.SelectedElement(null, false);
        }

        /// <summary>
        /// The key goes to the debouncer first, which may raise DebouncedKeyDown, and then to the
        /// immediate key-down actions.
        /// </summary>
        private void frmShotClockPortrait_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are not able to be handed through a previewkeydown event, which is fired not for the form, but for all of the objects on the form
            // Also, arrow key events cannot be handled here, because PerformClick for Button was raising additional KeyDown events for the form, sending
            // an unwanted additional input. So instead, AddPreviewKeyDownHandlerToContainerAndChildren has been added.

            m_oKeyDebounce.KeyDown(e.KeyCode);

            if (UIHelper.ExecuteScoreboardActionForKeyDownScoreboardForm(e, m_oScoreboard, this))
            {
                ;
            }
        }

        private void frmShotClockPortrait_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing the key in the debouncer lets the next press of it count again.
            m_oKeyDebounce.KeyUp(e.KeyCode);

            if (UIHelper.ExecuteScoreboardActionForKeyUpScoreboardForm(e, m_oScoreboard, this))
            {
                ;
            }
        }

        /// <summary>
        /// A third path, separate from the raw KeyDown and KeyUp actions, for actions that should
        /// fire once per debounced press.
        /// </summary>
        private void m_oKeyDebounce_DebouncedKeyDown(object sender, Keys TheKey)
        {
            if (UIHelper.ExecuteScoreboardActionForKeyDebouncedScoreboardForm(TheKey, m_oScoreboard, this))
            {
                ;
            }
        }

        private void pspMainScoreboard_SizeChanged(object sender, EventArgs e)
        {
            // During code resizing each intermediate size is skipped, and CodeResizingChanged
            // decides once at the end whether a stretch is needed.
            if (CodeResizing)
            {
                return;
            }

            StretchContents();
        }

        private void frmShotClockPortrait_CodeResizingChanged(BaseScoreboardForm sender, bool IsCodeResizing)
        {
            // For example, with 436x358 recorded at the start, an end size of 436x358 skips
            // stretching, while 600x500 triggers a single StretchContents.
            if (IsCodeResizing)
            {
                m_CodeResizingSize = pspMainScoreboard.ClientSize;
            }
            else if (m_CodeResizingSize != pspMainScoreboard.ClientSize)
            {
                StretchContents();
            }
        }

        private void StretchContents()
        {
            if (m_oStretch is object)
            {
                m_oCover.Cover();
                Microsoft.VisualBasic.Collection argExcluded = null;
                m_oStretch.StretchProps(ref argExcluded);
                // Control positions have just changed, so the highlight selection is reset rather
                // than left around old bounds.
                ctlHighlight.SelectedElement(null, false);
                m_oCover.Uncover();
            }
        }

        /// <summary>
        /// Only ledtShotClock raises these, through the handlers its property setter attaches.
        /// </summary>
        private void HighlightElement_Enter(object sender, EventArgs e)
        {
            ctlHighlight.SelectedElement((Control)sender, false);
        }

        private void HighlightElement_Leave(object sender, EventArgs e)
        {
            ctlHighlight.ElementNotSelected((Control)sender);
        }

        /// <summary>
        /// Shapes are not Controls, so those in ShapeContainer2 are scaled here by the helper with
        /// every bound, before the base class scales the controls.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            if (ShapeContainer2 != null)
            {
                ShapeContainer argShapeContainer = ShapeContainer2;
                CommonFunctions.ScaleShapes(ref argShapeContainer, factor, BoundsSpecified.All);
                ShapeContainer2 = argShapeContainer;
            }

            base.ScaleControl(factor, specified);
        }

        private void m_oShotClockExpirationBorderShownWatcher_DataChanged(SourceGenericWatcher<bool> sender, bool NewData)
        {
            // The scoreboard's expiration state alone decides border visibility once the form is
            // built.
            shpShotClockBorder.Visible = NewData;
        }

        private void frmShotClockPortrait_Activated(object sender, EventArgs e)
        {
            IsFormActive = true;
        }

        private void frmShotClockPortrait_Deactivate(object sender, EventArgs e)
        {
            IsFormActive = false;
            // Key-up events for keys still held after focus leaves will not reach this form, so
            // pending key-up requirements are dropped.
            m_oKeyDebounce.ClearKeyUpRequirements();
        }

        private bool IsFormActive
        {
            get
            {
                return m_IsFormActive;
            }

            set
            {
                // Activated can repeat without a matching Deactivate, and this early return avoids
                // redoing the highlight for an unchanged state.
                if (value == m_IsFormActive)
                {
                    return;
                }

                m_IsFormActive = value;
                UpdateHighlightVisible();
            }
        }

        private void frmShotClockPortrait_Shown(object sender, EventArgs e)
        {
            if (PlayVideos)
            {
                // Hands this form's player to the shared controller. PlaybackStarted and
                // FormClosed compare against it.
                m_oScoreboard.VideoPlayerController.MediaPlayer = mpVideo;
            }

            // Removed again in FormClosed, so the notice list holds this form only while it is
            // shown.
            m_oScoreboard.RegistrationMain.UnlicensedNoticeContainers.Add(this);
        }

        private void frmShotClockPortrait_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (PlayVideos)
            {
                // The player is cleared only if it is still this form's, so a screen that took the
                // controller later keeps it.
                if (m_oScoreboard.VideoPlayerController.MediaPlayer == mpVideo)
                {
                    m_oScoreboard.VideoPlayerController.MediaPlayer = null;
                }
            }

            m_oScoreboard.RegistrationMain.UnlicensedNoticeContainers.Remove(this);
        }

        private void m_oCreatedByWatcher_DataChanged(SourceGenericWatcher<string> sender, string NewData)
        {
            // The scoreboard's CreatedBy value replaces the designer's placeholder label text.
            lblCreatedBy.Text = NewData;
        }
    }
}
