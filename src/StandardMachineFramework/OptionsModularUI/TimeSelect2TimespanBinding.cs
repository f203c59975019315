/*
 * Binds a TimeSpan option to a TimeSelect2 control both ways on the GenericBinding pattern.
 * TimeChanged stores the new time in the option unless the binding itself is writing Time.
 */
using System;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
	internal class TimeSelect2TimespanBinding : GenericBinding<TimeSpan, TimeSpanOption>
	{
		private GALRARIX.Options.TimeSelect2 _m_oTimeSelect2;
		private bool m_SettingComponentValue = false;
		private bool disposedValue;

		public TimeSelect2TimespanBinding() : base()
		{
		}

		private GALRARIX.Options.TimeSelect2 m_oTimeSelect2
		{
			get
			{
				return _m_oTimeSelect2;
			}
			set
			{
				if (_m_oTimeSelect2 != null)
				{
					_m_oTimeSelect2.TimeChanged -= m_oTimeSelect2_TimeChanged;
				}
				_m_oTimeSelect2 = value;
				if (_m_oTimeSelect2 != null)
				{
					_m_oTimeSelect2.TimeChanged += m_oTimeSelect2_TimeChanged;
				}
			}
		}

		public GALRARIX.Options.TimeSelect2 TimeSelect2
		{
			get
			{
				return m_oTimeSelect2;
			}
			set
			{
				m_oTimeSelect2 = value;
				UpdateComponent();
			}
		}

		protected override TimeSpan DefaultComponentValue
		{
			get
			{
				// With no option the control shows a zero time.
				return TimeSpan.Zero;
			}
		}

		protected override void SetComponentValue(TimeSpan TheValue)
		{
			if (m_oTimeSelect2 == null)
			{
				return;
			}
			// While the flag is set, any TimeChanged raised by this assignment is ignored instead
			// of being written back to the option.
			m_SettingComponentValue = true;
			m_oTimeSelect2.Time = TheValue;
			m_SettingComponentValue = false;
		}

		private void m_oTimeSelect2_TimeChanged(GALRARIX.Options.TimeSelect2 sender, TimeSpan NewTime)
		{
			if (m_SettingComponentValue)
			{
				return;
			}
			SetOptionValue(NewTime);
		}

		protected override void Dispose(bool disposing)
		{
			// The base unhooks the option first; clearing the field then removes the control's
			// TimeChanged handler.
			base.Dispose(disposing);
			if (!disposedValue && disposing)
			{
				m_oTimeSelect2 = null;
			}
			disposedValue = true;
		}
	}
}
