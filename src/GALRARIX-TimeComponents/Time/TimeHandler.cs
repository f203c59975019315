/*
 * Turns keystrokes on one or more LEDTime controls into set, change and clear requests for a
 * clock, and mirrors a string source's text onto those controls. Digits and a decimal point build
 * up one typed buffer shared by every registered control. Enter reads that buffer through
 * TypedTime, raises TimeEntered and passes the time to the controller. Up, Down and the clear key
 * raise TimeChanged or TimeCleared and call the controller the same way. DisplayTime follows
 * Source's DataChanged events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALRARIX.LED;
using GALRARIX.StringComponents;

namespace GALRARIX.TimeComponents
{
    /// <summary>
    /// Allows a user to set the time of a <see cref="Clock"/> by typing on a LED <see cref="LED.LEDTime">LEDTime</see>:
    /// digits then Enter set the time, the clear key clears it, Up and Down change it by one unit.
    /// </summary>
    internal class TimeHandler : IDisposable
    {
        #region Types

        /// <summary>
        /// Decides how TypedTime reads the buffer and whether a decimal point is accepted at all.
        /// </summary>
        public enum TimeModeEnum
        {
            /// <summary>Typed digits are seconds; a decimal point starts the fractions ("45" is 45 s, "4.5" is 4.5 s).</summary>
            SecondsDecimals,
            /// <summary>The last two typed digits are seconds, those before them minutes ("200" is 2:00).</summary>
            MinutesSeconds
        }

        /// <summary>
        /// The amount one Up or Down press changes the time by: one second or one minute.
        /// </summary>
        public enum TimeChangeUnitEnum
        {
            Seconds,
            Minutes
        }

        public enum TimeChangeEntryModeEnum
        {
            /// <summary>Several digits are typed before Enter sets the time.</summary>
            MultiDigit
        }

        #endregion

        #region Creation

        /// <summary>
        /// ClearKey keeps its default of Keys.None until it is set, and the display starts empty.
        /// </summary>
        public TimeHandler(TimeModeEnum TheTimeMode, TimeChangeUnitEnum TheUpDownKeysIncrementDecrementUnit, TimeChangeEntryModeEnum TheEntryMode)
        {
            m_lTimeMode = TheTimeMode;
            m_lUpDownKeysIncrementDecrementUnit = TheUpDownKeysIncrementDecrementUnit;
            m_lEntryMode = TheEntryMode;
            m_oLEDTimes = new List<LEDTime>();
            m_sDisplayTime = "";
            m_sTyped = "";
        }

        #endregion

        #region Properties

        /// <summary>
        /// The formatted time shown on the LEDTime objects.
        /// </summary>
        public IStringSource Source
        {
            get
            {
                return m_oSource;
            }
            // Setting the source moves the DataChanged subscription to it. A non-null source's
            // text is copied at once, while null leaves the last text on the controls.
            set
            {
                m_oSource = value;
                if (m_oSource is object)
                    DisplayTime = m_oSource.Data;
            }
        }

        private IStringSource _m_oSource;

        private IStringSource m_oSource
        {
            get
            {
                return _m_oSource;
            }
            // Synchronized, so two threads swapping the source cannot interleave the unsubscribe
            // and subscribe steps.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate is built on each call. Removing it still detaches the earlier one
                // because delegates with the same target and method compare equal.
                var handler = new ScoreboardComponentsGeneric.ISourceGeneric<string>.DataChangedEventHandler(m_oSource_DataChanged);
                if (_m_oSource is object)
                    _m_oSource.DataChanged -= handler;
                _m_oSource = value;
                if (_m_oSource is object)
                    _m_oSource.DataChanged += handler;
            }
        }

        /// <summary>
        /// Runs on every text change of the source, so each LEDTime shows the latest formatted
        /// time.
        /// </summary>
        private void m_oSource_DataChanged(ScoreboardComponentsGeneric.ISourceGeneric<string> sender, string NewData)
        {
            DisplayTime = NewData;
        }

        /// <summary>
        /// The clock controller that is set, changed and cleared by the user's entry.
        /// </summary>
        public Clock.ExternalController Controller
        {
            get
            {
                return m_oController;
            }
            // May be null. Entries then only raise the events.
            set
            {
                m_oController = value;
            }
        }

        /// <summary>
        /// The text shown on every LEDTime of this handler.
        /// </summary>
        public string DisplayTime
        {
            get
            {
                return m_sDisplayTime;
            }
            // Pushes the text to every registered control. Controls added later get it in
            // AddLEDTime.
            set
            {
                m_sDisplayTime = value;
                foreach (var TheLEDTime in m_oLEDTimes)
                    TheLEDTime.Text = m_sDisplayTime;
            }
        }

        /// <summary>
        /// Compared only in the default branch, after digit, decimal, Enter and arrow keys have
        /// been handled. Setting it to one of those keys therefore never clears.
        /// </summary>
        public Keys ClearKey
        {
            get
            {
                return m_lClearKey;
            }
            set
            {
                m_lClearKey = value;
            }
        }

        public TimeModeEnum TimeMode
        {
            get
            {
                return m_lTimeMode;
            }
            // Empties the buffer so digits typed under one mode are not read under the other, e.g.
            // "4.5" typed as seconds would not parse as minutes and seconds.
            set
            {
                m_lTimeMode = value;
                ResetEntryState();
            }
        }

        public TimeChangeUnitEnum UpDownKeysIncrementDecrementUnit
        {
            get
            {
                return m_lUpDownKeysIncrementDecrementUnit;
            }
            set
            {
                m_lUpDownKeysIncrementDecrementUnit = value;
            }
        }

        #endregion

        #region LED Stuff

        /// <summary>
        /// A control already registered is ignored, so its KeyDown and Leave handlers are attached
        /// only once. A new control immediately shows the current DisplayTime. The ref argument is
        /// not reassigned.
        /// </summary>
        public void AddLEDTime(ref LEDTime NewTime)
        {
            if (m_oLEDTimes.Contains(NewTime))
                return;
            m_oLEDTimes.Add(NewTime);
            NewTime.Text = m_sDisplayTime;
            NewTime.KeyDown += LEDTimeKeyDown;
            NewTime.Leave += LEDTimeLeave;
        }

        /// <summary>
        /// Unregistered controls are ignored. A removed control stops feeding keys and no longer
        /// receives DisplayTime updates.
        /// </summary>
        public void RemoveLEDTime(ref LEDTime TheTime)
        {
            if (!m_oLEDTimes.Contains(TheTime))
                return;
            m_oLEDTimes.Remove(TheTime);
            TheTime.KeyDown -= LEDTimeKeyDown;
            TheTime.Leave -= LEDTimeLeave;
        }

        #endregion

        #region Private Methods

        private void LEDTimeKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // The NumPad and top-row digit keys are contiguous in Keys, so subtracting the
                // first key gives the digit, e.g. NumPad7 - NumPad0 = 7.
                case var @case when Keys.NumPad0 <= @case && @case <= Keys.NumPad9:
                    {
                        m_sTyped = m_sTyped + Convert.ToString(e.KeyCode - Keys.NumPad0);
                        break;
                    }

                case var case1 when Keys.D0 <= case1 && case1 <= Keys.D9:
                    {
                        m_sTyped = m_sTyped + Convert.ToString(e.KeyCode - Keys.D0);
                        break;
                    }

                case Keys.Decimal:
                case Keys.OemPeriod:
                    {
                        // Only SecondsDecimals accepts a point, and only the first one. In
                        // MinutesSeconds the key is ignored, so the buffer holds digits alone.
                        if (m_lTimeMode == TimeModeEnum.SecondsDecimals && !m_sTyped.Contains("."))
                            m_sTyped = m_sTyped + ".";
                        break;
                    }

                case Keys.Return:
                    {
                        // Nothing happens when the buffer is empty or holds only a point, and such
                        // a buffer is kept. Otherwise the time is read before ResetEntryState
                        // empties the buffer.
                        if (m_sTyped.Trim('.').Length > 0)
                        {
                            var NewTime = TypedTime();
                            ResetEntryState();
                            OnTimeEntered(NewTime);
                        }

                        break;
                    }

                case Keys.Up:
                case Keys.Down:
                    {
                        // Discards any typed digits and changes the time by exactly one unit, e.g.
                        // Down with Minutes passes -1:00.
                        ResetEntryState();
                        var TheChange = m_lUpDownKeysIncrementDecrementUnit == TimeChangeUnitEnum.Minutes ? TimeSpan.FromMinutes(1) : TimeSpan.FromSeconds(1);
                        OnTimeChanged(e.KeyCode == Keys.Up ? TheChange : TheChange.Negate());
                        break;
                    }

                default:
                    {
                        // Any other key counts only if it equals ClearKey. Other keys are ignored
                        // and leave the buffer as it is.
                        if (e.KeyCode == m_lClearKey)
                        {
                            ResetEntryState();
                            OnTimeCleared();
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// The time the user has typed, read in the current time mode.
        /// </summary>
        private TimeSpan TypedTime()
        {
            // Padding to three characters guarantees a minute part before the last two digits: "5"
            // becomes "005", which is 0 min 5 s, "200" is 2:00 and "1234" is 12:34. The seconds
            // are added as a count, so "190" gives 1 min + 90 s = 2:30.
            if (m_lTimeMode == TimeModeEnum.MinutesSeconds)
            {
                string sTyped = m_sTyped.PadLeft(3, '0');
                return TimeSpan.FromMinutes(long.Parse(sTyped.Substring(0, sTyped.Length - 2))) + TimeSpan.FromSeconds(int.Parse(sTyped.Substring(sTyped.Length - 2)));
            }

            // The leading "0" lets ".5" parse as 0.5, and a trailing point is dropped, so "4." is
            // 4 s. The invariant culture keeps "." as the separator in every locale. For "4.5":
            // 4.5 × 10,000,000 = 45,000,000 ticks, and digits finer than a tick are rounded away.
            return TimeSpan.FromTicks((long)Math.Round(decimal.Parse("0" + m_sTyped.TrimEnd('.'), System.Globalization.CultureInfo.InvariantCulture) * TimeSpan.TicksPerSecond));
        }

        /// <summary>
        /// Leaving a control drops a half-typed entry, so returning to it starts fresh.
        /// </summary>
        private void LEDTimeLeave(object sender, EventArgs e)
        {
            ResetEntryState();
        }

        /// <summary>
        /// The event runs before the controller call. Each of the three On methods keeps this
        /// order.
        /// </summary>
        private void OnTimeEntered(TimeSpan NewTime)
        {
            TimeEntered?.Invoke(this, NewTime);
            if (m_oController is object)
                m_oController.SetTime(NewTime);
        }

        private void OnTimeChanged(TimeSpan TheChangeAmount)
        {
            TimeChanged?.Invoke(this, TheChangeAmount);
            if (m_oController is object)
                m_oController.ChangeTime(TheChangeAmount);
        }

        private void OnTimeCleared()
        {
            TimeCleared?.Invoke(this);
            if (m_oController is object)
                m_oController.ClearTime();
        }

        /// <summary>
        /// The typed buffer is the only entry state.
        /// </summary>
        private void ResetEntryState()
        {
            m_sTyped = "";
        }

        #endregion

        #region Events

        public delegate void TimeEnteredEventHandler(TimeHandler sender, TimeSpan NewTime);
        public event TimeEnteredEventHandler TimeEntered;

        public delegate void TimeClearedEventHandler(TimeHandler sender);
        public event TimeClearedEventHandler TimeCleared;

        public delegate void TimeChangedEventHandler(TimeHandler sender, TimeSpan TheChangeAmount);
        public event TimeChangedEventHandler TimeChanged;

        public delegate void RunningToggledEventHandler(TimeHandler sender);
        public event RunningToggledEventHandler RunningToggled;

        public delegate void RunningStoppedEventHandler(TimeHandler sender);
        public event RunningStoppedEventHandler RunningStopped;

        public delegate void RunningStartedEventHandler(TimeHandler sender);
        public event RunningStartedEventHandler RunningStarted;

        #endregion

        #region Internal Data

        private List<LEDTime> m_oLEDTimes;
        private Clock.ExternalController m_oController;
        private TimeModeEnum m_lTimeMode;
        private TimeChangeUnitEnum m_lUpDownKeysIncrementDecrementUnit;
        private TimeChangeEntryModeEnum m_lEntryMode;
        private Keys m_lClearKey;
        private string m_sDisplayTime;
        private string m_sTyped;

        #endregion

        #region IDisposable Support

        private bool disposedValue;

        /// <summary>
        /// The list is copied first because RemoveLEDTime removes from m_oLEDTimes, which cannot
        /// change while it is being walked. Nulling Source detaches the DataChanged handler.
        /// disposedValue is set on every call, so a later call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue && disposing)
            {
                var LEDList = new List<LEDTime>(m_oLEDTimes);
                foreach (var TheLED in LEDList)
                {
                    LEDTime myTheLED = TheLED;
                    RemoveLEDTime(ref myTheLED);
                }

                Source = null;
                Controller = null;
            }

            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
