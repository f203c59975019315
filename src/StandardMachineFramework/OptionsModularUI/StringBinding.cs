/*
 * Binds a string option to a TextSelect control. Option values are written into the control's
 * Text. Each TextChanged raised while the binding is not writing stores the control's current Text
 * in the option.
 */
using System;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
	internal class StringBinding : GenericBinding<string, StringOption>
	{
		private GALRARIX.Options.TextSelect _m_oTextSelect;
		private bool m_SettingComponentValue = false;
		private bool disposedValue;

		public StringBinding() : base()
		{
		}

		private GALRARIX.Options.TextSelect m_oTextSelect
		{
			get
			{
				return _m_oTextSelect;
			}
			set
			{
				if (_m_oTextSelect != null)
				{
					_m_oTextSelect.TextChanged -= m_oTextSelect_TextChanged;
				}
				_m_oTextSelect = value;
				if (_m_oTextSelect != null)
				{
					_m_oTextSelect.TextChanged += m_oTextSelect_TextChanged;
				}
			}
		}

		public GALRARIX.Options.TextSelect TextSelect
		{
			get
			{
				return m_oTextSelect;
			}
			set
			{
				m_oTextSelect = value;
				UpdateComponent();
			}
		}

		protected override string DefaultComponentValue
		{
			get
			{
				// With no option the control is emptied.
				return "";
			}
		}

		protected override void SetComponentValue(string TheValue)
		{
			if (m_oTextSelect == null)
			{
				return;
			}
			m_SettingComponentValue = true;
			m_oTextSelect.Text = TheValue;
			m_SettingComponentValue = false;
		}

		private void m_oTextSelect_TextChanged(object sender, EventArgs e)
		{
			if (m_SettingComponentValue)
			{
				return;
			}
			// The text is read from the control, because the event arguments carry none.
			SetOptionValue(m_oTextSelect.Text);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (!disposedValue && disposing)
			{
				m_oTextSelect = null;
			}
			disposedValue = true;
		}
	}
}
