/*
 * Runs a shot clock scoreboard program: one shot clock Clock, advanced by a network timer tick, is
 * shown on the control and spectator screens, a score banner, the web remote and data output.
 * Options, interactive options and saved clock state are kept in the current user's registry.
 * Almost every collaborator sits behind a property whose setter moves this class's event handlers
 * from the old object to the new one, so assigning the field is what wires it up. Clock events
 * drive the can-start, stop, set and reset flags and the expiration handling. Option edits go
 * through a copy in the options form and then through SaveAndApplyOptions, which QueueChanges can
 * defer into one batch. A repeating registration check lists enabled licensed features whose
 * program code needs an override and lets the user turn them off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GALRARIX.Scoreboard;
using GALRARIX.NetworkScoreboard;
using GALRARIX.Common;
using GALRARIX.HttpConnection;
using GALRARIX.HttpRemote2;
using GALRARIX.OptionsModular;
using GALRARIX.DataOutput;
using GALRARIX.ScoreboardStateSave;
using GALRARIX.OptionsModularUI;
using GALRARIX.Timing;
using System.Reflection;
using GALRARIX.TimeComponents;
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.ScoreBanner;
using GALRARIX.NetworkScoreboardComponents;
using GALRARIX.Registration;
using GALRARIX.Zalvimex;
using GALRARIX.StringComponents;
using NoticeLog;
using Newtonsoft.Json;
using Shot_Clock_Standard.My;
using Microsoft.Win32;

namespace Shot_Clock_Standard
{

    public partial class ShotClockStandard : BaseNetworkScoreboard
    {

        /// <summary>
        /// Root of every registry path this class builds; ProgramRegistryKeyPath appends the
        /// program's registry name to it, and the options, interactive options, web remote and
        /// profile keys hang below that.
        /// </summary>
        private const string REGISTRY_KEY_PATH_BASE = "Software\\VB and VBA Program Settings";

        /// <summary>
        /// Screen type ids used when building the profile screen groups; the default profile opens
        /// the control screen and shot clock screen 1 only.
        /// </summary>
        internal const string SCREEN_TYPE_ID_CONTROL = "control2";
        internal const string SCREEN_TYPE_ID_SHOT_CLOCK_1_PORTRAIT = "shot-clock-portrait";
        internal const string SCREEN_TYPE_ID_SHOT_CLOCK_2_PORTRAIT = "shot-clock-2-portrait";

        // *** Options ***

        private ScoreboardOptions m_oOptions;
        /// <summary>
        /// Storage paired with m_oOptions; every Save call writes the whole options structure, and
        /// SaveAndApplyOptions is the normal route to it.
        /// </summary>
        private GALRARIX.OptionsModular.OptionStorageRegistry.ParentKeyKeyPathOptions m_oOptionsStorage;

        /// <summary>
        /// Operator choices that change while the program runs, such as the last reset duration and
        /// the list of imported files, saved separately from the main options.
        /// </summary>
        private InteractiveOptions m_oInteractiveOptions;
        /// <summary>
        /// Saved directly whenever the last reset duration, the imported files list or the web
        /// remote settings change, and again on close.
        /// </summary>
        private GALRARIX.OptionsModular.OptionStorageRegistry.ParentKeyKeyPathOptions m_oInteractiveOptionsStorage;


        /// <summary>
        /// Web remote server; the setter detaches RequestReceived from the old server before
        /// attaching it to the new one, so at most one server at a time raises into this class. All
        /// the wired properties below follow the same detach-then-attach pattern under a lock on
        /// the instance.
        /// </summary>
        private HttpRemoteServer m_oWebRemoteServer
        {
            get { return _m_oWebRemoteServer; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is taken into a local once so that the same delegate is removed and
                // added; removal matches by target and method.
                HttpRemoteServer.RequestReceivedEventHandler h = m_oWebRemoteServer_RequestReceived;
                if (_m_oWebRemoteServer != null)
                {
                    _m_oWebRemoteServer.RequestReceived -= h;
                }

                _m_oWebRemoteServer = value;
                if (_m_oWebRemoteServer != null)
                {
                    _m_oWebRemoteServer.RequestReceived += h;
                }
            }
        }
        private HttpRemoteServer _m_oWebRemoteServer;

        /// <summary>
        /// Fills named tokens in web remote content through
        /// m_oContentTokenHandler_TokenContentRequested.
        /// </summary>
        private ContentTokenHandler m_oContentTokenHandler
        {
            get { return _m_oContentTokenHandler; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ContentTokenHandler.TokenContentRequestedEventHandler h = m_oContentTokenHandler_TokenContentRequested;
                if (_m_oContentTokenHandler != null)
                {
                    _m_oContentTokenHandler.TokenContentRequested -= h;
                }

                _m_oContentTokenHandler = value;
                if (_m_oContentTokenHandler != null)
                {
                    _m_oContentTokenHandler.TokenContentRequested += h;
                }
            }
        }
        private ContentTokenHandler _m_oContentTokenHandler;

        /// <summary>
        /// Its SaveOptions event writes the interactive options storage, which is where the web
        /// remote settings are kept.
        /// </summary>
        private HttpRemoteServerManager m_oWebRemoteServerManager
        {
            get { return _m_oWebRemoteServerManager; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                HttpRemoteServerManager.SaveOptionsEventHandler h = m_oWebRemoteServerManager_SaveOptions;
                if (_m_oWebRemoteServerManager != null)
                {
                    _m_oWebRemoteServerManager.SaveOptions -= h;
                }

                _m_oWebRemoteServerManager = value;
                if (_m_oWebRemoteServerManager != null)
                {
                    _m_oWebRemoteServerManager.SaveOptions += h;
                }
            }
        }
        private HttpRemoteServerManager _m_oWebRemoteServerManager;

        /// <summary>
        /// Sent as the general message of every web remote reply while the registration notice is
        /// on screen and the server is not processing messages.
        /// </summary>
        private const string WEB_REMOTE_MESSAGE_TRIAL_NOTICE = "" +
            "The scoreboard is showing the trial notice.  " +
            "Please close the trial notice on the scoreboard computer and try again.";


        // *** State ***
        private ScoreboardStateSaver m_oScoreboardStateSaver;
        /// <summary>
        /// Registry location for the saved clock state, written by StateSave and read by StateLoad.
        /// </summary>
        private GALRARIX.OptionsModular.OptionStorageRegistry.ParentKeyKeyPath m_oScoreboardStateStorage;
        /// <summary>
        /// Periodic timer whose tick calls StateSave; CloseScoreboard stops it before the final
        /// save in standalone mode.
        /// </summary>
        private NetworkTimer m_oSaveStateTimer
        {
            get { return _m_oSaveStateTimer; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NetworkTimer.TickEventHandler h = m_oSaveStateTimer_Tick;
                if (_m_oSaveStateTimer != null)
                {
                    _m_oSaveStateTimer.Tick -= h;
                }

                _m_oSaveStateTimer = value;
                if (_m_oSaveStateTimer != null)
                {
                    _m_oSaveStateTimer.Tick += h;
                }
            }
        }
        private NetworkTimer _m_oSaveStateTimer;
        /// <summary>
        /// Set once state has been loaded; CloseScoreboard writes state only when this is true, so
        /// a session that never loaded state does not replace what is stored.
        /// </summary>
        private bool m_LoadedState;

        // *** NoticeLog ***
        private NoticeLogger m_oNoticeLogger;

        // *** Data Output ***

        private DataOutput m_oDataOutput
        {
            get { return _m_oDataOutput; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Data output asks this class for the current scoreboard data through
                // ZalvimexDataNeeded each time it needs to send.
                DataOutput.ZalvimexDataNeededEventHandler h = m_oDataOutput_ZalvimexDataNeeded;
                if (_m_oDataOutput != null)
                {
                    _m_oDataOutput.ZalvimexDataNeeded -= h;
                }

                _m_oDataOutput = value;
                if (_m_oDataOutput != null)
                {
                    _m_oDataOutput.ZalvimexDataNeeded += h;
                }
            }
        }
        private DataOutput _m_oDataOutput;

        // *** Shot Clock ***

        private NetworkTimer m_oClockTimer
        {
            // Network timer that paces the clock; each tick calls m_oShotClockTime.Tick, so the
            // clock only advances while this timer runs.
            get { return _m_oClockTimer; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NetworkTimer.TickEventHandler h = m_oClockTimer_Tick;
                if (_m_oClockTimer != null)
                {
                    _m_oClockTimer.Tick -= h;
                }

                _m_oClockTimer = value;

                if (_m_oClockTimer != null)
                {
                    _m_oClockTimer.Tick += h;
                }
            }
        }
        private NetworkTimer _m_oClockTimer;

        /// <summary>
        /// The single shot clock. Its setter wires eight handlers: four External events let this
        /// class veto operator changes, and the others keep the permission flags and expiration
        /// state current.
        /// </summary>
        private Clock m_oShotClockTime
        {
            get { return _m_oShotClockTime; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Clock.ExternalToggleRunningEventHandler h1 = m_oShotClockTime_ExternalToggleRunning;
                Clock.ExternalSetTimeEventHandler h2 = m_oShotClockTime_ExternalSetTime;
                Clock.ExternalChangeTimeEventHandler h3 = m_oShotClockTime_ExternalChangeTime;
                Clock.ExternalClearTimeEventHandler h4 = m_oShotClockTime_ExternalClearTime;
                Clock.RunningChangedEventHandler h5 = m_oShotClockTime_RunningChanged;
                IClockSource.TimeTickedEventHandler h6 = m_oShotClockTime_TimeTicked;
                Clock.CountToTimeReachedEventHandler h7 = m_oShotClockTime_CountToTimeReached;
                Clock.CanChangeRunningChangedEventHandler h8 = m_oShotClockTime_CanChangeRunningChanged;

                if (_m_oShotClockTime != null)
                {
                    _m_oShotClockTime.ExternalToggleRunning -= h1;
                    _m_oShotClockTime.ExternalSetTime -= h2;
                    _m_oShotClockTime.ExternalChangeTime -= h3;
                    _m_oShotClockTime.ExternalClearTime -= h4;
                    _m_oShotClockTime.RunningChanged -= h5;
                    _m_oShotClockTime.TimeTicked -= h6;
                    _m_oShotClockTime.CountToTimeReached -= h7;
                    _m_oShotClockTime.CanChangeRunningChanged -= h8;
                }

                _m_oShotClockTime = value;
                if (_m_oShotClockTime != null)
                {
                    _m_oShotClockTime.ExternalToggleRunning += h1;
                    _m_oShotClockTime.ExternalSetTime += h2;
                    _m_oShotClockTime.ExternalChangeTime += h3;
                    _m_oShotClockTime.ExternalClearTime += h4;
                    _m_oShotClockTime.RunningChanged += h5;
                    _m_oShotClockTime.TimeTicked += h6;
                    _m_oShotClockTime.CountToTimeReached += h7;
                    _m_oShotClockTime.CanChangeRunningChanged += h8;
                }
            }
        }
        private Clock _m_oShotClockTime;

        /// <summary>
        /// Watches the formatted shot clock string and pushes each new value to the score banner.
        /// </summary>
        private SourceGenericWatcher<String> m_oShotClockTimeWatcher
        {
            get { return _m_oShotClockTimeWatcher; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                SourceGenericWatcher<String>.DataChangedEventHandler h = m_oShotClockTimeWatcher_DataChanged;
                if (_m_oShotClockTimeWatcher != null)
                {
                    _m_oShotClockTimeWatcher.DataChanged -= h;
                }

                _m_oShotClockTimeWatcher = value;
                if (_m_oShotClockTimeWatcher != null)
                {
                    _m_oShotClockTimeWatcher.DataChanged += h;
                }
            }
        }
        private SourceGenericWatcher<String> _m_oShotClockTimeWatcher;

        /// <summary>
        /// Web remote command receivers for setting the time, the two reset lengths and, below, the
        /// buzzer toggle, video player and show scoreboard actions.
        /// </summary>
        private CommandReceiverTime m_oShotClockTimeWebRemote;
        private CommandReceiverActionExecute m_oShotClockTimeReset1WebRemote;
        private CommandReceiverActionExecute m_oShotClockTimeReset2WebRemote;

        /// <summary>
        /// Start/stop permission; it only recomputes when Update is called, which raises
        /// UpdateNeeded and lets the handler write the new Value.
        /// </summary>
        private DependentSingleValueGeneric<bool> m_oCanStartStopShotClock
        {
            get { return _m_oCanStartStopShotClock; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DependentSingleValueGeneric<bool>.UpdateNeededEventHandler h = m_oCanStartStopShotClock_UpdateNeeded;
                if (_m_oCanStartStopShotClock != null)
                {
                    _m_oCanStartStopShotClock.UpdateNeeded -= h;
                }

                _m_oCanStartStopShotClock = value;
                if (_m_oCanStartStopShotClock != null)
                {
                    _m_oCanStartStopShotClock.UpdateNeeded += h;
                }
            }
        }
        private DependentSingleValueGeneric<bool> _m_oCanStartStopShotClock;

        /// <summary>
        /// True only when the running state may change and the clock is stopped.
        /// </summary>
        private DependentSingleValueGeneric<bool> m_oCanStartShotClock
        {
            get { return _m_oCanStartShotClock; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DependentSingleValueGeneric<bool>.UpdateNeededEventHandler h = m_oCanStartShotClock_UpdateNeeded;
                if (_m_oCanStartShotClock != null)
                {
                    _m_oCanStartShotClock.UpdateNeeded -= h;
                }

                _m_oCanStartShotClock = value;
                if (_m_oCanStartShotClock != null)
                {
                    _m_oCanStartShotClock.UpdateNeeded += h;
                }
            }
        }
        private DependentSingleValueGeneric<bool> _m_oCanStartShotClock;

        /// <summary>
        /// True only when the running state may change and the clock is running.
        /// </summary>
        private DependentSingleValueGeneric<bool> m_oCanStopShotClock
        {
            get { return _m_oCanStopShotClock; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DependentSingleValueGeneric<bool>.UpdateNeededEventHandler h = m_oCanStopShotClock_UpdateNeeded;
                if (_m_oCanStopShotClock != null)
                {
                    _m_oCanStopShotClock.UpdateNeeded -= h;
                }

                _m_oCanStopShotClock = value;
                if (_m_oCanStopShotClock != null)
                {
                    _m_oCanStopShotClock.UpdateNeeded += h;
                }
            }
        }
        private DependentSingleValueGeneric<bool> _m_oCanStopShotClock;

        /// <summary>
        /// Guards external set, change and clear requests on the clock.
        /// </summary>
        private DependentSingleValueGeneric<bool> m_oCanSetShotClock
        {
            get { return _m_oCanSetShotClock; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DependentSingleValueGeneric<bool>.UpdateNeededEventHandler h = m_oCanSetShotClock_UpdateNeeded;
                if (_m_oCanSetShotClock != null)
                {
                    _m_oCanSetShotClock.UpdateNeeded -= h;
                }

                _m_oCanSetShotClock = value;
                if (_m_oCanSetShotClock != null)
                {
                    _m_oCanSetShotClock.UpdateNeeded += h;
                }
            }
        }
        private DependentSingleValueGeneric<bool> _m_oCanSetShotClock;

        /// <summary>
        /// Checked by ShotClockTimeReset before a reset touches the clock.
        /// </summary>
        private DependentSingleValueGeneric<bool> m_oCanResetShotClock
        {
            get { return _m_oCanResetShotClock; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DependentSingleValueGeneric<bool>.UpdateNeededEventHandler h = m_oCanResetShotClock_UpdateNeeded;
                if (_m_oCanResetShotClock != null)
                {
                    _m_oCanResetShotClock.UpdateNeeded -= h;
                }

                _m_oCanResetShotClock = value;
                if (_m_oCanResetShotClock != null)
                {
                    _m_oCanResetShotClock.UpdateNeeded += h;
                }
            }
        }
        private DependentSingleValueGeneric<bool> _m_oCanResetShotClock;

        /// <summary>
        /// True while a video is playing, which is when ShowScoreboard has something to stop.
        /// </summary>
        private DependentSingleValueGeneric<bool> m_oCanShowScoreboard
        {
            get { return _m_oCanShowScoreboard; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DependentSingleValueGeneric<bool>.UpdateNeededEventHandler h = m_oCanShowScoreboard_UpdateNeeded;
                if (_m_oCanShowScoreboard != null)
                {
                    _m_oCanShowScoreboard.UpdateNeeded -= h;
                }

                _m_oCanShowScoreboard = value;
                if (_m_oCanShowScoreboard != null)
                {
                    _m_oCanShowScoreboard.UpdateNeeded += h;
                }
            }
        }
        private DependentSingleValueGeneric<bool> _m_oCanShowScoreboard;

        /// <summary>
        /// Read by the screens to draw the expiration border; written only by
        /// UpdateShotClockExpirationBorderShown.
        /// </summary>
        private SingleValueGeneric<bool> m_oShotClockExpirationBorderShown
        {
            get { return _m_oShotClockExpirationBorderShown; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _m_oShotClockExpirationBorderShown = value;
            }
        }
        private SingleValueGeneric<bool> _m_oShotClockExpirationBorderShown;

        /// <summary>
        /// Backing value for ShotClockExpired; set when a running clock reaches its count-to time
        /// and cleared once the clock shows another time.
        /// </summary>
        private bool m_ShotClockExpired;

        /// <summary>
        /// Callback types stored in LicensedFeature: one turns a feature off, the other reports
        /// whether it is currently in use.
        /// </summary>
        private delegate void DisableFeatureDelegate();

        private delegate bool IsFeatureEnabledDelegate();


        // ************************
        // Shot Clock Time
        // ************************
        private void m_oClockTimer_Tick(NetworkTimer sender)
        {
            // Advances the clock by one step; the clock itself raises TimeTicked and
            // CountToTimeReached from inside this call.
            m_oShotClockTime.Tick();
        }

        /// <summary>
        /// Read-only views handed to screens so they can display the clock without changing it.
        /// </summary>
        public ClockReadOnly ShotClockTime
        {
            get { return m_oShotClockTime.AsReadOnly(); }
        }

        public StringReadOnly ShotClockTimeFormatted
        {
            get { return m_oShotClockTimeFormatter.AsReadOnly(); }
        }

        /// <summary>
        /// Operator controls go through this controller, which raises the External events below so
        /// this class can cancel them.
        /// </summary>
        public Clock.ExternalController ShotClockTimeController
        {
            get { return m_oShotClockTime.GetExternalController(); }
        }

        /// <summary>
        /// A change in whether running may change affects all three running flags.
        /// </summary>
        private void m_oShotClockTime_CanChangeRunningChanged(Clock source, bool NewCanChangeRunning)
        {
            m_oCanStartStopShotClock.Update();
            m_oCanStartShotClock.Update();
            m_oCanStopShotClock.Update();
        }

        /// <summary>
        /// Fires when the clock reaches its count-to time. Only a clock that was running counts as
        /// expiring, so setting the clock to that time while stopped sounds nothing. The reached
        /// time is stored so TimeTicked can tell when the clock has moved off it. Sound, relay
        /// pulse and auto reset follow, and WasRunning is passed on so the reset can restart the
        /// clock.
        /// </summary>
        private void m_oShotClockTime_CountToTimeReached(Clock source, TimeSpan NewTime, TimeKeeper.CountDirectionEnum TheClockDirection, bool WasRunning)
        {
            if (WasRunning)
            {
                m_oShotClockExpirationTime = NewTime;
                ShotClockExpired = true;

                m_oSoundShotClockExpiration.PlayOnce();

                if (m_oOptions.RelayControlEnabled.Value)
                {
                    TriggerRelays(GALRARIX.RelayControl.General.RelayStateEnum.Pulse);
                }

                if (m_oOptions.AutoResetAtExpiration.Value)
                {
                    // Resets to whichever length the operator last chose; with None stored the
                    // reset does nothing.
                    ShotClockTimeResetToOption(m_oInteractiveOptions.LastShotClockResetDuration.Value, WasRunning);
                }
            }
        }

        /// <summary>
        /// Clears the expired state on the first tick whose time differs from the stored expiration
        /// time, for example after an auto reset from 0:00 to the first length.
        /// </summary>
        private void m_oShotClockTime_TimeTicked(IClockSource sender, TimeSpan NewTime, TimeKeeper.CountDirectionEnum TheClockDirection, bool TheRunning)
        {
            if (ShotClockExpired)
            {
                if (NewTime != m_oShotClockExpirationTime)
                {
                    ShotClockExpired = false;
                }
            }
        }

        /// <summary>
        /// Start/stop permission does not depend on Running, so only the start and stop flags need
        /// recomputing here.
        /// </summary>
        private void m_oShotClockTime_RunningChanged(Clock source, bool NewRunning)
        {
            m_oCanStartShotClock.Update();
            m_oCanStopShotClock.Update();
        }

        /// <summary>
        /// Setting Cancel stops the operator's clear from reaching the clock; the set and change
        /// handlers below use the same rule.
        /// </summary>
        private void m_oShotClockTime_ExternalClearTime(Clock sender, ref bool Cancel)
        {
            if (!m_oCanSetShotClock.Value)
            {
                Cancel = true;
                return;
            }
        }

        private void m_oShotClockTime_ExternalChangeTime(Clock sender, ref TimeSpan TheChangeAmount, ref bool Cancel)
        {
            if (!m_oCanSetShotClock.Value)
            {
                Cancel = true;
                return;
            }
        }

        private void m_oShotClockTime_ExternalSetTime(Clock sender, ref TimeSpan NewTime, ref bool Cancel)
        {
            if (!m_oCanSetShotClock.Value)
            {
                Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Blocks a start/stop toggle whenever the clock reports that its running state may not
        /// change.
        /// </summary>
        private void m_oShotClockTime_ExternalToggleRunning(Clock sender, ref bool Cancel)
        {
            if (!m_oCanStartStopShotClock.Value)
            {
                Cancel = true;
                return;
            }
        }

        public ReadOnlyGeneric<bool> CanStartStopShotClock
        {
            get { return m_oCanStartStopShotClock.AsReadOnly(); }
        }

        /// <summary>
        /// Each UpdateNeeded handler computes its flag from the clock at the moment Update is
        /// called; for a running clock whose running may change, start is false and stop is true.
        /// </summary>
        private void m_oCanStartStopShotClock_UpdateNeeded(DependentSingleValueGeneric<bool> sender)
        {
            sender.Value=m_oShotClockTime.CanChangeRunning;
        }

        public ReadOnlyGeneric<bool> CanStartShotClock
        {
            get { return m_oCanStartShotClock.AsReadOnly(); }
        }

        private void m_oCanStartShotClock_UpdateNeeded(DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = m_oShotClockTime.CanChangeRunning && !m_oShotClockTime.Running;
        }

        public ReadOnlyGeneric<bool> CanStopShotClock
        {
            get { return m_oCanStopShotClock.AsReadOnly(); }
        }

        private void m_oCanStopShotClock_UpdateNeeded(DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = m_oShotClockTime.CanChangeRunning && m_oShotClockTime.Running;
        }

        public ReadOnlyGeneric<bool> CanSetShotClock
        {
            get { return m_oCanSetShotClock.AsReadOnly(); }
        }

        /// <summary>
        /// Always yields true, so with this handler the set, change and clear guards above never
        /// cancel.
        /// </summary>
        private void m_oCanSetShotClock_UpdateNeeded(DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = true;
        }

        public ReadOnlyGeneric<bool> CanResetShotClock
        {
            get { return m_oCanResetShotClock.AsReadOnly(); }
        }

        /// <summary>
        /// Always yields true, so ShotClockTimeReset always proceeds with this handler.
        /// </summary>
        private void m_oCanResetShotClock_UpdateNeeded(DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = true;
        }

        /// <summary>
        /// IsStartup is passed through so a reset made at startup does not replace the operator's
        /// remembered reset length.
        /// </summary>
        public void ShotClockTimeReset1(bool IsStartup=false)
        {
            ShotClockTimeResetToOption(InteractiveOptions.ShotClockResetDurationEnum.Length1, null, IsStartup);
        }

        /// <summary>
        /// Resets to the second configured length and records it as the last used length.
        /// </summary>
        public void ShotClockTimeReset2()
        {
            ShotClockTimeResetToOption(InteractiveOptions.ShotClockResetDurationEnum.Length2);
        }

        public ReadOnlyGeneric<bool> ShotClockExpirationBorderShown
        {
            get { return m_oShotClockExpirationBorderShown.AsReadOnly(); }
        }

        /// <summary>
        /// Setting the same value again does nothing; a real change refreshes the border flag.
        /// </summary>
        private bool ShotClockExpired
        {
            get { return m_ShotClockExpired; }
            set
            {
                if (value == m_ShotClockExpired)
                {
                    return;
                }

                m_ShotClockExpired = value;

                UpdateShotClockExpirationBorderShown();
            }
        }

        /// <summary>
        /// The border shows only when the clock has expired and the option for an expiration border
        /// is on; ScoreboardOptionsChanged calls this too so toggling the option takes effect at
        /// once.
        /// </summary>
        private void UpdateShotClockExpirationBorderShown()
        {
            m_oShotClockExpirationBorderShown.Value = (
                ShotClockExpired
                && m_oOptions.ShotClockScreenExpirationBorderShotClockExpires.Value

                );
        }

        /// <summary>
        /// Maps a reset option to its configured length, remembers it, then resets the clock. None
        /// returns before anything changes, including the remembered choice.
        /// </summary>
        private void ShotClockTimeResetToOption(
            InteractiveOptions.ShotClockResetDurationEnum TheResetTimeOption,
            bool? WasRunning = null,
            bool IsStartup = false
        )
        {
            TimeSpan ResetTime = default(TimeSpan);

            switch (TheResetTimeOption)
            {
                case InteractiveOptions.ShotClockResetDurationEnum.None:
                    return;
                case InteractiveOptions.ShotClockResetDurationEnum.Length1:
                    ResetTime = m_oOptions.TimeShotClockLength1.Value;
                    break;
                case InteractiveOptions.ShotClockResetDurationEnum.Length2:
                    ResetTime = m_oOptions.TimeShotClockLength2.Value;
                    break;
            }

            // The remembered choice is replaced except during a startup reset when one is already
            // stored. Example: stored Length2, startup calls Length1, the condition is false,
            // Length2 stays remembered, yet the clock is still set to the first length.
            if (m_oInteractiveOptions.LastShotClockResetDuration.Value == InteractiveOptions.ShotClockResetDurationEnum.None || !IsStartup)
            {
                m_oInteractiveOptions.LastShotClockResetDuration.Value = TheResetTimeOption;
                m_oInteractiveOptionsStorage.Save();
            }

            ShotClockTimeReset(ResetTime, WasRunning);
        }

        /// <summary>
        /// When WasRunning is null it is read from the clock before the time is changed. The clock
        /// is restarted only if it was running and auto start on reset is enabled; a stopped clock
        /// is never started here.
        /// </summary>
        private void ShotClockTimeReset(TimeSpan TheResetTime, bool? WasRunning=null)
        {
            if(m_oCanResetShotClock.Value)
            {
                if(!WasRunning.HasValue)
                {
                    WasRunning = m_oShotClockTime.Running;
                }

                m_oShotClockTime.CurrentTime = TheResetTime;

                if(WasRunning.Value && m_oOptions.AutoStartOnResetIfPreviouslyRunning.Value)
                {
                    m_oShotClockTime.Running = true;
                }
            }
        }

        /// <summary>
        /// Time reported by the last CountToTimeReached while running; compared against each tick
        /// to clear the expired state.
        /// </summary>
        private TimeSpan m_oShotClockExpirationTime;

        // *** Network Actions ***

        private NetworkActionSender m_oActionSender;

        // *** Sound Buzzer ***

        private PlaySound m_oSoundBuzzer;

        /// <summary>
        /// Each network action returns early when SendActionForCaller returns true, and then
        /// nothing happens locally.
        /// </summary>
        [NetworkAction()]
        public void SoundBuzzerStart()
        {
            if (m_oActionSender.SendActionForCaller())
            {
                return;
            }

            // A buzzer that is already looping is left alone rather than restarted.
            if (!m_oSoundBuzzer.IsLooping)
            {
                m_oSoundBuzzer.PlayLooping();
            }
        }

        [NetworkAction()]
        public void SoundBuzzerStop()
        {
            if (m_oActionSender.SendActionForCaller())
            {
                return;
            }

            m_oSoundBuzzer.StopPlaying();
        }

        /// <summary>
        /// Played once when a running clock expires.
        /// </summary>
        private PlaySound m_oSoundShotClockExpiration;

        private CommandReceiverActionExecute m_oBuzzerToggleWebRemote;

        /// <summary>
        /// Picks stop or start from whether the buzzer is looping now; those methods make their own
        /// SendActionForCaller check.
        /// </summary>
        [NetworkAction()]
        public void BuzzerToggle()
        {
            if (m_oActionSender.SendActionForCaller())
            {
                return;
            }

            if (m_oSoundBuzzer.IsLooping)
            {
                SoundBuzzerStop();
            }
            else
            {
                SoundBuzzerStart();
            }
        }

        // *** Show Scoreboard ***

        private VideoPlayer m_oVideoPlayer
        {
            get { return _m_oVideoPlayer; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The start and end events refresh CanShowScoreboard; the queue event lets this
                // class refuse videos when they are disabled.
                VideoPlayer.PlaybackStartedEventHandler h1 = m_oVideoPlayer_PlaybackStarted;
                VideoPlayer.PlaybackEndedEventHandler h2 = m_oVideoPlayer_PlaybackEnded;
                VideoPlayer.ExternalTriggerQueueEventHandler h3 = m_oVideoPlayer_ExternalTriggerQueue;

                if (_m_oVideoPlayer != null)
                {
                    _m_oVideoPlayer.PlaybackStarted -= h1;
                    _m_oVideoPlayer.PlaybackEnded -= h2;
                    _m_oVideoPlayer.ExternalTriggerQueue -= h3;
                }

                _m_oVideoPlayer = value;
                if (_m_oVideoPlayer != null)
                {
                    _m_oVideoPlayer.PlaybackStarted += h1;
                    _m_oVideoPlayer.PlaybackEnded += h2;
                    _m_oVideoPlayer.ExternalTriggerQueue += h3;
                }
            }
        }
        private VideoPlayer _m_oVideoPlayer;

        private CommandReceiverVideoPlayer m_oVideoPlayerWebRemote;
        private CommandReceiverActionExecute m_oShowScoreboardWebRemote;

        /// <summary>
        /// Serves video player content to the web remote; ScoreboardOptionsChanged gives it the
        /// same video options as the player.
        /// </summary>
        private TokenContentVideoPlayer m_oVideoPlayerTokenContent;

        public VideoPlayer.ExternalController VideoPlayerController
        {
            get { return m_oVideoPlayer.GetExternalController(); }
        }

        /// <summary>
        /// Cancels any external request to queue videos while videos are disabled in the options.
        /// </summary>
        private void m_oVideoPlayer_ExternalTriggerQueue(VideoPlayer sender, VideoPlayerOptionVideoQueue TheQueue, ref bool Cancel)
        {
            if (!m_oOptions.VideosEnabled.Value)
            {
                Cancel = true;
            }
        }

        private void m_oVideoPlayer_PlaybackEnded(VideoPlayer sender)
        {
            m_oCanShowScoreboard.Update();
        }

        private void m_oVideoPlayer_PlaybackStarted(VideoPlayer sender)
        {
            m_oCanShowScoreboard.Update();
        }

        public ReadOnlyGeneric<bool> CanShowScoreboard
        {
            get { return m_oCanShowScoreboard.AsReadOnly(); }
        }

        /// <summary>
        /// CanShowScoreboard mirrors whether a video is playing right now.
        /// </summary>
        private void m_oCanShowScoreboard_UpdateNeeded(DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = m_oVideoPlayer.IsPlaying;
        }

        /// <summary>
        /// Stopping playback is what brings the scoreboard back into view.
        /// </summary>
        [NetworkAction()]
        public void ShowScoreboard()
        {
            if (m_oActionSender.SendActionForCaller())
            {
                return;
            }

            m_oVideoPlayer.StopPlayback();
        }

        // *** Created By ***

        private StringValue m_oCreatedBy;

        /// <summary>
        /// Text credit shown on screens; UpdateCreatedBy empties it when a program code outside the
        /// NorriRex list is registered.
        /// </summary>
        internal ReadOnlyGeneric<string> CreatedBy
        {
            get { return m_oCreatedBy.AsReadOnly(); }
        }

        // ************************
        // State
        // ************************

        private void StateSave()
        {
            // The saver builds the state object from live components and the storage writes it;
            // StateLoad runs the same two steps in reverse order.
            ScoreboardStateMain TheState = m_oScoreboardStateSaver.SaveScoreboardState();
            m_oScoreboardStateStorage.SaveOptions(TheState);
        }

        private void StateLoad()
        {
            // The state is created with the saver, filled from storage, and only then applied, so
            // values missing from storage come from the new object.
            ScoreboardStateMain TheState = new ScoreboardStateMain(m_oScoreboardStateSaver);
            m_oScoreboardStateStorage.LoadOptions(TheState);
            m_oScoreboardStateSaver.LoadScoreboardState(TheState);
        }

        // *****************
        // NoticeLog
        // *****************

        public NoticeLogger NoticeLogger
        {
            // Logger whose options are replaced from m_oOptions.NoticeLogger on every options
            // change and which also records relay command results.
            get { return m_oNoticeLogger; }
        }

        /// <summary>
        /// Also used by the base class; changing it may change ProgramNameRegistry and so every
        /// registry path below.
        /// </summary>
        public override string ProgramName
        {
            get { return "Shot Clock Standard v3"; }
        }

        private string ProgramRegistryKeyPath
        {
            get
            {
                return REGISTRY_KEY_PATH_BASE + "\\" + ProgramNameRegistry;
            }
        }

        protected override RegistryKey ProfileRegistryParentKey
        {
            get
            {
                // Profiles are kept under the current user's registry hive, the same root the
                // other keys here assume.
                return MyProject.Computer.Registry.CurrentUser;
            }
        }

        /// <summary>
        /// Each of these keys is the program key plus one subkey name, for example the program key
        /// followed by \Options.
        /// </summary>
        private string OptionsRegistryKeyPath
        {
            get
            {
                return ProgramRegistryKeyPath + "\\Options";
            }
        }

        private string InteractiveOptionsRegistryKeyPath
        {
            get
            {
                return ProgramRegistryKeyPath + "\\InteractiveOptions";
            }
        }

        private string WebRemoteRegistryKeyPath
        {
            get
            {
                return ProgramRegistryKeyPath + "\\WebRemote";
            }
        }

        protected override string ProfileRegistryKeyPath
        {
            get
            {
                return ProgramRegistryKeyPath + "\\Profile";
            }
        }

        /// <summary>
        /// Folder for imported files: local application data, then the company name, the product
        /// name and Imported Files, joined in that order.
        /// </summary>
        internal string ProgramDataFolder
        {
            get
            {
                string localAppData = System.Environment.GetFolderPath(
                    Environment.SpecialFolder.LocalApplicationData
                    );

                return Path.Combine(
                    Path.Combine(
                        Path.Combine(
                            localAppData,
                            Application.CompanyName
                            ),
                        Application.ProductName
                        ),
                    "Imported Files"
                    );
            }
        }

        /// <summary>
        /// Raised last in ScoreboardOptionsChanged, after every component has the new options.
        /// </summary>
        internal delegate void OptionsChangedEventHandler(ShotClockStandard sender);
        internal event OptionsChangedEventHandler OptionsChanged;

        internal ScoreboardOptions Options
        {
            get { return m_oOptions; }
        }

        internal InteractiveOptions InteractiveOptions
        {
            get { return m_oInteractiveOptions; }
        }

        /// <summary>
        /// Lets screens persist interactive options they changed.
        /// </summary>
        internal void InteractiveOptionsSave()
        {
            m_oInteractiveOptionsStorage.Save();
        }

        // *** Options Dialog ***

        private frmOptions m_oOptionsForm;

        /// <summary>
        /// All three ShowOptions overloads end in the last one; this one opens on no particular
        /// tab.
        /// </summary>
        internal void ShowOptions(FormWrapper owner)
        {
            ShowOptions(owner, frmOptions.OptionsTabEnum.None);
        }

        internal void ShowOptions(FormWrapper owner, frmOptions.OptionsTabEnum TabToShow)
        {
            ShowOptionsInfo TheInfo = new ShowOptionsInfo();
            TheInfo.NeedToShowOptions = true;
            TheInfo.TabToShow = TabToShow;

            ShowOptions(owner, TheInfo);
        }

        /// <summary>
        /// Opens the options form or brings an existing one forward. Only one form exists at a
        /// time: a second call reuses it, switches to the requested tab and runs its post-show
        /// actions. A new form edits a copy of the options, so the live options change only when
        /// that copy is applied.
        /// </summary>
        internal void ShowOptions(FormWrapper owner, ShowOptionsInfo TheShowOptionsInfo)
        {
            ScoreboardOptions NewOptions;

            if (TheShowOptionsInfo == null)
            {
                return;
            }

            if (!TheShowOptionsInfo.NeedToShowOptions)
            {
                return;
            }

            // An options form that has lost its owner is aborted and closed before the reuse check
            // below.
            if (m_oOptionsForm != null && m_oOptionsForm.Owner == null)
            {
                // Mono takes the owner from a form whose owner closed and leaves it unseen, where Windows closes it;
                // the screens it would restore went with the profile that owner belonged to
                m_oOptionsForm.DialogResult = DialogResult.Abort;
                // Close leads to the close callback below, which disposes the form and clears
                // m_oOptionsForm, so the next check creates a new form.
                m_oOptionsForm.Close();
            }

            if (m_oOptionsForm != null)
            {
                frmOptions TheOptionsForm = m_oOptionsForm;

                ShowOptionsDoActionsBeforeShow(TheShowOptionsInfo);

                TheOptionsForm.WindowState = FormWindowState.Normal;
                TheOptionsForm.CenterInOwner(owner);
                TheOptionsForm.Activate();
                TheOptionsForm.DoPostShowActions(TheShowOptionsInfo);

                return;
            }

            // Copying keeps the live options untouched while the user edits; file paths are filled
            // into the copy for the form.
            NewOptions = new ScoreboardOptions();
            NewOptions.Copy(m_oOptions);
            PopulateLocalFilePathsForOptions(NewOptions);

            m_oOptionsForm = new frmOptions();
            frmOptions TheOptionsFormNew = m_oOptionsForm;
            TheOptionsFormNew.Options = NewOptions;
            TheOptionsFormNew.NonSavedOptions = BuildNonSavedOptions();
            TheOptionsFormNew.Scoreboard = this;
            TheOptionsFormNew.ScoreBannerConfig = m_oScoreBannerConfig;

            ShowOptionsDoActionsBeforeShow(TheShowOptionsInfo);

            // The first callback applies the edited copy whenever the form invokes it without
            // closing. The second applies it only on OK, then deletes imported files that no
            // option uses and disposes the form.
            TheOptionsFormNew.ShowAndExecute(
                        owner,
                        () =>
                        {
                            ApplyOptionsFromOptionsScreen(NewOptions);
                        },
                        () =>
                        {
                            if (m_oOptionsForm.DialogResult == DialogResult.OK)
                            {
                                ApplyOptionsFromOptionsScreen(NewOptions);
                            }

                            // Runs on every close, including cancel, so files imported during a
                            // cancelled edit and not used by the live options are removed.
                            DeleteUnusedImportedFiles();

                            m_oOptionsForm.Dispose();
                            // Cleared after Dispose so ShowOptions knows to create a new form next
                            // time; ApplyOptionsFromOptionsScreen reads this field, so it must run
                            // before this line.
                            m_oOptionsForm = null;
                        }
                    );

            TheOptionsFormNew.DoPostShowActions(TheShowOptionsInfo);
        }

        /// <summary>
        /// Switches the current options form to the requested tab; it needs m_oOptionsForm to be
        /// set.
        /// </summary>
        private void ShowOptionsDoActionsBeforeShow(ShowOptionsInfo TheShowOptionsInfo)
        {
            if (TheShowOptionsInfo == null)
            {
                return;
            }

            frmOptions TheOptionsForm = m_oOptionsForm;

            TheOptionsForm.SwitchToTab(TheShowOptionsInfo.TabToShow);
        }

        /// <summary>
        /// Returns a new empty NonSavedOptions for each new form.
        /// </summary>
        private NonSavedOptions BuildNonSavedOptions()
        {
            NonSavedOptions OutputOptions = new NonSavedOptions();

            return OutputOptions;
        }

        private void ApplyNonSavedOptions(NonSavedOptions TheOptions)
        {
        }

        /// <summary>
        /// Copies the edited options into the live ones, saves the profile, then saves and pushes
        /// the options out. It reads m_oOptionsForm, so it can only run while the form is open.
        /// </summary>
        private void ApplyOptionsFromOptionsScreen(ScoreboardOptions OptionsScreenOptions)
        {
            m_oOptions.Copy(OptionsScreenOptions);

            ApplyNonSavedOptions(m_oOptionsForm.NonSavedOptions);

            SaveProfile();

            SaveAndApplyOptions();
        }

        /// <summary>
        /// While m_QueueChanges is true, SaveAndApplyOptions only sets m_NeedSaveAndApplyOptions;
        /// clearing QueueChanges then runs it once.
        /// </summary>
        private bool m_QueueChanges;
        private bool m_NeedSaveAndApplyOptions;

        /// <summary>
        /// Writes the options to the registry and applies them locally and to other networked
        /// instances, unless changes are queued. Several queued requests collapse into one save.
        /// </summary>
        private void SaveAndApplyOptions()
        {
            if (m_QueueChanges)
            {
                m_NeedSaveAndApplyOptions = true;
                return;
            }

            m_NeedSaveAndApplyOptions = false;

            m_oOptionsStorage.Save();

            ScoreboardOptionsChangedByScoreboard();
        }

        /// <summary>
        /// Deletes imported files that no file option refers to and removes them from the imported
        /// list. Example: imported a and b, options use a, so only b is deleted and then dropped
        /// from the list.
        /// </summary>
        private void DeleteUnusedImportedFiles()
        {
            Dictionary<string, bool> NotUsed = new Dictionary<string, bool>();
            Dictionary<string, bool> Deleted = new Dictionary<string, bool>();

            // If no imported files, skip.
            if (m_oInteractiveOptions.ImportedFiles.Count == 0)
            {
                return;
            }

            foreach (StringOption TheImportedFile in m_oInteractiveOptions.ImportedFiles)
            {
                // A dictionary is used as a set, so the same path listed twice is handled once.
                NotUsed[TheImportedFile.Value] = true;
            }

            List<FileOption> TheFiles = FileOption.GetFilesFromOptionsStructure(m_oOptions);

            foreach (FileOption TheFile in TheFiles)
            {
                // Options with no file set are skipped.
                if (TheFile.Value == "")
                {
                    continue;
                }

                NotUsed.Remove(TheFile.Value);
            }

            // Skip if every imported file is still used.
            if (NotUsed.Count == 0)
            {
                return;
            }

            foreach (string TheFilePath in NotUsed.Keys)
            {
                try
                {
                    // A file already missing counts as deleted so its entry leaves the list; any
                    // other failure keeps the entry so a later pass can try again.
                    MyProject.Computer.FileSystem.DeleteFile(TheFilePath);
                }
                catch (FileNotFoundException ex)
                {
                    // Ignore file not found
                }
                catch (Exception ex)
                {
                    continue;
                }

                Deleted[TheFilePath] = true;
            }

            // Walks backward so RemoveAt does not shift entries that have not been checked yet.
            for (int i = m_oInteractiveOptions.ImportedFiles.Count - 1; i >= 0; i += -1)
            {
                string TheFilePath = m_oInteractiveOptions.ImportedFiles[i].Value;

                if (Deleted.ContainsKey(TheFilePath))
                {
                    m_oInteractiveOptions.ImportedFiles.RemoveAt(i);
                }
            }

            m_oInteractiveOptionsStorage.Save();
        }

        // *** Help screen ***

        private HelpFile m_oHelp
        {
            get { return _m_oHelp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Clicking purchase information in help opens the same purchase dialog as
                // ShowPurchaseInfo.
                HelpFile.PurchaseInformationClickedEventHandler h = m_oHelp_PurchaseInformationClicked;

                if (_m_oHelp != null)
                {
                    _m_oHelp.PurchaseInformationClicked -= h;
                }

                _m_oHelp = value;
                if (_m_oHelp != null)
                {
                    _m_oHelp.PurchaseInformationClicked += h;
                }
            }
        }
        private HelpFile _m_oHelp;

        internal void ShowHelp(FormWrapper owner)
        {
            // Shows help over the given owner window.
            m_oHelp.Show(owner, true);
        }

        // *** Intro Screen ***

        private GALRARIX.ScoreboardIntro.ScoreboardIntro m_oScoreboardIntro;

        // ***********************


        private void LaunchAfterIntro(GALRARIX.ScoreboardIntro.ScoreboardIntro.IntroCloseReasonEnum CloseReason)
        {
            // Options are saved before branching, so anything changed on the intro screen persists
            // even when the user exits.
            m_oOptionsStorage.Save();

            switch (CloseReason)
            {
                case GALRARIX.ScoreboardIntro.ScoreboardIntro.IntroCloseReasonEnum.Exit:
                    DoCloseScoreboardProcess();
                    break;
                default:
                    // A failed launch after the intro closes the program the same way as choosing
                    // exit.
                    if (!PostIntroLaunch())
                    {
                        DoCloseScoreboardProcess();
                    }
                    break;
            }
        }

        // ***************

        protected override void CloseScoreboard()
        {
            // The flag tells the banner's closing handler to skip the close confirmation while
            // this code destroys it; it is cleared right after.
            m_ClosingScoreBanner = true;
            m_oScoreBannerScreen.Destroy();
            m_ClosingScoreBanner = false;

            if (m_oOptionsForm != null)
            {
                m_oOptionsForm.Close();
            }

            // Interactive options are saved on every close, state only in standalone mode and only
            // after it was loaded, and the base close runs last.
            m_oInteractiveOptionsStorage.Save();

            if (LaunchMode == LaunchModeEnum.Standalone)
            {
                // The timer is stopped first so a tick cannot save state at the same time as the
                // final save.
                m_oSaveStateTimer.Stop();
                if (m_LoadedState)
                {
                    StateSave();
                }
            }

            base.CloseScoreboard();
        }

        // ***********************

        // Misc

        private OptionsUpgradePrompt m_oOptionsUpgradePrompt;

        /// <summary>
        /// Both upgrade helpers pass straight through to the upgrade prompt; the second casts its
        /// result to IOptionsUpgrader.
        /// </summary>
        internal bool CanUpgradeOptionsFromPreviousVersion()
        {
            return m_oOptionsUpgradePrompt.CanUpgradeFromPreviousVersion();
        }

        internal IOptionsUpgrader PromptToUpgradeOptions(OptionsUpgradePrompt.UpgradeModeEnum UpgradeMode, IWin32Window owner)
        {
            return (IOptionsUpgrader)m_oOptionsUpgradePrompt.PromptToUpgrade(UpgradeMode, owner);
        }

        internal GALRARIX.Registration.RegMain RegistrationMain
        {
            get { return m_oRegistrationMain; }
        }

        /// <summary>
        /// Convenience overload with no owner window.
        /// </summary>
        internal RegMain.FeatureStateReturn RegistrationFeatureEnable(LicensedFeatureTypeEnum FeatureType)
        {
            return RegistrationFeatureEnable(FeatureType, null);
        }

        /// <summary>
        /// Finds the licensed feature of the given type; a type with no entry in the list is always
        /// enabled. Otherwise registration decides, using the feature's program code and name.
        /// </summary>
        internal RegMain.FeatureStateReturn RegistrationFeatureEnable(LicensedFeatureTypeEnum FeatureType, IWin32Window owner)
        {
            LicensedFeature TheLicensedFeature = m_oLicensedFeatures.Find((LicensedFeature LicensedFeature) =>
            {
                return LicensedFeature.Type == FeatureType;
            });

            if (TheLicensedFeature == null)
            {
                return RegMain.FeatureStateReturn.Enable;
            }

            // The name goes through a local because the registration call takes it by ref.
            string Name = TheLicensedFeature.Name;
            return m_oRegistrationMain.FeatureEnable(TheLicensedFeature.RequiredProgramCode, ref Name, owner);
        }

        /// <summary>
        /// Builds the screen groups: two spectator shot clock screens and the control screen. It
        /// also stores the control screen group, which the control screen checks compare by
        /// reference, so this must run before them.
        /// </summary>
        protected override ProfileScreenTypeGroupList GetProfileScreenTypeGroups()
        {
            ShotClockStandard TheScoreboard = this;

            m_oProfileScreenTypeGroupControlScreen = new ProfileScreenTypeGroup(
                    "Control Screen",
                    "Operator screen for entering scoreboard information.",
                    new ProfileScreenType(
                        ShotClockStandard.SCREEN_TYPE_ID_CONTROL,
                        "Default",
                        typeof(frmControlScreen)
                        )
                    );

            return new ProfileScreenTypeGroupList(new ProfileScreenTypeGroup[]
                {
                    new ProfileScreenTypeGroup(
                        "Shot Clock Screen 1",
                        "Displays the shot clock to spectators.",
                        new ProfileScreenType(
                            ShotClockStandard.SCREEN_TYPE_ID_SHOT_CLOCK_1_PORTRAIT,
                            "Default",
                            typeof(frmShotClockPortraitVideo)
                            )
                        ),
                    new ProfileScreenTypeGroup(
                        "Shot Clock Screen 2",
                        "Displays the shot clock to spectators.",
                        new ProfileScreenType(
                            ShotClockStandard.SCREEN_TYPE_ID_SHOT_CLOCK_2_PORTRAIT,
                            "Default",
                            typeof(frmShotClockPortrait)
                            )
                        ),
                    m_oProfileScreenTypeGroupControlScreen
                }
            );
        }

        /// <summary>
        /// Set only in GetProfileScreenTypeGroups; reference equality against it identifies the
        /// control screen.
        /// </summary>
        private ProfileScreenTypeGroup m_oProfileScreenTypeGroupControlScreen;

        /// <summary>
        /// The default profile gets the control screen and shot clock screen 1; screen 2 must be
        /// added by the user.
        /// </summary>
        protected override string[] GetProfileScreenTypeGroupIdsForDefaultProfile()
        {
            return new string[]
            {
                SCREEN_TYPE_ID_CONTROL, SCREEN_TYPE_ID_SHOT_CLOCK_1_PORTRAIT
            };
        }

        /// <summary>
        /// Options changed here are applied locally and then sent out.
        /// </summary>
        private void ScoreboardOptionsChangedByScoreboard()
        {
            ScoreboardOptionsChanged();
            ScoreboardOptionsSend();
        }

        protected override IBaseOptionStructure ScoreboardOptions
        {
            get { return m_oOptions; }
        }

        /// <summary>
        /// Options that arrive from another instance are applied but not sent back out.
        /// </summary>
        protected override void ScoreboardOptionsReceived()
        {
            ScoreboardOptionsChanged();
        }

        /// <summary>
        /// Pushes current options into every component in a fixed order: sub-options, video stop
        /// when videos are off, clock formatter, permission flags, expiration border, score banner,
        /// key debounce and banner visibility. OptionsChanged is raised last so listeners see a
        /// fully applied state.
        /// </summary>
        private void ScoreboardOptionsChanged()
        {
            // 1. Update objects with new options
            m_oNoticeLogger.Options = m_oOptions.NoticeLogger;

            m_oDataOutput.Options = m_oOptions.DataOutput;

            m_oVideoPlayer.Options = m_oOptions.VideoPlayer;

            m_oVideoPlayerTokenContent.VideoPlayerOptions = m_oOptions.VideoPlayer;

            if (!m_oOptions.VideosEnabled.Value)
            {
                m_oVideoPlayer.StopPlayback();
            }

            // ***

            if (m_oOptions.ShowTenthsOfSecondOnShotClock.Value)
            {
                // The two formatters differ only in the last argument, chosen by the tenths
                // option; the below-time setting is passed the same way to both.
                m_oShotClockTimeFormatter.Formatter = new TimeFormatterSeconds(1, m_oOptions.ShowTenthsOfSecondOnShotClockBelowTime.Value, 1);
            }
            else
            {
                m_oShotClockTimeFormatter.Formatter = new TimeFormatterSeconds(1, m_oOptions.ShowTenthsOfSecondOnShotClockBelowTime.Value, 0);
            }

            // ***

            m_oCanStartStopShotClock.Update();
            m_oCanStartShotClock.Update();
            m_oCanStopShotClock.Update();
            m_oCanResetShotClock.Update();
            m_oCanSetShotClock.Update();

            UpdateShotClockExpirationBorderShown();

            ApplyOptionsScoreBanner(m_oOptions);

            m_oScoreBannerKeyDebounce.Options = m_oOptions.KeyDebounce;

            ScoreBannerUpdateVisible();

            OptionsChanged?.Invoke(this);
        }

        /// <summary>
        /// Applies the banner options and its logo picture; only the scoreboard logo path comes
        /// from the options.
        /// </summary>
        internal void ApplyOptionsScoreBanner(ScoreboardOptions TheOptions)
        {
            ScoreBannerScreen TheScreen = m_oScoreBannerScreen;

            TheScreen.Options = TheOptions.ScoreBanner;
            TheScreen.SetPictures(
                TheOptions.PictureScoreboardLogo.UseFilePath,
                "",
                ""
                );
        }

        // *** Data Output ***

        private void m_oDataOutput_ZalvimexDataNeeded(DataOutput sender, DataOutput.ZalvimexDataNeededInfo EventInfo)
        {
            // Answers a data output request with data shaped for the selected sport, compared by
            // id. With no sport selected, or an id that matches none below, EventInfo.Data is left
            // untouched.
            DataOutputOptionZalvimexSport ThisSport = m_oOptions.DataOutput.ZalvimexSport;

            if (ThisSport == null)
            {
                return;
            }

            string ThisSportId = ThisSport.Id;

            if (ThisSportId == m_oOptions.ZalvimexSportBasketball.Id)
            {
                EventInfo.Data = GetZalvimexDataBasketball();
            }
            else if (ThisSportId == m_oOptions.ZalvimexSportFootball.Id)
            {
                EventInfo.Data = GetZalvimexDataFootball();
            }
            else if (ThisSportId == m_oOptions.ZalvimexSportHockeyLacrosse.Id)
            {
                EventInfo.Data = GetZalvimexDataHockeyLacrosse();
            }
            else if (ThisSportId == m_oOptions.ZalvimexSportSingleTimer.Id)
            {
                EventInfo.Data = GetZalvimexDataSingleTimer();
            }
            else if (ThisSportId == m_oOptions.ZalvimexSportWaterPolo.Id)
            {
                EventInfo.Data = GetZalvimexDataWaterPolo();
            }
        }

        /// <summary>
        /// The basketball, football and lacrosse builders all send the Zalvimex-formatted time and
        /// the running flag; football sends it as the play clock.
        /// </summary>
        private ZalvimexScoreboardData GetZalvimexDataBasketball()
        {
            ZalvimexScoreboardDataBasketball TheData = new ZalvimexScoreboardDataBasketball();
            TheData.SetShotClock(m_oShotClockTimeFormatterZalvimex.Data, m_oShotClockTime.Running);

            return TheData;
        }

        private ZalvimexScoreboardData GetZalvimexDataFootball()
        {
            ZalvimexScoreboardDataFootball TheData = new ZalvimexScoreboardDataFootball();
            TheData.SetPlayClock(m_oShotClockTimeFormatterZalvimex.Data, m_oShotClockTime.Running);

            return TheData;
        }

        private ZalvimexScoreboardData GetZalvimexDataHockeyLacrosse()
        {
            ZalvimexScoreboardDataHockeyLacrosse TheData = new ZalvimexScoreboardDataHockeyLacrosse(ZalvimexScoreboardDataHockeyLacrosse.SportEnum.Lacrosse);
            TheData.SetShotClock(m_oShotClockTimeFormatterZalvimex.Data, m_oShotClockTime.Running);

            return TheData;
        }

        /// <summary>
        /// Uses the display formatter rather than the Zalvimex one. A value without a decimal point
        /// gets spaces removed, is padded to two digits and gets a minutes part, for example 5
        /// becomes 0:05; a value with tenths is sent as is.
        /// </summary>
        private ZalvimexScoreboardData GetZalvimexDataSingleTimer()
        {
            ZalvimexScoreboardDataSingleTimer TheData = new ZalvimexScoreboardDataSingleTimer();
            string DataClock = m_oShotClockTimeFormatter.Data;

            if (!DataClock.Contains("."))
            {
                DataClock = "0:" + DataClock.Replace(" ", "").PadLeft(2, '0');
            }

            TheData.SetClock(DataClock, m_oShotClockTime.Running);

            return TheData;
        }

        /// <summary>
        /// Water polo data takes only the time, with no running flag.
        /// </summary>
        private ZalvimexScoreboardData GetZalvimexDataWaterPolo()
        {
            ZalvimexScoreboardDataWaterPolo TheData = new ZalvimexScoreboardDataWaterPolo();
            TheData.SetShotClock(m_oShotClockTimeFormatterZalvimex.Data);

            return TheData;
        }

        // *** Web Remote Server ***

        public HttpRemoteServerManager WebRemoteServerManager
        {
            // Exposed so the options form and screens can configure the web remote.
            get { return m_oWebRemoteServerManager; }
        }

        private void m_oWebRemoteServerManager_SaveOptions(HttpRemoteServerManager sender)
        {
            m_oInteractiveOptionsStorage.Save();
        }

        /// <summary>
        /// Supplies values for web remote content tokens; any other token leaves Content unchanged.
        /// The shot clock text is HTML-encoded before insertion.
        /// </summary>
        private void m_oContentTokenHandler_TokenContentRequested(string Token, ref string Content)
        {
            string TokenValue = Token;

            switch (TokenValue)
            {
                case "shot-clock-reset-1-time":
                    Content = UIHelper.FormatTimeAsMinutesAndSeconds(m_oOptions.TimeShotClockLength1.Value);
                    break;
                case "shot-clock-reset-2-time":
                    Content = UIHelper.FormatTimeAsMinutesAndSeconds(m_oOptions.TimeShotClockLength2.Value);
                    break;
                case "confirm-close-scoreboard":
                    Content = BooleanToJavascript(m_oOptions.ConfirmCloseScoreboard.Value);
                    break;
                case "text-shot-clock":
                    Content = System.Web.HttpUtility.HtmlEncode(m_oOptions.TextShotClock.Value);
                    break;
            }
        }

        /// <summary>
        /// Returns the lowercase literals that script expects; Convert.ToBoolean accepts a boxed
        /// bool or a convertible value.
        /// </summary>
        private string BooleanToJavascript(object TheBoolean)
        {
            if (Convert.ToBoolean(TheBoolean))
            {
                return "true";
            }

            return "false";
        }

        /// <summary>
        /// Periodic save of clock state while running.
        /// </summary>
        private void m_oSaveStateTimer_Tick(NetworkTimer sender)
        {
            StateSave();
        }

        /// <summary>
        /// Losing focus clears the debouncer's pending key-up requirements.
        /// </summary>
        private void m_oScoreBannerScreen_Deactivate(object sender, EventArgs e)
        {
            m_oScoreBannerKeyDebounce.ClearKeyUpRequirements();
        }

        /// <summary>
        /// The banner form is registered with registration while shown and removed when closed, so
        /// it only takes unlicensed notices while it exists.
        /// </summary>
        private void m_oScoreBannerScreen_Shown(object sender, EventArgs e)
        {
            m_oRegistrationMain.UnlicensedNoticeContainers.Add((ContainerControl)m_oScoreBannerScreen.Form);
        }

        private void m_oScoreBannerScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_oRegistrationMain.UnlicensedNoticeContainers.Remove((ContainerControl)m_oScoreBannerScreen.Form);
        }

        /// <summary>
        /// Asks for confirmation only when the user closes the banner. Closes during a reset,
        /// during CloseScoreboard, on application exit or when the owner closes go through without
        /// a prompt.
        /// </summary>
        private void m_oScoreBannerScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_ResettingScoreBanner)
            {
                return;
            }

            if (m_ClosingScoreBanner)
            {
                return;
            }

            switch (e.CloseReason)
            {
                case CloseReason.ApplicationExitCall:
                case CloseReason.FormOwnerClosing:
                    return;
            }

            // e.Cancel is a property and cannot be passed by ref, so it is copied out, passed, and
            // written back.
            bool TempCancel = e.Cancel;
            FormClosing(ref TempCancel, m_oOptions.ConfirmCloseScoreboard.Value);
            e.Cancel = TempCancel;
        }

        /// <summary>
        /// Passed to the options form so banner settings can be edited there.
        /// </summary>
        private ScoreBannerConfig m_oScoreBannerConfig;

        private bool m_ClosingScoreBanner;

        private bool m_ResettingScoreBanner;

        /// <summary>
        /// Does nothing before launch; afterwards the ShowScoreBanner option decides visibility.
        /// </summary>
        internal void ScoreBannerUpdateVisible()
        {
            if (!m_Launched)
            {
                return;
            }

            ScoreBannerSetVisible(m_oOptions.ShowScoreBanner.Value);
        }

        internal void ScoreBannerSetVisible(bool IsVisible)
        {
            m_oScoreBannerScreen.Visible = IsVisible;
        }

        /// <summary>
        /// Each key goes to the debouncer first, then to the shared key action handler; KeyUp does
        /// the same for releases.
        /// </summary>
        private void m_oScoreBannerScreen_KeyDown(object sender, KeyEventArgs e)
        {
            m_oScoreBannerKeyDebounce.KeyDown(e.KeyCode);

            Keys key = e.KeyCode;

            if (UIHelper.ExecuteScoreboardActionForKeyDownForm(e, this, m_oScoreBannerScreen.FormWrapper))
            {
                return;
            }
        }

        private void m_oScoreBannerScreen_KeyUp(object sender, KeyEventArgs e)
        {
            m_oScoreBannerKeyDebounce.KeyUp(e.KeyCode);

            Keys key = e.KeyCode;

            if (UIHelper.ExecuteScoreboardActionForKeyUpForm(e, this, m_oScoreBannerScreen.FormWrapper))
            {
                return;
            }
        }

        /// <summary>
        /// Debounced presses run the scoreboard's debounced key actions against the banner window.
        /// </summary>
        private void m_oScoreBannerKeyDebounce_DebouncedKeyDown(object sender, Keys TheKey)
        {
            Keys key = TheKey;

            if (UIHelper.ExecuteScoreboardActionForKeyDebouncedForm(TheKey, this, m_oScoreBannerScreen.FormWrapper))
            {
                return;
            }
        }

        /// <summary>
        /// Score banner window; the setter wires its key, focus and open/close events.
        /// </summary>
        private ScoreBannerScreen m_oScoreBannerScreen
        {
            get { return _m_oScoreBannerScreen; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ScoreBannerScreen.KeyUpEventHandler h1 = m_oScoreBannerScreen_KeyUp;
                ScoreBannerScreen.KeyDownEventHandler h2 = m_oScoreBannerScreen_KeyDown;
                ScoreBannerScreen.FormClosingEventHandler h3 = m_oScoreBannerScreen_FormClosing;
                ScoreBannerScreen.FormClosedEventHandler h4 = m_oScoreBannerScreen_FormClosed;
                ScoreBannerScreen.ShownEventHandler h5 = m_oScoreBannerScreen_Shown;
                ScoreBannerScreen.DeactivateEventHandler h6 = m_oScoreBannerScreen_Deactivate;

                if (_m_oScoreBannerScreen != null)
                {
                    _m_oScoreBannerScreen.KeyUp -= h1;
                    _m_oScoreBannerScreen.KeyDown -= h2;
                    _m_oScoreBannerScreen.FormClosing -= h3;
                    _m_oScoreBannerScreen.FormClosed -= h4;
                    _m_oScoreBannerScreen.Shown -= h5;
                    _m_oScoreBannerScreen.Deactivate -= h6;
                }

                _m_oScoreBannerScreen = value;
                if (_m_oScoreBannerScreen != null)
                {
                    _m_oScoreBannerScreen.KeyUp += h1;
                    _m_oScoreBannerScreen.KeyDown += h2;
                    _m_oScoreBannerScreen.FormClosing += h3;
                    _m_oScoreBannerScreen.FormClosed += h4;
                    _m_oScoreBannerScreen.Shown += h5;
                    _m_oScoreBannerScreen.Deactivate += h6;
                }
            }
        }
        private ScoreBannerScreen _m_oScoreBannerScreen;

        /// <summary>
        /// Debouncer for banner keys; its options come from m_oOptions.KeyDebounce.
        /// </summary>
        private KeyDebounce m_oScoreBannerKeyDebounce
        {
            get { return _m_oScoreBannerKeyDebounce; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyDebounce.DebouncedKeyDownEventHandler h = m_oScoreBannerKeyDebounce_DebouncedKeyDown;

                if (_m_oScoreBannerKeyDebounce != null)
                {
                    _m_oScoreBannerKeyDebounce.DebouncedKeyDown -= h;
                }

                _m_oScoreBannerKeyDebounce = value;
                if (_m_oScoreBannerKeyDebounce != null)
                {
                    _m_oScoreBannerKeyDebounce.DebouncedKeyDown += h;
                }
            }
        }
        private KeyDebounce _m_oScoreBannerKeyDebounce;

        /// <summary>
        /// The banner receives the time with all spaces removed after trimming, for example " 2 4"
        /// becomes 24.
        /// </summary>
        private void m_oShotClockTimeWatcher_DataChanged(SourceGenericWatcher<string> sender, string NewData)
        {
            m_oScoreBannerScreen.SetShotClockTime(NewData.Trim().Replace(" ", ""));
        }

        /// <summary>
        /// Reports the request as not handled, leaving it to other handlers.
        /// </summary>
        private void m_oWebRemoteServer_RequestReceived(HttpServerContext Context, ref bool Handled)
        {
            Handled = true;

            string requestPath = Context.Request.Url.AbsolutePath;

            Handled = false;
        }

        /// <summary>
        /// JSON body for web remote replies that carry only a message.
        /// </summary>
        private class WebRemoteDuringRunResponse
        {
            public string GeneralMessage;
        }

        /// <summary>
        /// Returns false and sends nothing while the server processes messages. Otherwise it
        /// replies with the trial notice message and returns true, so the caller must not send a
        /// second response.
        /// </summary>
        private bool WebRemoteSendDuringRunMessage(HttpServerContext Context)
        {
            if (m_oWebRemoteServer.ProcessMessages)
            {
                return false;
            }

            WebRemoteDuringRunResponse OutputObject = new WebRemoteDuringRunResponse();
            OutputObject.GeneralMessage = WEB_REMOTE_MESSAGE_TRIAL_NOTICE;

            WebRemoteSendNormalResponse(Context, OutputObject);

            return true;
        }

        /// <summary>
        /// Parses the JSON request body into RequestType. An empty or invalid body gets a 400 reply
        /// and default(RequestType) is returned, so a caller seeing default must not respond again.
        /// </summary>
        private RequestType WebRemoteParseRequestContent<RequestType>(HttpServerContext Context)
        {
            string requestText = Context.Request.Body;

            try
            {
                RequestType jsonRecord = JsonConvert.DeserializeObject<RequestType>(requestText);
                if (jsonRecord == null)
                {
                    WebRemoteSendErrorResponse(Context, "Empty JSON request.");
                    return default(RequestType);
                }
                else
                {
                    return jsonRecord;
                }
            }
            catch (Exception ex)
            {
                WebRemoteSendErrorResponse(Context, "Invalid JSON object.");
                return default(RequestType);
            }
        }

        /// <summary>
        /// A null object gets 204 with no body; anything else is serialized to JSON with status
        /// 200. Send is called in both cases.
        /// </summary>
        private void WebRemoteSendNormalResponse(HttpServerContext Context, object ResponseObject)
        {
            HttpServerResponse response = Context.Response;

            if (ResponseObject == null)
            {
                response.StatusCode = System.Net.HttpStatusCode.NoContent;
            }
            else
            {
                response.Headers["content-type"] = "application/json";
                response.StatusCode = System.Net.HttpStatusCode.OK;
                response.Body = JsonConvert.SerializeObject(ResponseObject);
            }

            response.Send();
        }

        /// <summary>
        /// Errors go back as 400 with the message as plain text.
        /// </summary>
        private void WebRemoteSendErrorResponse(HttpServerContext Context, string Message)
        {
            HttpServerResponse response = Context.Response;
            response.StatusCode = System.Net.HttpStatusCode.BadRequest;
            response.Body = Message;
            response.Send();
        }

        /// <summary>
        /// The web remote stops processing messages while the registration notice is visible and
        /// resumes when it hides.
        /// </summary>
        private void m_oRegistrationMain_VerifyRegDuringRunVisibleChanged(bool Visible)
        {
            m_oWebRemoteServer.ProcessMessages = !Visible;
        }

        /// <summary>
        /// Registration object; its notice visibility event drives web remote message processing.
        /// </summary>
        private RegMain m_oRegistrationMain
        {
            get { return _m_oRegistrationMain; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RegMain.VerifyRegDuringRunVisibleChangedEventHandler h = m_oRegistrationMain_VerifyRegDuringRunVisibleChanged;

                if (_m_oRegistrationMain != null)
                {
                    _m_oRegistrationMain.VerifyRegDuringRunVisibleChanged -= h;
                }

                _m_oRegistrationMain = value;
                if (_m_oRegistrationMain != null)
                {
                    _m_oRegistrationMain.VerifyRegDuringRunVisibleChanged += h;
                }
            }
        }
        private RegMain _m_oRegistrationMain;

        /// <summary>
        /// Each tick of the registration timer runs a during-run check.
        /// </summary>
        private void m_oRegistrationDuringRunTimer_Tick(NetworkTimer sender)
        {
            CheckRegistrationDuringRun(DuringRunReasonEnum.DuringRun);
        }

        internal enum DuringRunReasonEnum
        {
            Startup,
            DuringRun
        }

        /// <summary>
        /// Stops the registration timer for the length of the check and restarts it afterwards only
        /// if it was running before, even when the check returns early or throws. A startup check
        /// with nothing unregistered shows nothing. Otherwise startup passes 0 and later checks
        /// pass 15 to the verification, then the features the user chose to disable are turned off
        /// and the credit text is refreshed.
        /// </summary>
        internal void CheckRegistrationDuringRun(DuringRunReasonEnum ShowReason)
        {
            bool TempEnabled = default;

            try
            {
                TempEnabled = m_oRegistrationDuringRunTimer.Enabled;
                m_oRegistrationDuringRunTimer.Stop();

                DuringRunCheckInfo TheInfo = GetInfoForDuringRunCheck();

                if (ShowReason == DuringRunReasonEnum.Startup && TheInfo.UnregisteredFeatures.Count == 0)
                {
                    return;
                }

                m_oRegistrationMain.VerifyRegDuringRun(
                    ShowReason == DuringRunReasonEnum.Startup ? 0 : 15,
                    TheInfo.RunningProgramCode,
                    TheInfo.UnregisteredFeatures.ToArray()
                    );


                DisableDuringRunFeaturesSelectedByUser(TheInfo);



                UpdateCreatedBy();
            }
            finally
            {
                if (TempEnabled)
                {
                    m_oRegistrationDuringRunTimer.Start();
                }
            }
        }

        /// <summary>
        /// Timer for repeating registration checks; CheckRegistrationDuringRun pauses it during
        /// each check.
        /// </summary>
        private NetworkTimer m_oRegistrationDuringRunTimer
        {
            get { return _m_oRegistrationDuringRunTimer; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NetworkTimer.TickEventHandler h = m_oRegistrationDuringRunTimer_Tick;
                if (_m_oRegistrationDuringRunTimer != null)
                {
                    _m_oRegistrationDuringRunTimer.Tick -= h;
                }

                _m_oRegistrationDuringRunTimer = value;
                if (_m_oRegistrationDuringRunTimer != null)
                {
                    _m_oRegistrationDuringRunTimer.Tick += h;
                }
            }
        }
        private NetworkTimer _m_oRegistrationDuringRunTimer;


        /// <summary>
        /// Result of GetInfoForDuringRunCheck: the program code to verify, the unregistered
        /// features shown to the user, and a map from each shown entry back to its licensed
        /// feature.
        /// </summary>
        private struct DuringRunCheckInfo
        {
            public long RunningProgramCode;
            public List<FeatureWithDisable> UnregisteredFeatures;
            public Dictionary<FeatureWithDisable, LicensedFeature> RegistrationFeatureToOurFeature;
        }

        /// <summary>
        /// Lists every enabled licensed feature whose program code needs an override. The override
        /// answer is asked once per program code and cached. The running code is then the first
        /// registration program code that appears in that cache; if none does, it is the last code
        /// iterated.
        /// </summary>
        private DuringRunCheckInfo GetInfoForDuringRunCheck()
        {
            Dictionary<long, bool> ProgramCodesRequireOverride = new Dictionary<long, bool>();
            bool RequiresOverride = false;

            DuringRunCheckInfo TheInfo = new DuringRunCheckInfo();
            TheInfo.UnregisteredFeatures = new List<FeatureWithDisable>();
            TheInfo.RegistrationFeatureToOurFeature = new Dictionary<FeatureWithDisable, LicensedFeature>();

            foreach (LicensedFeature TheLicensedFeature in m_oLicensedFeatures)
            {
                if (TheLicensedFeature.IsFeatureEnabledCallback())
                {
                    if (!ProgramCodesRequireOverride.ContainsKey(TheLicensedFeature.RequiredProgramCode))
                    {
                        ProgramCodesRequireOverride[TheLicensedFeature.RequiredProgramCode] =
                            m_oRegistrationMain.ProgramCodeRequiresOverride(TheLicensedFeature.RequiredProgramCode);
                    }

                    if (ProgramCodesRequireOverride.TryGetValue(TheLicensedFeature.RequiredProgramCode, out RequiresOverride))
                    {
                        if (RequiresOverride)
                        {
                            FeatureWithDisable NewFeatureWithDisable = new FeatureWithDisable(TheLicensedFeature.Name, TheLicensedFeature.DisableDetail);
                            TheInfo.UnregisteredFeatures.Add(
                                NewFeatureWithDisable
                                );

                            TheInfo.RegistrationFeatureToOurFeature[NewFeatureWithDisable]=TheLicensedFeature;
                        }
                    }
                }
            }

            foreach (long TheProgramCode in m_oRegistrationMain.ProgramCodes)
            {
                TheInfo.RunningProgramCode = TheProgramCode;
                if (ProgramCodesRequireOverride.ContainsKey(TheInfo.RunningProgramCode))
                {
                    break;
                }
            }

            return TheInfo;
        }

        /// <summary>
        /// Runs the disable callback of each feature the user marked disabled. Options changes are
        /// queued meanwhile, so several disables lead to one save and apply when the queue is
        /// released.
        /// </summary>
        private void DisableDuringRunFeaturesSelectedByUser(DuringRunCheckInfo DuringRunInfo)
        {
            LicensedFeature TargetLicensedFeature = null;

            QueueChanges = true;

            foreach (FeatureWithDisable TheFeature in DuringRunInfo.UnregisteredFeatures)
            {
                if (TheFeature.Disabled)
                {
                    if (DuringRunInfo.RegistrationFeatureToOurFeature.TryGetValue(TheFeature, out TargetLicensedFeature))
                    {
                        if (TargetLicensedFeature.DisableFeatureCallback != null)
                        {
                            TargetLicensedFeature.DisableFeatureCallback();
                        }
                    }
                }
            }

            QueueChanges = false;
        }

        /// <summary>
        /// Looks up registration for the program code chosen from the currently enabled features.
        /// </summary>
        internal bool IsRegisteredForCurrentlyEnabledFeatures()
        {
            DuringRunCheckInfo TheInfo = GetInfoForDuringRunCheck();


            return m_oRegistrationMain[TheInfo.RunningProgramCode];
        }

        /// <summary>
        /// Shows purchase information for the current unregistered features, then applies any
        /// disables chosen there and refreshes the credit text, like a during-run check.
        /// </summary>
        internal void ShowPurchaseInfo(IWin32Window owner)
        {
            DuringRunCheckInfo TheInfo = GetInfoForDuringRunCheck();


            m_oRegistrationMain.ShowPurchaseInfo(
                owner,
                TheInfo.UnregisteredFeatures.ToArray()
                );


            DisableDuringRunFeaturesSelectedByUser(TheInfo);

            UpdateCreatedBy();
        }

        /// <summary>
        /// Program codes for each level, with and without NorriRex; they are fields rather than
        /// constants and are assigned elsewhere in the class.
        /// </summary>
        internal long PROGRAM_CODE_LEVEL_1;
        internal long PROGRAM_CODE_LEVEL_1_WITHOUT_NORRIREX;
        internal long PROGRAM_CODE_LEVEL_2;
        internal long PROGRAM_CODE_LEVEL_2_WITHOUT_NORRIREX;
        internal long PROGRAM_CODE_LEVEL_3;
        internal long PROGRAM_CODE_LEVEL_3_WITHOUT_NORRIREX;
        internal long PROGRAM_CODE_LEVEL_4;
        internal long PROGRAM_CODE_LEVEL_4_WITHOUT_NORRIREX;

        internal long PROGRAM_CODE_PRIMARY;


        /// <summary>
        /// Checked by UpdateCreatedBy; registering any code in this array clears the credit text.
        /// </summary>
        private long[] m_oProgramCodesWithoutNorriRex;


        /// <summary>
        /// Every feature that can require registration; GetInfoForDuringRunCheck and
        /// RegistrationFeatureEnable search it.
        /// </summary>
        private List<LicensedFeature> m_oLicensedFeatures;


        /// <summary>
        /// Stays false until launch completes; ScoreBannerUpdateVisible does nothing until then.
        /// </summary>
        private bool m_Launched;


        /// <summary>
        /// Clears the credit on the first registered code in the list and returns; if none is
        /// registered the credit is set to the website text.
        /// </summary>
        private void UpdateCreatedBy()
        {
            foreach (long TheProgramCode in m_oProgramCodesWithoutNorriRex)
            {
                if (m_oRegistrationMain.ProgramCodeRegistered(TheProgramCode))
                {
                    m_oCreatedBy.Value = "";
                    return;
                }
            }

            m_oCreatedBy.Value = WEBSITE_URL;
        }

        internal bool ProfileScreenTypeGroupIsControlScreen(ProfileScreenTypeGroup TheProfileScreenTypeGroup)
        {
            return (TheProfileScreenTypeGroup == m_oProfileScreenTypeGroupControlScreen);
        }

        /// <summary>
        /// Setting true defers SaveAndApplyOptions; setting false runs it once if any request
        /// arrived meanwhile. Setting the current value again has no effect.
        /// </summary>
        protected internal bool QueueChanges
        {
            get { return m_QueueChanges; }
            set
            {
                if (value == m_QueueChanges)
                {
                    return;
                }

                m_QueueChanges = value;

                if (!m_QueueChanges)
                {
                    if (m_NeedSaveAndApplyOptions)
                    {
                        SaveAndApplyOptions();
                    }
                }
            }
        }

        private void m_oHelp_PurchaseInformationClicked(HelpFile sender, IWin32Window SourceForm)
        {
            ShowPurchaseInfo(SourceForm);
        }

        /// <summary>
        /// Replaces the screens of the current profile with the given list.
        /// </summary>
        internal void ReplaceProfileScreens(ReplaceProfileScreenList NewProfileScreens)
        {
            ReplaceCurrentProfile(NewProfileScreens);
        }

        /// <summary>
        /// Both banner window state helpers act on the banner; the reset one sets
        /// m_ResettingScoreBanner so a close raised during it asks nothing.
        /// </summary>
        internal void ReloadScoreBannerWindowState()
        {
            m_oScoreBannerScreen.ReloadWindowStateOptions();
        }

        /// <summary>
        /// Checks whether the profile enables the control screen group stored by
        /// GetProfileScreenTypeGroups.
        /// </summary>
        internal bool IsControlScreenEnabled()
        {
            return IsProfileScreenTypeGroupEnabled(m_oProfileScreenTypeGroupControlScreen);
        }

        /// <summary>
        /// Sends one command with the same state to relay 1 and then relay 2, each with its own
        /// options and name.
        /// </summary>
        private void TriggerRelays(GALRARIX.RelayControl.General.RelayStateEnum RelayState)
        {
            GALRARIX.RelayControl.General.RelayCommandArgumentInfo TheArguments = new GALRARIX.RelayControl.General.RelayCommandArgumentInfo();
            TheArguments.RelayState = RelayState;

            TriggerRelay(TheArguments, m_oOptions.Relay1, "Relay 1");
            TriggerRelay(TheArguments, m_oOptions.Relay2, "Relay 2");
        }

        /// <summary>
        /// Results are reported through the notice logger under the given relay name.
        /// </summary>
        private void TriggerRelay(GALRARIX.RelayControl.General.RelayCommandArgumentInfo RelayCommandArguments, GALRARIX.RelayControl.RelayOption RelayOptions, string RelayName)
        {
            GALRARIX.RelayControl.General.SendRelayCommand(RelayOptions, RelayCommandArguments, m_oNoticeLogger, RelayName);
        }

        internal void ResetScoreBannerWindowState()
        {
            m_ResettingScoreBanner = true;
            m_oScoreBannerScreen.ResetAndReloadWindowState();
            m_ResettingScoreBanner = false;
        }

        /// <summary>
        /// Describes one feature that may need registration: its type, the name and disable text
        /// shown to the user, the program code it requires, and callbacks that report whether it is
        /// in use and turn it off. Values are fixed at construction.
        /// </summary>
        private class LicensedFeature
        {

            private LicensedFeatureTypeEnum m_lType;
            private string m_sName;
            private string m_sDisableDetail;
            private long m_lRequiredProgramCode;
            private IsFeatureEnabledDelegate m_oIsFeatureEnabledCallback;
            /// <summary>
            /// Held as object and cast back to DisableFeatureDelegate by the property; a null
            /// callback stays null, and DisableDuringRunFeaturesSelectedByUser skips it.
            /// </summary>
            private object m_oDisableFeatureCallback;

            public LicensedFeature(
                LicensedFeatureTypeEnum Type,
                string Name,
                string DisableDetail,
                long RequiredProgramCode,
                IsFeatureEnabledDelegate IsFeatureEnabledCallback,
                DisableFeatureDelegate DisableFeatureCallback
            )
            {
                m_lType = Type;
                m_sName = Name;
                m_sDisableDetail = DisableDetail;
                m_lRequiredProgramCode = RequiredProgramCode;
                m_oIsFeatureEnabledCallback = IsFeatureEnabledCallback;
                m_oDisableFeatureCallback = DisableFeatureCallback;
            }

            public LicensedFeatureTypeEnum Type
            {
                get { return m_lType; }
            }

            public string Name
            {
                get { return m_sName; }
            }

            public string DisableDetail
            {
                get { return m_sDisableDetail; }
            }

            public long RequiredProgramCode
            {
                get { return m_lRequiredProgramCode; }
            }

            public IsFeatureEnabledDelegate IsFeatureEnabledCallback
            {
                get { return m_oIsFeatureEnabledCallback; }
            }

            public DisableFeatureDelegate DisableFeatureCallback
            {
                get { return (DisableFeatureDelegate)m_oDisableFeatureCallback; }
            }
        }

        /// <summary>
        /// Feature kinds RegistrationFeatureEnable searches by; a kind with no LicensedFeature
        /// entry is treated as enabled.
        /// </summary>
        internal enum LicensedFeatureTypeEnum
        {
            PositionScreensUsingCoordinates,
            DataOutput,
            Videos,
            ScoreBanner,
            WebRemote,
            ControlScreen,
            TopLeftRightPictures,
            RelayControl
        }

        // ***** Registration ****

        private const string WEBSITE_URL = "www.scoreboards.example";

        // *** End Registration ***

        // *** Profiles ***

        private List<GALRARIX.OptionsModularUI.FileOptionApplier> m_oFileOptionAppliers;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread. Any startup exception
        /// is shown in a message box and then rethrown with its stack intact.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            try
            {
                BaseScoreboard.MainCore<ShotClockStandard>();
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Dead entries are pruned before each add so the list does not keep growing.
        /// </summary>
        internal void RegisterWeakReference(object TheObject)
        {
            RemoveDeadWeakReferences();
            m_oWeakReferences.Add(new WeakReference(TheObject));
        }

        /// <summary>
        /// Dead entries are collected first and removed afterwards, because changing a List while
        /// enumerating it throws.
        /// </summary>
        private void RemoveDeadWeakReferences()
        {
            List<WeakReference> TheDeadReferences = new List<WeakReference>();

            foreach (WeakReference TheWeakReference in m_oWeakReferences)
            {
                if (!TheWeakReference.IsAlive)
                {
                    TheDeadReferences.Add(TheWeakReference);
                }
            }

            foreach (WeakReference TheWeakReference in TheDeadReferences)
            {
                m_oWeakReferences.Remove(TheWeakReference);
            }
        }

        /// <summary>
        /// Forces a full collection before pruning, so only objects still reachable remain in the
        /// list.
        /// </summary>
        internal void CheckWeakReferences()
        {
            GC.Collect();
            RemoveDeadWeakReferences();
        }

        /// <summary>
        /// Weak references to objects registered through RegisterWeakReference; they do not keep
        /// those objects alive.
        /// </summary>
        private List<WeakReference> m_oWeakReferences;
    }
}
