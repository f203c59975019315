/*
 * Binds a ClockDirectionOption to a ClockDirectionSelect control in both directions. The
 * GenericBinding base writes option values to the control through SetComponentValue, and the
 * control's ClockDirectionChanged event writes choices back through SetOptionValue. A flag
 * suppresses that event while the binding itself is setting the control, so a programmatic update
 * is not echoed into the option. ClockDirectionOption is the enum option type this binding
 * expects.
 */
using GALRARIX.OptionsModular;
using GALRARIX.Options;
using GALRARIX.Timing;
using System.Windows;

namespace GALRARIX.OptionsModularUI
{
    class ClockDirectionBinding : GenericBinding<TimeKeeper.CountDirectionEnum, ClockDirectionOption>
    {
        public ClockDirectionBinding() : this(null, null) { }

        public ClockDirectionBinding(ClockDirectionOption TheOption) : this(TheOption, null)
        {
        }


        public ClockDirectionBinding(ClockDirectionSelect TheClockDirectionSelect) : this(null, TheClockDirectionSelect) { }


        /// <summary>
        /// The flag is cleared before the control is assigned, because that setter calls
        /// UpdateComponent, which may reach SetComponentValue.
        /// </summary>
        public ClockDirectionBinding(ClockDirectionOption TheOption, ClockDirectionSelect TheClockDirectionSelect) : base(TheOption)
        {
            m_SettingComponentValue = false;
            ClockDirectionSelect = TheClockDirectionSelect;
        }

        private ClockDirectionSelect _m_oClockDirectionSelect;
        private ClockDirectionSelect m_oClockDirectionSelect
        {
            get
            {
                return this._m_oClockDirectionSelect;
            }
            set
            {
                // A fresh delegate compares equal to the earlier one, so the old control's
                // ClockDirectionChanged handler is removed before the new control is hooked.
                ClockDirectionSelect.ClockDirectionChangedEventHandler TheEventHandler = new ClockDirectionSelect.ClockDirectionChangedEventHandler(m_oClockDirectionSelect_ClockDirectionChanged);
                if (_m_oClockDirectionSelect != null)
                {
                    _m_oClockDirectionSelect.ClockDirectionChanged -= TheEventHandler;
                }
                _m_oClockDirectionSelect = value;
                if (_m_oClockDirectionSelect != null)
                {
                    _m_oClockDirectionSelect.ClockDirectionChanged += TheEventHandler;
                }
            }
        }


        public ClockDirectionSelect ClockDirectionSelect
        {
            get
            {
                return m_oClockDirectionSelect;
            }
            set
            {
                m_oClockDirectionSelect = value;
                // Refreshes the newly attached control from the option right away; with no control
                // attached, SetComponentValue does nothing.
                UpdateComponent();
            }
        }

        /// <summary>
        /// Supplied to the base as the component value when none comes from the option.
        /// </summary>
        protected override TimeKeeper.CountDirectionEnum DefaultComponentValue
        {
            get
            {
                return TimeKeeper.CountDirectionEnum.Down;
            }
        }

        private bool m_SettingComponentValue;

        protected override void SetComponentValue(TimeKeeper.CountDirectionEnum TheValue)
        {
            if (m_oClockDirectionSelect == null)
            {
                return;
            }
            // While the flag is set, a ClockDirectionChanged event raised by this assignment is
            // ignored by the handler below.
            m_SettingComponentValue = true;
            m_oClockDirectionSelect.ClockDirectionSetting = TheValue;
            m_SettingComponentValue = false;
        }


        /// <summary>
        /// The sender passed by reference is not used; only NewSetting is forwarded to the option.
        /// </summary>
        private void m_oClockDirectionSelect_ClockDirectionChanged(ref ClockDirectionSelect sender, TimeKeeper.CountDirectionEnum NewSetting)
        {
            if (m_SettingComponentValue == true)
            {
                return;
            }
            SetOptionValue(NewSetting);
        }

        private bool disposedValue;

        /// <summary>
        /// Base cleanup runs first. Setting the control to null then unhooks the change event, and
        /// this happens only on the first explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (!disposedValue && disposing)
            {
                m_oClockDirectionSelect = null;
            }
            disposedValue = true;
        }
    }

    /// <summary>
    /// An EnumOption over the count direction with no added behaviour; its constructor requires a
    /// starting direction.
    /// </summary>
    class ClockDirectionOption : EnumOption<TimeKeeper.CountDirectionEnum>
    {
        public ClockDirectionOption(TimeKeeper.CountDirectionEnum TheClockDirection) : base(TheClockDirection)
        {
        }
    }

}
