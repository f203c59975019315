/*
 * Models a scoreboard clock that wraps a TimeKeeper and keeps its displayed time between a
 * minimum, a maximum and a count-to target for the current direction, stopping itself when that
 * limit is reached. CurrentTime clamps the keeper's raw time on every read. Tick is driven by
 * callers and also called by the setters; it records the last tick, stops the clock at the limit,
 * and raises the tick and target-reached events. Each change is raised on two parallel event sets
 * (Clock-typed and IClockSource-typed), sent to network listeners through StateChanged, and passed
 * to the state saver. User input goes through ExternalController, whose requests may be forwarded
 * by a NetworkActionSender or vetoed by External* handlers before they are applied.
 */
using System;
using System.Linq;
using GALRARIX.Timing;

namespace GALRARIX.TimeComponents
{
    /// <summary>
    /// A clock bounded by a minimum and maximum time.
    /// </summary>
    public class Clock : GALRARIX.NetworkScoreboardComponents.INetworkStateClockTarget, IClockSource, GALRARIX.Scoreboard.IScoreboardItem, GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem
    {

        #region Private Variables

        /// <summary>
        /// A read-only copy of this clock.
        /// </summary>
        private ClockReadOnly m_oReadOnly;

        /// <summary>
        /// The underlying time keeper.
        /// </summary>
        private GALRARIX.Timing.TimeKeeper m_oTimeKeeper;

        /// <summary>
        /// Gets or sets whether the clock is considered empty.
        /// </summary>
        private bool m_IsEmpty;

        /// <summary>
        /// Gets or sets whether this Clock may change running state.
        /// </summary>
        /// <returns><c>true</c> if this Clock may change running state.</returns>
        private bool m_CanChangeRunning;

        /// <summary>
        /// Gets or sets the minimum time on the main timer.
        /// </summary>
        private TimeSpan m_oMinTime;

        /// <summary>
        /// Gets or sets the maximum time on the main timer.
        /// </summary>
        private TimeSpan m_oMaxTime;

        /// <summary>
        /// The time to count down to when in that direction.
        /// </summary>
        private TimeSpan m_oCountDownToTime;

        /// <summary>
        /// The time to count up to when in that direction.
        /// </summary>
        private TimeSpan m_oCountUpToTime;

        /// <summary>
        /// Gets the last tick time.
        /// </summary>
        private TimeSpan m_oLastTickTime;

        /// <summary>
        /// Whether the clock can be cleared.
        /// </summary>
        private bool m_CanClear;

        /// <summary>
        /// The name of this clock.
        /// </summary>
        private string m_sName;

        /// <summary>
        /// An object for reporting actions back through the network when necessary.
        /// </summary>
        private GALRARIX.NetworkScoreboardComponents.NetworkActionSender m_oActionSender;

        /// <summary>
        /// Backing delegates for the custom event accessors below. Each is null until a handler
        /// subscribes, which is why every raise site checks for null first.
        /// </summary>
        private IClockSource.TimeTickedEventHandler TimeTickedEvent;
        /// <summary>
        /// Clock-typed handlers for reaching the count-to target; only Tick raises them, alongside
        /// IClockSource_CountToTimeReachedEvent.
        /// </summary>
        private CountToTimeReachedEventHandler CountToTimeReachedEvent;
        private RunningChangingEventHandler RunningChangingEvent;
        private RunningChangedEventHandler RunningChangedEvent;
        private CountDirectionChangedEventHandler CountDirectionChangedEvent;
        private IsEmptyChangedEventHandler IsEmptyChangedEvent;
        private TimeChangedEventHandler TimeChangedEvent;
        private CanChangeRunningChangedEventHandler CanChangeRunningChangedEvent;
        /// <summary>
        /// The IClockSource_ fields form a second, parallel set for subscribers that hold the clock
        /// through IClockSource. Each raise site fires the Clock-typed delegate first and then its
        /// IClockSource twin with the same arguments.
        /// </summary>
        private IClockSource.CountToTimeReachedEventHandler IClockSource_CountToTimeReachedEvent;
        private IClockSource.CountDirectionChangedEventHandler IClockSource_CountDirectionChangedEvent;
        private IClockSource.RunningChangingEventHandler IClockSource_RunningChangingEvent;
        private IClockSource.RunningChangedEventHandler IClockSource_RunningChangedEvent;
        private IClockSource.IsEmptyChangedEventHandler IClockSource_IsEmptyChangedEvent;
        private IClockSource.TimeChangedEventHandler IClockSource_TimeChangedEvent;
        private IClockSource.CanChangeRunningChangedEventHandler IClockSource_CanChangeRunningChangedEvent;
        /// <summary>
        /// External* delegates take ref arguments, so a handler can rewrite the requested value or
        /// set Cancel before the Raise* method applies it. Because the multicast call shares the
        /// same variables, later handlers see the edits of earlier ones.
        /// </summary>
        private ExternalSetTimeEventHandler ExternalSetTimeEvent;
        private ExternalChangeTimeEventHandler ExternalChangeTimeEvent;
        private ExternalToggleRunningEventHandler ExternalToggleRunningEvent;
        private ExternalClearTimeEventHandler ExternalClearTimeEvent;
        /// <summary>
        /// Raised by NetSendStateToRemote so network listeners can pull State. It is kept separate
        /// from the saver's event because the count-to setters raise only this one.
        /// </summary>
        private GALRARIX.NetworkScoreboardComponents.INetworkStateTarget.StateChangedEventHandler StateChangedEvent;
        /// <summary>
        /// Raised at the end of the direction, running, empty and time changes so the state saver
        /// can store a new snapshot.
        /// </summary>
        private GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem.StateChangedEventHandler IScoreboardStateSaveItem_StateChangedEvent;

        #endregion

        #region Public Events

        /// <summary>
        /// Event handler delegate for the CountToTimeReached event.
        /// </summary>
        /// <param name="source">The clock that raised this event.</param>
        /// <param name="NewTime">The new time.</param>
        /// <param name="TheClockDirection">The clock's count direction.</param>
        /// <param name="WasRunning">Whether the clock was running.</param>
        public delegate void CountToTimeReachedEventHandler(Clock source, TimeSpan NewTime, TimeKeeper.CountDirectionEnum TheClockDirection, bool WasRunning);

        /// <summary>
        /// Indicates that the time has reached a new second.
        /// </summary>
        public event IClockSource.TimeTickedEventHandler TimeTicked
        {
            // TimeTicked has no Clock-typed twin. Tick raises it with the last tick time, the
            // direction and the running state after any automatic stop.
            add { TimeTickedEvent += value; }
            remove { TimeTickedEvent -= value; }
        }

        /// <summary>
        /// Indicates tat the clock reached a goal time.
        /// </summary>
        public event CountToTimeReachedEventHandler CountToTimeReached
        {
            // Raised from Tick only when the clock steps onto its count-to target, with the
            // running state captured before the automatic stop.
            add { CountToTimeReachedEvent += value; }
            remove { CountToTimeReachedEvent -= value; }
        }

        /// <summary>
        /// Event handler delegate for the RunningChanging event.
        /// </summary>
        /// <param name="source">The clock that raised this event.</param>
        /// <param name="NewRunning">The new value.</param>
        public delegate void RunningChangingEventHandler(Clock source, bool NewRunning);

        /// <summary>
        /// Indicates that the running state is about to change.
        /// </summary>
        public event RunningChangingEventHandler RunningChanging
        {
            // Raised by SetRunning before the keeper's running flag changes, so handlers still see
            // the old Running value.
            add { RunningChangingEvent += value; }
            remove { RunningChangingEvent -= value; }
        }

        /// <summary>
        /// Event handler delegate for the RunningChanged event.
        /// </summary>
        /// <param name="source">The clock that raised this event.</param>
        /// <param name="NewRunning">The new value.</param>
        public delegate void RunningChangedEventHandler(Clock source, bool NewRunning);

        /// <summary>
        /// Indicates that the running state has changed.
        /// </summary>
        public event RunningChangedEventHandler RunningChanged
        {
            // Raised by SetRunning after the keeper has changed, but before CanChangeRunning is
            // recomputed and before the network and state-save notifications.
            add { RunningChangedEvent += value; }
            remove { RunningChangedEvent -= value; }
        }

        /// <summary>
        /// Event handler delegate for the CountDirectionChanged event.
        /// </summary>
        /// <param name="source">The clock that raised this event.</param>
        /// <param name="NewCountDirection">The new value.</param>
        public delegate void CountDirectionChangedEventHandler(Clock source, TimeKeeper.CountDirectionEnum NewCountDirection);

        /// <summary>
        /// Indicates that the count direction changed.
        /// </summary>
        public event CountDirectionChangedEventHandler CountDirectionChanged
        {
            // Raised by the CountDirection setter after the time has been clamped again for the
            // new direction and running has been restored.
            add { CountDirectionChangedEvent += value; }
            remove { CountDirectionChangedEvent -= value; }
        }

        /// <summary>
        /// Event handler delegate for the IsEmptyChanged event.
        /// </summary>
        /// <param name="source">The clock that raised this event.</param>
        /// <param name="NewIsEmpty">The new value.</param>
        public delegate void IsEmptyChangedEventHandler(Clock source, bool NewIsEmpty);

        /// <summary>
        /// Indicates that the empty value has changed.
        /// </summary>
        public event IsEmptyChangedEventHandler IsEmptyChanged
        {
            // Raised by the IsEmpty setter on a real change, and with false by every accepted
            // CurrentTime assignment, even when the flag was already false.
            add { IsEmptyChangedEvent += value; }
            remove { IsEmptyChangedEvent -= value; }
        }

        /// <summary>
        /// Event handler delegate for the TimeChanged event.
        /// </summary>
        /// <param name="source">The clock that raised this event.</param>
        /// <param name="NewTime">The new time.</param>
        public delegate void TimeChangedEventHandler(Clock source, TimeSpan NewTime);

        /// <summary>
        /// Indicates that the time changed.
        /// </summary>
        public event TimeChangedEventHandler TimeChanged
        {
            // Raised only by the CurrentTime setter, not while the keeper counts; counting time is
            // reported through TimeTicked instead.
            add { TimeChangedEvent += value; }
            remove { TimeChangedEvent -= value; }
        }

        /// <summary>
        /// Event handler delegate for the CanChangeRunningChanged event.
        /// </summary>
        /// <param name="source">The clock that raised this event.</param>
        /// <param name="NewCanChangeRunning">The new value.</param>
        public delegate void CanChangeRunningChangedEventHandler(Clock source, bool NewCanChangeRunning);

        /// <summary>
        /// Indicates that the CanChangeRunning property has changed.
        /// </summary>
        public event CanChangeRunningChangedEventHandler CanChangeRunningChanged
        {
            // Raised by UpdateCanChangeRunning only when the cached value actually flips.
            add { CanChangeRunningChangedEvent += value; }
            remove { CanChangeRunningChangedEvent -= value; }
        }

        #endregion

        #region IClockSource Events

        /// <summary>
        /// Indicates tat the clock reached a goal time.
        /// </summary>
        event IClockSource.CountToTimeReachedEventHandler GALRARIX.TimeComponents.IClockSource.CountToTimeReached
        {
            // The explicit IClockSource events use their own backing delegates, so subscribing
            // through the interface does not register with the Clock-typed event of the same name.
            add { IClockSource_CountToTimeReachedEvent += value; }
            remove { IClockSource_CountToTimeReachedEvent -= value; }
        }

        /// <summary>
        /// Indicates that the count direction changed.
        /// </summary>
        event IClockSource.CountDirectionChangedEventHandler GALRARIX.TimeComponents.IClockSource.CountDirectionChanged
        {
            add { IClockSource_CountDirectionChangedEvent += value; }
            remove { IClockSource_CountDirectionChangedEvent -= value; }
        }

        /// <summary>
        /// Indicates that the running state is about to change.
        /// </summary>
        event IClockSource.RunningChangingEventHandler GALRARIX.TimeComponents.IClockSource.RunningChanging
        {
            add { IClockSource_RunningChangingEvent += value; }
            remove { IClockSource_RunningChangingEvent -= value; }
        }

        /// <summary>
        /// Indicates that the running state has changed.
        /// </summary>
        event IClockSource.RunningChangedEventHandler GALRARIX.TimeComponents.IClockSource.RunningChanged
        {
            add { IClockSource_RunningChangedEvent += value; }
            remove { IClockSource_RunningChangedEvent -= value; }
        }

        /// <summary>
        /// Indicates that the empty value has changed.
        /// </summary>
        event IClockSource.IsEmptyChangedEventHandler GALRARIX.TimeComponents.IClockSource.IsEmptyChanged
        {
            add { IClockSource_IsEmptyChangedEvent += value; }
            remove { IClockSource_IsEmptyChangedEvent -= value; }
        }

        /// <summary>
        /// Indicates that the time changed.
        /// </summary>
        event IClockSource.TimeChangedEventHandler GALRARIX.TimeComponents.IClockSource.TimeChanged
        {
            add { IClockSource_TimeChangedEvent += value; }
            remove { IClockSource_TimeChangedEvent -= value; }
        }

        /// <summary>
        /// Indicates that the CanChangeRunning property has changed.
        /// </summary>
        event IClockSource.CanChangeRunningChangedEventHandler GALRARIX.TimeComponents.IClockSource.CanChangeRunningChanged
        {
            add { IClockSource_CanChangeRunningChangedEvent += value; }
            remove { IClockSource_CanChangeRunningChangedEvent -= value; }
        }

        #endregion

        #region External Events

        /// <summary>
        /// Event handler delegate for the ExternalSetTime event.
        /// </summary>
        /// <param name="sender">The clock that raised this event.</param>
        /// <param name="NewTime">The new desired value.</param>
        /// <param name="Cancel">Whether to ignore the event.</param>
        public delegate void ExternalSetTimeEventHandler(Clock sender, ref TimeSpan NewTime, ref bool Cancel);

        /// <summary>
        /// Indicates that something has tried to change the time.
        /// </summary>
        public event ExternalSetTimeEventHandler ExternalSetTime
        {
            // Subscribers may alter NewTime or cancel. RaiseExternalSetTime then applies the
            // possibly edited time through CurrentTime, which still rejects out-of-range values.
            add { ExternalSetTimeEvent += value; }
            remove { ExternalSetTimeEvent -= value; }
        }

        /// <summary>
        /// Event handler delegate for the ExternalChangeTime event.
        /// </summary>
        /// <param name="sender">The clock that raised this event.</param>
        /// <param name="TheChangeAmount">The amount desired to change the time by.</param>
        /// <param name="Cancel">Whether to ignore the event.</param>
        public delegate void ExternalChangeTimeEventHandler(Clock sender, ref TimeSpan TheChangeAmount, ref bool Cancel);

        /// <summary>
        /// Indicates that something has tried to change the time.
        /// </summary>
        public event ExternalChangeTimeEventHandler ExternalChangeTime
        {
            // Handlers may edit TheChangeAmount before it is added to the current time, or cancel
            // the change entirely.
            add { ExternalChangeTimeEvent += value; }
            remove { ExternalChangeTimeEvent -= value; }
        }

        /// <summary>
        /// Event handler delegate for the ExternalToggleRunning event.
        /// </summary>
        /// <param name="sender">The clock that raised this event.</param>
        /// <param name="Cancel">Whether to ignore the event.</param>
        public delegate void ExternalToggleRunningEventHandler(Clock sender, ref bool Cancel);

        /// <summary>
        /// Indicates that something has tried to toggle.
        /// </summary>
        public event ExternalToggleRunningEventHandler ExternalToggleRunning
        {
            // This event also gates RaiseExternalStartRunning and RaiseExternalStopRunning, so one
            // handler can veto all three running requests.
            add { ExternalToggleRunningEvent += value; }
            remove { ExternalToggleRunningEvent -= value; }
        }

        /// <summary>
        /// Event handler delegate for the ExternalClearTime event.
        /// </summary>
        /// <param name="sender">The clock that aised this event.</param>
        /// <param name="Cancel">Whether to ignore the event.</param>
        public delegate void ExternalClearTimeEventHandler(Clock sender, ref bool Cancel);

        /// <summary>
        /// Indicates that something has tried to clear the clock.
        /// </summary>
        public event ExternalClearTimeEventHandler ExternalClearTime
        {
            // Cancelling leaves IsEmpty unchanged. Otherwise RaiseExternalClearTime sets IsEmpty,
            // which still needs the clock to allow clearing.
            add { ExternalClearTimeEvent += value; }
            remove { ExternalClearTimeEvent -= value; }
        }

        #endregion

        #region Network Clock Target Implementation

        /// <summary>
        /// Indicates that the state has changed.
        /// </summary>
        event GALRARIX.NetworkScoreboardComponents.INetworkStateTarget.StateChangedEventHandler GALRARIX.NetworkScoreboardComponents.INetworkStateTarget.StateChanged
        {
            // Explicit INetworkStateTarget event, raised only through NetSendStateToRemote.
            add { StateChangedEvent += value; }
            remove { StateChangedEvent -= value; }
        }

        #endregion

        #region State Save Item Implementation

        /// <summary>
        /// Indicates that the item's state has changed.
        /// </summary>
        event GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem.StateChangedEventHandler GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem.StateChanged
        {
            // Explicit IScoreboardStateSaveItem event, raised directly at the end of the
            // direction, running, empty and time setters.
            add { IScoreboardStateSaveItem_StateChangedEvent += value; }
            remove { IScoreboardStateSaveItem_StateChangedEvent -= value; }
        }

        #endregion

        /// <summary>
        /// Creates a new clock.
        /// </summary>
        /// <param name="TheMinTime">The minimum time on the clock.</param>
        /// <param name="TheMaxTime">The maximum time on the clock.</param>
        /// <param name="TheCanClear">Whether the clock can be cleared.</param>
        public Clock(TimeSpan TheMinTime, TimeSpan TheMaxTime, bool TheCanClear)
        {
            // Builds an unnamed clock with no container and no action sender, so the Raise*
            // methods always apply requests to this clock.
            m_oTimeKeeper = new GALRARIX.Timing.TimeKeeper();
            m_IsEmpty = false;
            m_CanChangeRunning = false;
            m_oMinTime = TimeSpan.MinValue;
            m_oMaxTime = TimeSpan.MaxValue;
            // A count-down target of zero means a clock counting down stops at zero even when
            // TheMinTime is negative. AdjustTime clamps to the minimum first and then raises
            // anything below the target up to it: with min -1:00, a raw -0:30 reads 0:00.
            m_oCountDownToTime = TimeSpan.Zero;
            // MaxValue means counting up is limited only by TheMaxTime until CountUpToTime is set.
            m_oCountUpToTime = TimeSpan.MaxValue;
            m_oLastTickTime = TimeSpan.Zero;
            m_sName = "";

            // The defaults above are overwritten here. Nothing checks that TheMinTime is at most
            // TheMaxTime; if it is not, the maximum clamp in AdjustTime runs second and wins.
            m_oMinTime = TheMinTime;
            m_oMaxTime = TheMaxTime;
            // m_CanClear is fixed for the clock's lifetime; IsEmptyValid consults it before every
            // clear.
            m_CanClear = TheCanClear;

            // Computes the initial CanChangeRunning. No handlers can be subscribed yet, so any
            // change events raised here reach nobody.
            UpdateCanChangeRunning();
        }

        /// <summary>
        /// Creates a new clock.
        /// </summary>
        /// <param name="TheMinTime">The minimum time on the clock.</param>
        /// <param name="TheMaxTime">The maximum time on the clock.</param>
        /// <param name="TheCanClear">Whether the clock can be cleared.</param>
        /// <param name="TheScoreboardItemContainer">The scoreboard item container to add this item in.  May be <c>Nothing</c>.</param>
        /// <param name="TheName">The name incase this is added to a state saver or network connection.</param>
        public Clock(TimeSpan TheMinTime, TimeSpan TheMaxTime, bool TheCanClear, GALRARIX.Scoreboard.ScoreboardItemContainer TheScoreboardItemContainer, string TheName) : this(TheMinTime, TheMaxTime, TheCanClear)
        {
            // The name is passed to the network and state-save conversions in the State setters,
            // and it prefixes the action sender's name.
            m_sName = TheName;

            // Without a container the clock is never registered and gets no action sender, so
            // external requests are handled only by this clock.
            if (TheScoreboardItemContainer != null)
            {
                TheScoreboardItemContainer.AddScoreboardItem(this);
                // Created only when a container exists. The Raise* methods offer each request to
                // it first and stop there when SendActionForCaller returns true.
                m_oActionSender = new GALRARIX.NetworkScoreboardComponents.NetworkActionSender(TheScoreboardItemContainer, TheName + "-ActionSender", this);
            }
        }

        /// <summary>
        /// Gets a read-only version of this clock.
        /// </summary>
        public ClockReadOnly AsReadOnly()
        {
            // Creates the read-only wrapper on first use; later calls return the same instance.
            if ((m_oReadOnly == null))
            {
                m_oReadOnly = new ClockReadOnly(this);
            }

            return m_oReadOnly;
        }

        /// <summary>
        /// Gets the minimum time on the clock.
        /// </summary>
        public TimeSpan MinTime
        {
            // Fixed at construction with no setter, so the range never changes after the clock is
            // built.
            get { return m_oMinTime; }
        }

        /// <summary>
        /// Gets the maximum time on the clock.
        /// </summary>
        public TimeSpan MaxTime
        {
            get { return m_oMaxTime; }
        }

        /// <summary>
        /// Gets or sets the time to count down to when counting down.
        /// </summary>
        public TimeSpan CountDownToTime
        {
            // Returns the stored target as given, not clamped against MinTime or MaxTime.
            get { return m_oCountDownToTime; }
            set
            {
                // Does not clamp the keeper again or refresh CanChangeRunning. The new target
                // takes effect on the next CurrentTime read and the next Tick. Only network
                // listeners are told, not the state saver.
                m_oCountDownToTime = value;
                NetSendStateToRemote();
            }
        }

        /// <summary>
        /// Gets or sets the time to count up to when counting up.
        /// </summary>
        public TimeSpan CountUpToTime
        {
            get { return m_oCountUpToTime; }
            set
            {
                // Stored and announced the same way as CountDownToTime. Example: counting up at
                // 3:00, setting 2:00 makes CurrentTime read 2:00 at once, and the next Tick stops
                // a running clock because 2:00 is at the limit.
                m_oCountUpToTime = value;
                NetSendStateToRemote();
            }
        }

        /// <summary>
        /// Gets or sets the direction to count the clock.
        /// </summary>
        public TimeKeeper.CountDirectionEnum CountDirection
        {
            get { return m_oTimeKeeper.Direction; }
            set
            {
                // Assigning the current direction does nothing and raises nothing.
                if ((value == m_oTimeKeeper.Direction))
                {
                    return;
                }

                // WasRunning is restored after the swap, so a running clock keeps running in the
                // new direction.
                var WasRunning = m_oTimeKeeper.Running;

                // Stops the keeper directly, bypassing SetRunning, so no running events fire
                // during the swap.
                m_oTimeKeeper.Running = false;
                // The raw time is clamped under the old direction's target and then under the new
                // one. The keeper then holds what was on display, adjusted for the new direction.
                // Example: counting up with max 20:00, CountUpToTime 10:00 and raw 12:00, it
                // becomes 10:00; switching to Down with CountDownToTime 0 keeps 10:00.
                m_oTimeKeeper.ClockTime = AdjustTime(m_oTimeKeeper.ClockTime);
                m_oTimeKeeper.Direction = value;
                m_oTimeKeeper.ClockTime = AdjustTime(m_oTimeKeeper.ClockTime);
                // Restoring through the keeper rather than Running skips the CanChangeRunning gate
                // and raises no running events. A clock that is now at its new stop limit keeps
                // running until the next Tick stops it.
                m_oTimeKeeper.Running = WasRunning;

                if ((CountDirectionChangedEvent != null))
                {
                    CountDirectionChangedEvent(this, value);
                }

                if ((IClockSource_CountDirectionChangedEvent != null))
                {
                    IClockSource_CountDirectionChangedEvent(this, value);
                }

                // Network listeners are told before the state saver, in the same order the other
                // setters use.
                NetSendStateToRemote();

                if ((IScoreboardStateSaveItem_StateChangedEvent != null))
                {
                    IScoreboardStateSaveItem_StateChangedEvent(this);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the clock is running.
        /// </summary>
        public bool Running
        {
            // Reads the keeper's flag, so it reflects writes from SetRunning and from the
            // direction swap at once.
            get { return m_oTimeKeeper.Running; }
            set
            {
                // Assigning the current value is ignored before the gate is checked, so no events
                // fire.
                if ((value == m_oTimeKeeper.Running))
                {
                    return;
                }

                // A refused change is silent; callers can check CanChangeRunning first. Once the
                // cached value has been refreshed, a running clock always passes, because
                // CalculateCanChangeRunning returns true whenever Running is true.
                if ((!CanChangeRunning))
                {
                    return;
                }

                // SetRunning makes the change without the gate; StopRunningIfNecessary calls it
                // directly for automatic stops.
                SetRunning(value);
            }
        }

        /// <summary>
        /// Sets weather the clock is running.
        /// </summary>
        /// <param name="IsRunning">Whether the clock should run.</param>
        private void SetRunning(bool IsRunning)
        {
            // Order: the Changing events fire before the keeper flips and the Changed events after
            // it. CanChangeRunning is then recomputed from the new state, and finally network and
            // state-save listeners are told.
            if ((RunningChangingEvent != null))
            {
                RunningChangingEvent(this, IsRunning);
            }

            if ((IClockSource_RunningChangingEvent != null))
            {
                IClockSource_RunningChangingEvent(this, IsRunning);
            }

            m_oTimeKeeper.Running = IsRunning;

            if ((RunningChangedEvent != null))
            {
                RunningChangedEvent(this, IsRunning);
            }

            if ((IClockSource_RunningChangedEvent != null))
            {
                IClockSource_RunningChangedEvent(this, IsRunning);
            }

            // Recomputed after the flip because the result depends on Running: stopping at a limit
            // or while empty makes it false, and starting makes it true.
            UpdateCanChangeRunning();
            NetSendStateToRemote();

            if ((IScoreboardStateSaveItem_StateChangedEvent != null))
            {
                IScoreboardStateSaveItem_StateChangedEvent(this);
            }
        }

        /// <summary>
        /// Gets whether the clock may be started or stopped.
        /// </summary>
        /// <value><c>true</c> if this clock may be started or stopped; otherwise, <c>false</c>.</value>
        public bool CanChangeRunning
        {
            // Returns the cached value; reading it does not recompute anything.
            get { return m_CanChangeRunning; }
        }

        /// <summary>
        /// Updates the internal CanChangeRunning variable.
        /// </summary>
        private void UpdateCanChangeRunning()
        {
            // Recomputes the value, but raises both change events only on a real flip, so the
            // repeated calls from Tick are silent.
            var NewCanChangeRunning = CalculateCanChangeRunning();

            if ((NewCanChangeRunning == m_CanChangeRunning))
            {
                return;
            }

            m_CanChangeRunning = NewCanChangeRunning;

            if ((CanChangeRunningChangedEvent != null))
            {
                CanChangeRunningChangedEvent(this, m_CanChangeRunning);
            }

            if ((IClockSource_CanChangeRunningChangedEvent != null))
            {
                IClockSource_CanChangeRunningChangedEvent(this, m_CanChangeRunning);
            }
        }

        /// <summary>
        /// Determines whether this Clock may change running state.
        /// </summary>
        /// <returns><c>true</c> if this Clock may change running state; otherwise, <c>false</c>.</returns>
        private bool CalculateCanChangeRunning()
        {
            // A running clock may always be stopped. A stopped clock may start only when it is not
            // empty and not already at the stop limit for its direction.
            if (!Running && m_IsEmpty)
            {
                return false;
            }

            // Example: counting down and stopped at 0:00 with CountDownToTime 0 gives false, so
            // Running = true is ignored until CurrentTime is set above the target; that setter's
            // Tick then recomputes the value.
            if (!Running && TimeReachedBounds(CurrentTime))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets or sets whether the clock time is empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return m_IsEmpty; }
            set
            {
                // Repeated values are ignored. A clear refused by IsEmptyValid is dropped
                // silently, with no event.
                if ((value == m_IsEmpty))
                {
                    return;
                }

                if (IsEmptyValid(value))
                {
                    // The flag is stored before stopping, so the UpdateCanChangeRunning inside
                    // SetRunning already sees an empty, stopped clock and reports false.
                    m_IsEmpty = value;

                    if (value)
                    {
                        // Stopping goes through the gated Running property. The raw time is then
                        // reset to the minimum, but reads still pass through AdjustTime: with min
                        // 0 and CountDownToTime 0:10, a cleared clock counting down reads 0:10.
                        // Setting false skips this block and keeps the current time.
                        Running = false;
                        m_oTimeKeeper.ClockTime = m_oMinTime;
                    }

                    if ((IsEmptyChangedEvent != null))
                    {
                        IsEmptyChangedEvent(this, m_IsEmpty);
                    }

                    if ((IClockSource_IsEmptyChangedEvent != null))
                    {
                        IClockSource_IsEmptyChangedEvent(this, m_IsEmpty);
                    }

                    UpdateCanChangeRunning();
                    // Tick records the new time as LastTickTime, raises TimeTicked so displays
                    // update, and recomputes CanChangeRunning. A clear that drops a clock counting
                    // down onto its target from above also raises CountToTimeReached here.
                    Tick();
                    NetSendStateToRemote();

                    if ((IScoreboardStateSaveItem_StateChangedEvent != null))
                    {
                        IScoreboardStateSaveItem_StateChangedEvent(this);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the new empty state is valid.
        /// </summary>
        /// <param name="TheIsEmpty">The empty state to validate.</param>
        /// <returns>Whether the new empty state is valid.</returns>
        private bool IsEmptyValid(bool TheIsEmpty)
        {
            // Only clearing is restricted; making the clock non-empty is always allowed.
            if (TheIsEmpty && !m_CanClear)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tells the clocks to process a second.
        /// </summary>
        public TimeSpan Tick()
        {
            // Now is the clamped time, so a keeper past the target still reads exactly the target,
            // and the equality checks below can match.
            var Now = CurrentTime;
            bool Counted = false;
            // Captured before StopRunningIfNecessary so CountToTimeReached reports whether the
            // clock was running when it arrived.
            var WasRunning = Running;

            // See if we could have reached our count time.
            if (m_oTimeKeeper.Direction == TimeKeeper.CountDirectionEnum.Down && Now == m_oCountDownToTime && Now < m_oLastTickTime)
            {
                // Counted requires arriving at the target from the counting side since the
                // previous tick. Example: counting down with CountDownToTime 0:10, ticks at 0:11
                // and then 0:10 set it. A further tick still at 0:10 does not, since Now is no
                // longer below LastTickTime, so the event fires once per arrival.
                Counted = true;
            }
            else if (m_oTimeKeeper.Direction == TimeKeeper.CountDirectionEnum.Up && Now == m_oCountUpToTime && Now > m_oLastTickTime)
            {
                Counted = true;
            }

            // Stored before any event so handlers that read LastTickTime see this tick's time.
            m_oLastTickTime = Now;

            // The automatic stop runs before TimeTicked, so TimeTicked's Running argument is
            // already false at the limit. This stop also happens at the minimum or maximum when no
            // target was reached.
            StopRunningIfNecessary(Now);

            if ((TimeTickedEvent != null))
            {
                TimeTickedEvent(this, m_oLastTickTime, m_oTimeKeeper.Direction, Running);
            }

            // The target-reached events follow TimeTicked and any automatic stop.
            if ((Counted))
            {
                if ((CountToTimeReachedEvent != null))
                {
                    CountToTimeReachedEvent(this, Now, m_oTimeKeeper.Direction, WasRunning);
                }

                if ((IClockSource_CountToTimeReachedEvent != null))
                {
                    IClockSource_CountToTimeReachedEvent(this, Now, m_oTimeKeeper.Direction, WasRunning);
                }
            }

            // Refreshes CanChangeRunning, which picks up target changes and a stopped time now
            // sitting on a limit.
            UpdateCanChangeRunning();

            // Returns the same value now stored in LastTickTime.
            return m_oLastTickTime;
        }

        /// <summary>
        /// Gets the time of the last tick seconds.
        /// </summary>
        /// <remarks>This value is also equal to the time that was showing when <see cref="CountToTimeReached">CountToTimeReached</see> is raised.</remarks>
        public TimeSpan LastTickTime
        {
            // Written by Tick, and directly by the network State setter; it is not clamped on
            // read.
            get { return m_oLastTickTime; }
        }

        /// <summary>
        /// Gets or sets the time on the clock.
        /// </summary>
        public TimeSpan CurrentTime
        {
            // Clamped on every read, so changing the targets or the direction changes what is
            // shown without touching the keeper.
            get { return AdjustTime(m_oTimeKeeper.ClockTime); }
            set
            {
                // Out-of-range values are rejected rather than clamped. Example: min 0, max 20:00,
                // counting down with CountDownToTime 0:10: setting 0:05 gives AdjustTime 0:10,
                // which differs, so nothing changes and no event fires.
                if ((value != AdjustTime(value)))
                {
                    return;
                }

                // Any accepted time first stops the clock through the gated Running setter, then
                // writes the keeper.
                Running = false;
                m_oTimeKeeper.ClockTime = value;
                // An accepted time always makes the clock non-empty. This bypasses the IsEmpty
                // setter and its CanClear check, and IsEmptyChanged is raised even if the flag was
                // already false.
                m_IsEmpty = false;

                if ((IsEmptyChangedEvent != null))
                {
                    IsEmptyChangedEvent(this, m_IsEmpty);
                }

                if ((IClockSource_IsEmptyChangedEvent != null))
                {
                    IClockSource_IsEmptyChangedEvent(this, m_IsEmpty);
                }

                if ((TimeChangedEvent != null))
                {
                    TimeChangedEvent(this, value);
                }

                if ((IClockSource_TimeChangedEvent != null))
                {
                    IClockSource_TimeChangedEvent(this, value);
                }

                // Tick records the new time, and raises CountToTimeReached if the value lands on
                // the target from the counting side. It also refreshes CanChangeRunning, so a
                // later start is judged against the new time.
                Tick();
                NetSendStateToRemote();

                if ((IScoreboardStateSaveItem_StateChangedEvent != null))
                {
                    IScoreboardStateSaveItem_StateChangedEvent(this);
                }
            }
        }

        /// <summary>
        /// Forces the given time to be within the settings for this clock.
        /// </summary>
        /// <param name="TheTime">The time value to test.</param>
        /// <returns>The time specified maybe changed to be within the settings for this clock.</returns>
        private TimeSpan AdjustTime(TimeSpan TheTime)
        {
            // Clamps in a fixed order: minimum, then maximum, then the active direction's target,
            // so the target wins. Example: counting up with max 20:00 and CountUpToTime 15:00, an
            // input of 25:00 becomes 20:00 and then 15:00.
            if (TheTime < m_oMinTime)
            {
                TheTime = m_oMinTime;
            }

            if (TheTime > m_oMaxTime)
            {
                TheTime = m_oMaxTime;
            }

            // Only the current direction's target applies and the other is ignored, so a clock
            // counting up can read below CountDownToTime.
            switch (m_oTimeKeeper.Direction)
            {
                case TimeKeeper.CountDirectionEnum.Down:
                    if (TheTime < m_oCountDownToTime)
                    {
                        TheTime = m_oCountDownToTime;
                    }
                    break;
                case TimeKeeper.CountDirectionEnum.Up:
                    if (TheTime > m_oCountUpToTime)
                    {
                        TheTime = m_oCountUpToTime;
                    }
                    break;
            }

            return TheTime;
        }

        /// <summary>
        /// Stops the clock if Running and the given time is either in its CountFromTime or at its OuterMostTime.
        /// </summary>
        /// <param name="TheTime">The time to use as the current time.</param>
        private void StopRunningIfNecessary(TimeSpan TheTime)
        {
            // A stopped clock is left alone; only a running keeper is checked against the limit.
            if ((!m_oTimeKeeper.Running))
            {
                return;
            }

            if ((!TimeReachedBounds(TheTime)))
            {
                return;
            }

            // Uses SetRunning rather than Running, so the automatic stop does not depend on the
            // cached CanChangeRunning value and raises the full set of running events.
            SetRunning(false);
        }

        /// <summary>
        /// Gets whether the given time is within our set bounds.
        /// </summary>
        /// <param name="TheTime">The time to use as the current time.</param>
        /// <returns>Whether the given time is within our set bounds.</returns>
        private bool TimeReachedBounds(TimeSpan TheTime)
        {
            // Returns true when TheTime is at or past the stop limit for the current direction.
            // Counting down, that limit is the larger of the minimum and CountDownToTime; counting
            // up, it is the smaller of the maximum and CountUpToTime.
            switch (m_oTimeKeeper.Direction)
            {
                case TimeKeeper.CountDirectionEnum.Down:
                    if ((TheTime <= m_oMinTime))
                    {
                        return true;
                    }
                    if ((TheTime <= m_oCountDownToTime))
                    {
                        return true;
                    }
                    break;
                case TimeKeeper.CountDirectionEnum.Up:
                    if ((TheTime >= m_oMaxTime))
                    {
                        return true;
                    }
                    if ((TheTime >= m_oCountUpToTime))
                    {
                        return true;
                    }
                    break;
            }

            // Reached only when neither check for the current direction matched.
            return false;
        }

        /// <summary>
        /// Indicate to the clock that the time was changed externally.
        /// </summary>
        /// <param name="NewTime">The requested time.</param>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        private void RaiseExternalSetTime(TimeSpan NewTime)
        {
            // Cancel starts false, so with no ExternalSetTime handler the request is applied
            // unchanged.
            var Cancel = false;

            if (m_oActionSender != null)
            {
                // When SendActionForCaller returns true, the request ends here and nothing changes
                // on this clock; otherwise the clock handles it below.
                if (m_oActionSender.SendActionForCaller(NewTime))
                {
                    return;
                }
            }

            if ((ExternalSetTimeEvent != null))
            {
                // Handlers run in subscription order and share NewTime and Cancel by reference.
                ExternalSetTimeEvent(this, ref NewTime, ref Cancel);
            }

            if (Cancel)
            {
                return;
            }

            // Goes through the CurrentTime setter, so a time outside the range or past the active
            // target is ignored, and an accepted time stops the clock.
            CurrentTime = NewTime;
        }

        /// <summary>
        /// Indicate to the clock that the time should be changed.
        /// </summary>
        /// <param name="TheChangeAmount">The amount to change the time by.</param>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        private void RaiseExternalChangeTime(TimeSpan TheChangeAmount)
        {
            var Cancel = false;

            if (m_oActionSender != null)
            {
                if (m_oActionSender.SendActionForCaller(TheChangeAmount))
                {
                    return;
                }
            }

            if ((ExternalChangeTimeEvent != null))
            {
                ExternalChangeTimeEvent(this, ref TheChangeAmount, ref Cancel);
            }

            if (Cancel)
            {
                return;
            }

            // Adds to the clamped current time; a sum outside the range is rejected by the setter,
            // not clamped. Example: showing 0:30 with min 0, a change of -1:00 gives -0:30, which
            // is ignored. An accepted change also stops a running clock, and a sum beyond
            // TimeSpan's range throws OverflowException.
            CurrentTime = CurrentTime + TheChangeAmount;
        }

        /// <summary>
        /// Indicate to the clock that the running state should be toggled.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        private void RaiseExternalToggleRunning()
        {
            var Cancel = false;

            if (m_oActionSender != null)
            {
                // The toggle is offered to the action sender and to the veto handlers, like the
                // other requests.
                if (m_oActionSender.SendActionForCaller())
                {
                    return;
                }
            }

            if ((ExternalToggleRunningEvent != null))
            {
                ExternalToggleRunningEvent(this, ref Cancel);
            }

            if (Cancel)
            {
                return;
            }

            // Uses the gated Running setter, so a start is refused silently when CanChangeRunning
            // is false.
            Running = !Running;
        }

        /// <summary>
        /// Indicate to the clock that it should start running.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        private void RaiseExternalStartRunning()
        {
            var Cancel = false;

            if (m_oActionSender != null)
            {
                if (m_oActionSender.SendActionForCaller())
                {
                    return;
                }
            }

            // Checked after the action sender step. A running clock needs no start, so the
            // ExternalToggleRunning handlers are not asked.
            if (Running)
            {
                return;
            }

            if ((ExternalToggleRunningEvent != null))
            {
                // Start requests reuse the ExternalToggleRunning handlers; the clock is stopped at
                // this point, so handlers see Running false.
                ExternalToggleRunningEvent(this, ref Cancel);
            }

            if (Cancel)
            {
                return;
            }

            Running = true;
        }

        /// <summary>
        /// Indicate to the clock that it should stop running.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        private void RaiseExternalStopRunning()
        {
            var Cancel = false;

            if (m_oActionSender != null)
            {
                if (m_oActionSender.SendActionForCaller())
                {
                    return;
                }
            }

            // Checked after the action sender step. A stopped clock needs no stop, so no handler
            // is consulted.
            if (!Running)
            {
                return;
            }

            if ((ExternalToggleRunningEvent != null))
            {
                // Stop requests also go through the ExternalToggleRunning handlers, which see
                // Running true here.
                ExternalToggleRunningEvent(this, ref Cancel);
            }

            if (Cancel)
            {
                return;
            }

            Running = false;
        }

        /// <summary>
        /// Indicate to the clock that it should be cleared.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        private void RaiseExternalClearTime()
        {
            var Cancel = false;

            if (m_oActionSender != null)
            {
                if (m_oActionSender.SendActionForCaller())
                {
                    return;
                }
            }

            if ((ExternalClearTimeEvent != null))
            {
                ExternalClearTimeEvent(this, ref Cancel);
            }

            if (Cancel)
            {
                return;
            }

            // Goes through the IsEmpty setter, so the clear is ignored when the clock cannot be
            // cleared or is already empty. Otherwise it stops the clock and resets the raw time to
            // the minimum.
            IsEmpty = true;
        }

        /// <summary>
        /// A controller to use for getting user input.
        /// </summary>
        private ExternalController m_oExternalController;

        /// <summary>
        /// A controller to use for getting user input.
        /// </summary>
        public class ExternalController
        {

            /// <summary>
            /// The controller only reads this clock and passes on requests; it holds no state of
            /// its own.
            /// </summary>
            private Clock m_oClock;

            /// <summary>
            /// Internal constructor; within this class, only GetExternalController creates one.
            /// </summary>
            internal ExternalController(Clock TheClock)
            {
                m_oClock = TheClock;
            }

            /// <summary>
            /// Gets the time of the last tick.
            /// </summary>
            public TimeSpan LastTickTime
            {
                // Each read-only property forwards straight to the clock, so values are always
                // current.
                get { return m_oClock.LastTickTime; }
            }

            /// <summary>
            /// Gets the current time of the clock.
            /// </summary>
            public TimeSpan CurrentTime
            {
                get { return m_oClock.CurrentTime; }
            }

            /// <summary>
            /// Gets whether the internal clock has an empty value.
            /// </summary>
            public bool IsEmpty
            {
                get { return m_oClock.IsEmpty; }
            }

            /// <summary>
            /// Gets whether the internal clock is running.
            /// </summary>
            public bool Running
            {
                get { return m_oClock.Running; }
            }

            /// <summary>
            /// Requests that the time be changed to <c>NewTime</c>.
            /// </summary>
            /// <param name="NewTime">The requested time.</param>
            public void SetTime(TimeSpan NewTime)
            {
                // A nested class can call the clock's private Raise* methods. Each request
                // therefore passes through action sender and veto handling rather than setting
                // properties directly.
                m_oClock.RaiseExternalSetTime(NewTime);
            }

            /// <summary>
            /// Requests that the time be changed by the amount specified.
            /// </summary>
            /// <param name="TheChangeAmount">The amount to change the time by.</param>
            public void ChangeTime(TimeSpan TheChangeAmount)
            {
                m_oClock.RaiseExternalChangeTime(TheChangeAmount);
            }

            /// <summary>
            /// Requests that the running state be changed.
            /// </summary>
            public void ToggleRunning()
            {
                // The toggle still meets the CanChangeRunning gate once it reaches the Running
                // setter.
                m_oClock.RaiseExternalToggleRunning();
            }

            /// <summary>
            /// Requests that the running state be made true.
            /// </summary>
            public void StartRunning()
            {
                m_oClock.RaiseExternalStartRunning();
            }

            /// <summary>
            /// Requests that the running state be made false.
            /// </summary>
            public void StopRunning()
            {
                m_oClock.RaiseExternalStopRunning();
            }

            /// <summary>
            /// Requests that the clock be made empty.
            /// </summary>
            public void ClearTime()
            {
                // Clearing is still refused when the clock was built with TheCanClear false.
                m_oClock.RaiseExternalClearTime();
            }
        }

        /// <summary>
        /// Gets an external controller to use for user input.
        /// </summary>
        public ExternalController GetExternalController()
        {
            // Created on first use and cached, so all input sources share one controller.
            if (m_oExternalController == null)
            {
                m_oExternalController = new ExternalController(this);
            }

            return m_oExternalController;
        }

        /// <summary>
        /// Gets the name of this item.
        /// </summary>
        public string Name
        {
            // Empty for clocks built with the three-argument constructor.
            get { return m_sName; }
        }

        /// <summary>
        /// Serialized state for sending to a remote object.
        /// </summary>
        private class ClockPayload
        {
            /// <summary>
            /// Public fields hold the network snapshot. The State setter applies them in its own
            /// order, not field order.
            /// </summary>
            public TimeSpan CountDownToTime;
            public TimeSpan CountUpToTime;
            public TimeKeeper.CountDirectionEnum CountDirection;
            public TimeSpan CurrentTime;
            public TimeSpan LastTickTime;
            public bool Running;
            public bool IsEmpty;
        }

        /// <summary>
        /// Notifies listeners that the state has changed.
        /// </summary>
        private void NetSendStateToRemote()
        {
            // Only raises StateChanged; listeners pull the snapshot through State. Called after
            // target, direction, running, empty and time changes.
            if ((StateChangedEvent != null))
            {
                StateChangedEvent(this);
            }
        }

        /// <summary>
        /// Gets or sets this object's serialized state for sending to or receiving from a remote object.
        /// </summary>
        public object State
        {
            get
            {
                // Builds a new payload on each read, so a caller's copy does not change with the
                // clock afterwards.
                var Payload = new ClockPayload();

                Payload.CountDownToTime = CountDownToTime;
                Payload.CountUpToTime = CountUpToTime;
                Payload.CountDirection = CountDirection;
                // CurrentTime is the clamped value, so the receiver gets what this clock displays
                // rather than the keeper's raw time.
                Payload.CurrentTime = CurrentTime;
                Payload.LastTickTime = LastTickTime;
                Payload.Running = Running;
                Payload.IsEmpty = IsEmpty;

                return Payload;
            }
            set
            {
                ClockPayload Payload = null;

                try
                {
                    // Any exception while converting the incoming object leaves the clock
                    // unchanged.
                    Payload = GALRARIX.NetworkScoreboardComponents.ScoreboardNetworkConnection.ConvertPayloadToType<ClockPayload>(Name, value);
                }
                catch (Exception)
                {
                    return;
                }
                if (Payload == null)
                {
                    return;
                }

                // Each setter below raises its own notifications, so applying one payload produces
                // several StateChanged calls.
                var _with1 = Payload;
                // The targets go first so the later direction and time steps clamp against the
                // incoming values.
                CountDownToTime = _with1.CountDownToTime;
                CountUpToTime = _with1.CountUpToTime;
                // Direction goes before the time, because the range check in CurrentTime uses the
                // active direction's target.
                CountDirection = _with1.CountDirection;
                // Setting the time stops the clock, clears the empty flag and runs Tick, which
                // overwrites LastTickTime. A time outside this clock's range is ignored and the
                // local time stays.
                CurrentTime = _with1.CurrentTime;
                // Written to the field directly, after Tick, and without raising the events a Tick
                // would.
                m_oLastTickTime = _with1.LastTickTime;
                // Applied after the time so a start is judged against the new time. It goes
                // through the CanChangeRunning gate and may be refused.
                Running = _with1.Running;
                // Applied last, because clearing stops the clock and resets the time; the earlier
                // steps would otherwise undo it.
                IsEmpty = _with1.IsEmpty;
            }
        }

        /// <summary>
        /// Gets the direction to count the clock.
        /// </summary>
        GALRARIX.Timing.TimeKeeper.CountDirectionEnum IClockSource.CountDirection
        {
            // The explicit IClockSource members forward to the public properties.
            get { return CountDirection; }
        }

        /// <summary>
        /// Gets the time of the last tick seconds.
        /// </summary>
        /// <remarks>This value is also equal to the time that was showing when <see cref="CountToTimeReached">CountToTimeReached</see> is raised.</remarks>
        TimeSpan IClockSource.LastTickTime
        {
            get { return LastTickTime; }
        }

        /// <summary>
        /// Gets whether the clock is running.
        /// </summary>
        bool IClockSource.Running
        {
            get { return Running; }
        }

        /// <summary>
        /// Gets whether the clock is considered empty.
        /// </summary>
        bool IClockSource.IsEmpty
        {
            // Reads the field directly; it gives the same value as the public IsEmpty.
            get { return m_IsEmpty; }
        }

        /// <summary>
        /// The saved state holds only the time and the empty flag. Direction, targets and running
        /// are not saved, and applying a state always leaves the clock stopped.
        /// </summary>
        GALRARIX.OptionsModular.BaseOptionObject GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem.State
        {
            get
            {
                var State = new StateSaveState();

                // The clamped display value is saved, not the keeper's raw time.
                State.CurrentTime.Value = CurrentTime;
                State.IsEmpty.Value = IsEmpty;

                return State;
            }
            set
            {
                StateSaveState State;

                try
                {
                    // Any exception while converting the stored object leaves the clock unchanged.
                    State = GALRARIX.ScoreboardStateSave.ScoreboardStateSaver.GetStateAsSpecificType<StateSaveState>(Name, value);
                }
                catch (Exception)
                {
                    return;
                }

                var st = State;
                // Time goes first because an accepted time clears the empty flag; applying IsEmpty
                // afterwards can clear the clock again. A saved time outside the current range is
                // ignored by the setter.
                CurrentTime = st.CurrentTime.Value;
                IsEmpty = st.IsEmpty.Value;
            }
        }


        /// <summary>
        /// Used for saving and loading the state of the clock.
        /// </summary>
        public class StateSaveState : GALRARIX.OptionsModular.BaseOptionObject
        {
            /// <summary>
            /// The current value on the clock.
            /// </summary>
            public GALRARIX.OptionsModular.TimeSpanOption CurrentTime;

            /// <summary>
            /// Whether the clock is considered empty.
            /// </summary>
            public GALRARIX.OptionsModular.BooleanOption IsEmpty;

            /// <summary>
            /// Creates a new instance of this class.
            /// </summary>
            public StateSaveState()
            {
                // Defaults for a new state object: zero time and not empty.
                this.CurrentTime = new GALRARIX.OptionsModular.TimeSpanOption(TimeSpan.Zero);
                this.IsEmpty = new GALRARIX.OptionsModular.BooleanOption(false);
            }
        }
    }
}
