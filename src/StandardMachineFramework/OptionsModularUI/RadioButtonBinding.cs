/*
 * Binds an option to a group of radio buttons, each paired with the value it stands for. Writing a
 * value checks the button whose paired value equals it and unchecks the rest. When the user checks
 * a button, that button's value is stored. Subclasses still supply DefaultComponentValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
	internal abstract class RadioButtonBinding<ValueType, OptionType> : GenericBinding<ValueType, OptionType> where OptionType : BaseOptionValue<ValueType>
	{
		public class ValueRadioButtonPair
		{
			public ValueType Value;
			public RadioButton RadioButton;
		}

		/// <summary>
		/// Starts empty, so the loops never meet a null array. Field initialisers run before the
		/// base constructor calls UpdateComponent, so the array already exists by then.
		/// </summary>
		private ValueRadioButtonPair[] m_oValueRadioButtonPairs = new ValueRadioButtonPair[0];
		private bool m_SettingComponentValue = false;
		private bool disposedValue;

		public RadioButtonBinding() : base()
		{
		}

		public static ValueRadioButtonPair CreateValueRadioButtonPair(ValueType TheValue, RadioButton TheRadioButton)
		{
			ValueRadioButtonPair ThePair = new ValueRadioButtonPair();
			ThePair.Value = TheValue;
			ThePair.RadioButton = TheRadioButton;
			return ThePair;
		}

		public ValueRadioButtonPair[] ValueRadioButtonPairs
		{
			get
			{
				return m_oValueRadioButtonPairs;
			}
			set
			{
				foreach (ValueRadioButtonPair ThePair in m_oValueRadioButtonPairs)
				{
					ThePair.RadioButton.CheckedChanged -= RadioButton_CheckedChanged;
				}
				// Handlers move from the old pairs to the new ones, and null becomes an empty
				// array. The buttons are then set from the option.
				m_oValueRadioButtonPairs = value ?? new ValueRadioButtonPair[0];
				foreach (ValueRadioButtonPair ThePair in m_oValueRadioButtonPairs)
				{
					ThePair.RadioButton.CheckedChanged += RadioButton_CheckedChanged;
				}
				UpdateComponent();
			}
		}

		protected override void SetComponentValue(ValueType TheValue)
		{
			m_SettingComponentValue = true;
			foreach (ValueRadioButtonPair ThePair in m_oValueRadioButtonPairs)
			{
				// Equality uses EqualityComparer<ValueType>.Default; a value matching no pair
				// leaves every button unchecked.
				ThePair.RadioButton.Checked = EqualityComparer<ValueType>.Default.Equals(ThePair.Value, TheValue);
			}
			m_SettingComponentValue = false;
		}

		private void RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (m_SettingComponentValue)
			{
				return;
			}
			foreach (ValueRadioButtonPair ThePair in m_oValueRadioButtonPairs)
			{
				// CheckedChanged fires on the button being unchecked as well as on the one being
				// checked; only the checked sender sets the option.
				if (ReferenceEquals(ThePair.RadioButton, sender) && ThePair.RadioButton.Checked)
				{
					SetOptionValue(ThePair.Value);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (!disposedValue && disposing)
			{
				foreach (ValueRadioButtonPair ThePair in m_oValueRadioButtonPairs)
				{
					ThePair.RadioButton.CheckedChanged -= RadioButton_CheckedChanged;
				}
				m_oValueRadioButtonPairs = new ValueRadioButtonPair[0];
			}
			disposedValue = true;
		}
	}
}
