/*
 * User control that picks a clock count direction from a combo box whose item index is the enum's
 * value. It raises ClockDirectionChanged when the setting changes, whether from code or from the
 * user. m_SkipEvent keeps the combo box's own change event from acting while code moves the
 * selection.
 */
using System;
using System.Windows.Forms;
using GALRARIX.Timing;

namespace GALRARIX.Options
{
    partial class ClockDirectionSelect : System.Windows.Forms.UserControl
    {
        public delegate void ClockDirectionChangedEventHandler(ref ClockDirectionSelect sender, TimeKeeper.CountDirectionEnum NewSetting);

        public event ClockDirectionChangedEventHandler ClockDirectionChanged;

        private TimeKeeper.CountDirectionEnum m_lClockDirectionSetting;
        private bool m_SkipEvent;

        public ClockDirectionSelect()
        {
            m_lClockDirectionSetting = TimeKeeper.CountDirectionEnum.Down;
            InitializeComponent();
            m_SkipEvent = true;
            // Items must be listed in the enum's order, because index and value are cast to each
            // other.
            cboSetting.SelectedIndex = (int)m_lClockDirectionSetting;
            m_SkipEvent = false;
        }

        public TimeKeeper.CountDirectionEnum ClockDirectionSetting
        {
            get
            {
                return m_lClockDirectionSetting;
            }

            set
            {
                m_lClockDirectionSetting = value;
                m_SkipEvent = true;
                cboSetting.SelectedIndex = (int)m_lClockDirectionSetting;
                m_SkipEvent = false;
                // Setting the value from code raises the event once, here, even when the value is
                // unchanged, while the combo box handler stays silent.
                DoClockDirectionChanged();
            }
        }

        private void DoClockDirectionChanged()
        {
            ClockDirectionChangedEventHandler Event = ClockDirectionChanged;
            if (Event is not null)
            {
                ClockDirectionSelect Sender = this;
                Event(ref Sender, m_lClockDirectionSetting);
            }
        }

        private void cboSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_SkipEvent)
            {
                return;
            }
            m_lClockDirectionSetting = (TimeKeeper.CountDirectionEnum)cboSetting.SelectedIndex;
            DoClockDirectionChanged();
        }
    }
}
