/*
 * Binds a key option to a KeySelect control both ways on the GenericBinding pattern. Before the
 * control accepts a new key, KeyChanging can veto it. An accepted change then arrives through
 * KeyChanged and is stored in the option unless the binding itself is writing KeyCode.
 */
using System;
using System.Windows.Forms;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
	internal class KeyBinding : GenericBinding<Keys, KeyOption>
	{
		private GALRARIX.Options.KeySelect _m_oKeySelect;
		private bool m_SettingComponentValue = false;
		private bool disposedValue;

		public KeyBinding() : base()
		{
		}

		private GALRARIX.Options.KeySelect m_oKeySelect
		{
			get
			{
				return _m_oKeySelect;
			}
			set
			{
				if (_m_oKeySelect != null)
				{
					_m_oKeySelect.KeyChanging -= m_oKeySelect_KeyChanging;
					_m_oKeySelect.KeyChanged -= m_oKeySelect_KeyChanged;
				}
				_m_oKeySelect = value;
				if (_m_oKeySelect != null)
				{
					_m_oKeySelect.KeyChanging += m_oKeySelect_KeyChanging;
					_m_oKeySelect.KeyChanged += m_oKeySelect_KeyChanged;
				}
			}
		}

		/// <summary>
		/// Same value as the base Option, under a typed name.
		/// </summary>
		public KeyOption KeyOption
		{
			get
			{
				return Option;
			}
			set
			{
				Option = value;
			}
		}

		public GALRARIX.Options.KeySelect KeySelect
		{
			get
			{
				return m_oKeySelect;
			}
			set
			{
				m_oKeySelect = value;
				UpdateComponent();
			}
		}

		protected override Keys DefaultComponentValue
		{
			get
			{
				return Keys.None;
			}
		}

		protected override void SetComponentValue(Keys TheValue)
		{
			if (m_oKeySelect == null)
			{
				return;
			}
			m_SettingComponentValue = true;
			m_oKeySelect.KeyCode = TheValue;
			m_SettingComponentValue = false;
		}

		private void m_oKeySelect_KeyChanging(ref GALRARIX.Options.KeySelect sender, Keys NewKey, ref bool Cancel)
		{
			if (Option == null)
			{
				return;
			}
			// With no option nothing is vetoed. Otherwise Cancel is set if the option disallows
			// the key or another key option already holds it, so this control cannot give the
			// option a key that another option holds.
			if (Option.IsKeyDisallowed(NewKey) || (Option.GetKeyOptionUsingKeyExcludingSelf(NewKey) != null))
			{
				Cancel = true;
			}
		}

		private void m_oKeySelect_KeyChanged(ref GALRARIX.Options.KeySelect sender, Keys NewKey)
		{
			if (m_SettingComponentValue)
			{
				return;
			}
			SetOptionValue(NewKey);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (!disposedValue && disposing)
			{
				m_oKeySelect = null;
			}
			disposedValue = true;
		}
	}
}
