/*
 * Base for two-way bindings between an option value and one UI component. The option side is
 * handled here; subclasses supply how to write a value into their component and the value to show
 * when there is no option. Assigning Option moves the ValueChanged subscription and refreshes the
 * component. Subclasses call SetOptionValue when the user edits the component.
 */
using System;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
	internal abstract class GenericBinding<ValueType, OptionType> : IDisposable where OptionType : BaseOptionValue<ValueType>
	{
		private OptionType m_oOption;
		private bool disposedValue;

		public GenericBinding() : this(null)
		{
		}

		public GenericBinding(OptionType TheOption)
		{
			Option = TheOption;
		}

		public OptionType Option
		{
			get
			{
				return m_oOption;
			}
			set
			{
				HookOption(value);
				UpdateComponent();
			}
		}

		private void HookOption(OptionType TheOption)
		{
			if (m_oOption != null)
			{
				m_oOption.ValueChanged -= m_oOption_ValueChanged;
			}
			m_oOption = TheOption;
			if (m_oOption != null)
			{
				m_oOption.ValueChanged += m_oOption_ValueChanged;
			}
		}

		private void m_oOption_ValueChanged(BaseOptionValue<ValueType> sender, ValueType NewValue)
		{
			UpdateComponent();
		}

		protected abstract ValueType DefaultComponentValue { get; }

		protected abstract void SetComponentValue(ValueType TheValue);

		protected void SetOptionValue(ValueType TheValue)
		{
			if (m_oOption != null)
			{
				m_oOption.Value = TheValue;
			}
		}

		/// <summary>
		/// With no option the component shows DefaultComponentValue, for example Color.Empty in
		/// ColorBinding.
		/// </summary>
		protected void UpdateComponent()
		{
			if (m_oOption == null)
			{
				SetComponentValue(DefaultComponentValue);
			}
			else
			{
				SetComponentValue(m_oOption.Value);
			}
		}

		/// <summary>
		/// Unhooks from the option only on the first call with disposing true; later calls only set
		/// the flag.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue && disposing)
			{
				HookOption(null);
			}
			disposedValue = true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
