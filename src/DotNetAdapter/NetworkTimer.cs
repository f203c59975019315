/*
 * Wraps a Windows Forms timer that raises Tick locally on every interval and, once the sync
 * stopwatch passes the sync frequency, raises StateChanged while SyncNow is true, optionally
 * asking the connection to sync clocks. A receiver applying that state through the State setter
 * restarts its own timer and ticks at once, aligning its tick phase with the sender. m_SyncNow is
 * true only while StateChanged is being raised, so State read at any other time reports false.
 * With the interval-only constructor the frequency stays zero and the stopwatch never starts, so
 * no state is ever sent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
namespace GALRARIX.NetworkScoreboardComponents
{
    /// <summary>
    /// Provides access between multiple scoreboard components. For example, a clock display can update the active timer and anybody that has this components can see the updated timer.
    /// </summary>
    class NetworkTimer : INetworkStateTarget, GALRARIX.Scoreboard.IScoreboardItem
    {
        public delegate void TickEventHandler(NetworkTimer sender);

        public NetworkTimer(int IntervalMilliseconds)
        {
            // Assigning through the m_oTimer property is what attaches the Tick handler.
            m_oTimer = new System.Windows.Forms.Timer();
            m_oTimer.Interval = IntervalMilliseconds;     
        }

        /// <summary>
        /// Construct with a specified frequency for sending state data to the remote.
        /// </summary>
        /// <param name="TheSyncTimerFrequency"></param>
        public NetworkTimer(int IntervalMilliseconds, GALRARIX.Scoreboard.ScoreboardItemContainer TheScoreboardItemContainer, string TheName, TimeSpan TheSyncTimerFrequency, bool TheSyncClocks, ScoreboardNetworkConnection TheScoreboardNetworkConnection)
            : this(IntervalMilliseconds, TheSyncTimerFrequency, TheSyncClocks)
        {
            m_sName = TheName;
            // The connection may be null; clock syncing is then skipped even if requested.
            m_oScoreboardNetworkConnection = TheScoreboardNetworkConnection;
            if (TheScoreboardItemContainer != null) TheScoreboardItemContainer.AddScoreboardItem(this);
        }

        /// <summary>
        /// Construct with a specified frequency for sending state data to the remote.
        /// </summary>
        /// <param name="TheSyncTimerFrequency"></param>
        private NetworkTimer(int IntervalMilliseconds, TimeSpan TheSyncTimerFrequency, bool TheSyncClocks)
            : this(IntervalMilliseconds)
        {
            this.m_oSyncTimerFrequency = TheSyncTimerFrequency;
            m_SyncClocks = TheSyncClocks;
            // A zero or negative frequency leaves the stopwatch stopped, so Elapsed stays zero and
            // the strict comparison in the tick handler never passes.
            if (m_oSyncTimerFrequency > TimeSpan.Zero)
            {
                m_oSyncStopwatch.Start();
            }
        }

        public void Start()
        {
            m_oTimer.Start();
            
        }

        public void Stop()
        {
            m_oTimer.Stop();
        }

        public int Interval
        {
            get { return m_oTimer.Interval; }
            set { m_oTimer.Interval = value; }
        }

        public bool Enabled
        {
            get { return m_oTimer.Enabled; }
            set { m_oTimer.Enabled = value; }
        }

        private System.Windows.Forms.Timer m_oTimer
        {
            get { return _m_oTimer; }
            set
            {
                // A new delegate is built on each set; removal still works because delegates with
                // the same target and method compare equal.
                System.EventHandler Handler = new System.EventHandler(this.m_oTimer_Tick);
                if (_m_oTimer != null) _m_oTimer.Tick -= Handler;
                _m_oTimer = value;
                if (_m_oTimer != null) _m_oTimer.Tick += Handler;
            }
        }
        private System.Windows.Forms.Timer _m_oTimer;

        private TimeSpan m_oSyncTimerFrequency = TimeSpan.Zero;
        private bool m_SyncClocks = false;
        private ScoreboardNetworkConnection m_oScoreboardNetworkConnection = null;
        private void m_oTimer_Tick(object sender, EventArgs e)
        {
            // The local tick comes before any sync, so the sender raises Tick exactly once on a
            // sync tick too.
            this.DoLocalTick();

            // Strictly greater than: with a 5 second frequency and 1000 ms interval, sync happens
            // on the first tick after 5 seconds have passed, roughly every fifth or sixth tick.
            if (m_oSyncStopwatch.Elapsed > m_oSyncTimerFrequency)
            {
                // Raised with the flag set so any State read by handlers during the raise reports
                // SyncNow as true.
                this.m_SyncNow = true;
                NetSendStateToRemote();
                this.m_SyncNow = false;

                if ((m_SyncClocks) && (m_oScoreboardNetworkConnection != null))
                {
                    m_oScoreboardNetworkConnection.SyncClocks();
                }
                // Reset then Start measures the next period from this sync, not from timer start.
                this.m_oSyncStopwatch.Reset();
                this.m_oSyncStopwatch.Start();
            }
            
        }

        private Stopwatch m_oSyncStopwatch = new Stopwatch();

        private bool m_SyncNow = false;

        private void DoLocalTick()
        {
            // Windows Forms timers tick on the UI thread, so handlers run there.
            if (TickEvent != null) TickEvent(this);
        }

        public event TickEventHandler Tick
        {
            add
            {
                TickEvent = (TickEventHandler)Delegate.Combine(TickEvent, value);
            }
            remove
            {
                TickEvent = (TickEventHandler)Delegate.Remove(TickEvent, value);
            }

        }
        private TickEventHandler TickEvent;

        private void NetSendStateToRemote()
        {
            if (StateChangedEvent != null) StateChangedEvent(this);
        }

        public string Name
        {
            get
            {
                return m_sName;
            }
        }
        private string m_sName = "";

        event INetworkStateTarget.StateChangedEventHandler INetworkStateTarget.StateChanged
        {
            add
            {
                StateChangedEvent = (INetworkStateTarget.StateChangedEventHandler)Delegate.Combine(StateChangedEvent, value);
            }
            remove
            {
                StateChangedEvent = (INetworkStateTarget.StateChangedEventHandler)Delegate.Remove(StateChangedEvent, value);
            }

        }
        private INetworkStateTarget.StateChangedEventHandler StateChangedEvent;

        private class NetworkTimerPayload
        {
            public bool SyncNow;
        }

        public object State
        {
            get
            {
                // A fresh payload is built on every read, so callers never share one instance.
                NetworkTimerPayload MyState = new NetworkTimerPayload();
                MyState.SyncNow = this.m_SyncNow;
                return MyState;
            }
            set
            {
                NetworkTimerPayload State = null;

                try
                {
                    // State that cannot be converted is ignored without notice.
                    State = ScoreboardNetworkConnection.ConvertPayloadToType<NetworkTimerPayload>(Name, value);
                }
                catch (Exception ex)
                {
                    return;
                }

                if (State == null) return;
                
                // A payload with SyncNow false changes nothing.
                if (State.SyncNow)
                {
                    // Stopping and restarting resets the interval countdown, so the next regular
                    // tick comes a full interval after this forced one.
                    m_oTimer.Stop();
                    DoLocalTick();
                    m_oTimer.Start();
                }
            }
        }
    }
}
