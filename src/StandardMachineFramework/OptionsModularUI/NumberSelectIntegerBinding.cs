/*
 * Binds an integer option to a NumberSelect control both ways. The option's int is written into
 * the control's decimal Value, and the control's ValueChanged decimal is converted back to an int
 * and stored.
 */
using System;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
	internal class NumberSelectIntegerBinding : GenericBinding<int, IntegerOption>
	{
		private GALRARIX.Options.NumberSelect _m_oNumberSelect;
		private bool m_SettingComponentValue = false;
		private bool disposedValue;

		/// <summary>
		/// The base constructor leaves Option null, so setting NumberSelect here shows 0 until an
		/// option is assigned.
		/// </summary>
		public NumberSelectIntegerBinding(GALRARIX.Options.NumberSelect TheNumberSelect) : base()
		{
			NumberSelect = TheNumberSelect;
		}

		private GALRARIX.Options.NumberSelect m_oNumberSelect
		{
			get
			{
				return _m_oNumberSelect;
			}
			set
			{
				if (_m_oNumberSelect != null)
				{
					_m_oNumberSelect.ValueChanged -= m_oNumberSelect_ValueChanged;
				}
				_m_oNumberSelect = value;
				if (_m_oNumberSelect != null)
				{
					_m_oNumberSelect.ValueChanged += m_oNumberSelect_ValueChanged;
				}
			}
		}

		public GALRARIX.Options.NumberSelect NumberSelect
		{
			get
			{
				return m_oNumberSelect;
			}
			set
			{
				m_oNumberSelect = value;
				UpdateComponent();
			}
		}

		protected override int DefaultComponentValue
		{
			get
			{
				return 0;
			}
		}

		protected override void SetComponentValue(int TheValue)
		{
			if (m_oNumberSelect == null)
			{
				return;
			}
			m_SettingComponentValue = true;
			m_oNumberSelect.Value = TheValue;
			m_SettingComponentValue = false;
		}

		private void m_oNumberSelect_ValueChanged(GALRARIX.Options.NumberSelect sender, decimal NewValue)
		{
			if (m_SettingComponentValue)
			{
				return;
			}
			// Convert.ToInt32 rounds half to even, so 2.5 stores 2 and 3.5 stores 4; values
			// outside the int range throw OverflowException.
			SetOptionValue(Convert.ToInt32(NewValue));
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (!disposedValue && disposing)
			{
				m_oNumberSelect = null;
			}
			disposedValue = true;
		}
	}
}
