/*
 * Keeps a colour option and a ColorSelect control in step. Option changes reach the control
 * through the base class's UpdateComponent, and the control's ColorChanged event writes the picked
 * colour back into the option. A guard flag stops the control's echo of a pushed value from being
 * written back.
 */
using System.Drawing;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
	internal class ColorBinding : GenericBinding<Color, ColorOption>
	{
		private GALRARIX.Options.ColorSelect _m_oColorSelect;
		/// <summary>
		/// True only while SetComponentValue assigns SelectedColor, which raises ColorChanged
		/// synchronously; the handler ignores the event while this is set.
		/// </summary>
		private bool m_SettingComponentValue = false;
		private bool disposedValue;

		/// <summary>
		/// The base constructor's UpdateComponent finds no control yet and does nothing; setting
		/// ColorSelect here then shows the option's colour.
		/// </summary>
		public ColorBinding(ColorOption TheOption, GALRARIX.Options.ColorSelect TheColorSelect) : base(TheOption)
		{
			ColorSelect = TheColorSelect;
		}

		private GALRARIX.Options.ColorSelect m_oColorSelect
		{
			get
			{
				return _m_oColorSelect;
			}
			set
			{
				if (_m_oColorSelect != null)
				{
					_m_oColorSelect.ColorChanged -= m_oColorSelect_ColorChanged;
				}
				_m_oColorSelect = value;
				if (_m_oColorSelect != null)
				{
					_m_oColorSelect.ColorChanged += m_oColorSelect_ColorChanged;
				}
			}
		}

		public GALRARIX.Options.ColorSelect ColorSelect
		{
			get
			{
				return m_oColorSelect;
			}
			set
			{
				m_oColorSelect = value;
				UpdateComponent();
			}
		}

		protected override Color DefaultComponentValue
		{
			get
			{
				return Color.Empty;
			}
		}

		protected override void SetComponentValue(Color TheValue)
		{
			if (m_oColorSelect == null)
			{
				return;
			}
			m_SettingComponentValue = true;
			m_oColorSelect.SelectedColor = TheValue;
			m_SettingComponentValue = false;
		}

		private void m_oColorSelect_ColorChanged(ref GALRARIX.Options.ColorSelect sender, Color NewColor)
		{
			if (m_SettingComponentValue)
			{
				return;
			}
			SetOptionValue(NewColor);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (!disposedValue && disposing)
			{
				m_oColorSelect = null;
			}
			disposedValue = true;
		}
	}
}
