/*
 * Keeps a DigitTypeOption and a DigitTypeSelect control in step through the GenericBinding base.
 * Option values are pushed to the control by SetComponentValue. User changes come back through the
 * control's DigitTypeChanged event and go to SetOptionValue. A guard flag stops a value the
 * binding itself pushed from echoing back into the option.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.CompilerServices;

namespace GALRARIX.OptionsModularUI
{
	internal class DigitTypeBinding: GenericBinding<GALRARIX.LED.LEDTypeEnum, DigitTypeOption>
	{
		private Options.DigitTypeSelect _m_oDigitTypeSelect;
		private bool disposedValue;

		private Options.DigitTypeSelect m_oDigitTypeSelect {
			get {
				return _m_oDigitTypeSelect;
			}
			// Moves the DigitTypeChanged handler from the old control to the new one. Assigning
			// null just detaches it.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				Options.DigitTypeSelect.DigitTypeChangedEventHandler obj = this.m_oDigitTypeSelect_DigitTypeChanged;
				if (_m_oDigitTypeSelect != null) {
					_m_oDigitTypeSelect.DigitTypeChanged -= obj;
				}
				_m_oDigitTypeSelect = value;
				if (_m_oDigitTypeSelect != null) {
					_m_oDigitTypeSelect.DigitTypeChanged += obj;
				}
			}
		}

		public DigitTypeBinding(): this(null, null) {
		}

		public DigitTypeBinding(DigitTypeOption TheOption): this(TheOption, null) {
		}

		public DigitTypeBinding(Options.DigitTypeSelect TheDigitTypeSelect): this(null, TheDigitTypeSelect) {
		}

		/// <summary>
		/// The guard flag is cleared before the control is assigned, because the DigitTypeSelect
		/// setter immediately calls UpdateComponent.
		/// </summary>
		public DigitTypeBinding(DigitTypeOption TheOption, Options.DigitTypeSelect TheDigitTypeSelect): base(TheOption) {
			m_SettingComponentValue = false;
			this.DigitTypeSelect = TheDigitTypeSelect;
		}

		public Options.DigitTypeSelect DigitTypeSelect {
			get {
				return m_oDigitTypeSelect;
			}
			set {
				m_oDigitTypeSelect = value;
				UpdateComponent();
			}
		}

		/// <summary>
		/// Segments is the value the base uses for the component when it needs a default.
		/// </summary>
		protected override GALRARIX.LED.LEDTypeEnum DefaultComponentValue {
			get {
				return GALRARIX.LED.LEDTypeEnum.Segments;
			}
		}

		/// <summary>
		/// With no control attached, the value is dropped. The flag is held true only while the
		/// control's setting changes, so any DigitTypeChanged raised during that change is ignored.
		/// </summary>
		protected override void SetComponentValue(GALRARIX.LED.LEDTypeEnum TheValue) {
			if (m_oDigitTypeSelect == null) {
				return;
			}

			m_SettingComponentValue = true;
			m_oDigitTypeSelect.DigitTypeSetting = TheValue;
			m_SettingComponentValue = false;
		}

		bool m_SettingComponentValue = false;

		private void m_oDigitTypeSelect_DigitTypeChanged(ref GALRARIX.Options.DigitTypeSelect sender, GALRARIX.LED.LEDTypeEnum NewSetting) {
			if (m_SettingComponentValue) {
				return;
			}

			SetOptionValue(NewSetting);
		}

		#region IDisposable Support
		/// <summary>
		/// Setting the control to null detaches the event handler, so a control that outlives the
		/// binding no longer calls into it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);

			if (!disposedValue) {
				if (disposing) {
					m_oDigitTypeSelect = null;
				}
			}
			this.disposedValue = true;
		}
		#endregion
	}
}
