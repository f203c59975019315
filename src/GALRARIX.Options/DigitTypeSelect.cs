/*
 * Provides a labelled dropdown of LED digit styles with a live preview of the chosen style, and
 * raises DigitTypeChanged when the style changes. The choices come from a fixed master table,
 * optionally filtered by AllowedDigitTypes. Setting DigitTypeSetting reselects the combo quietly
 * and raises the event once, while a user pick goes through the combo's change handler. Layout is
 * computed by hand: the combo sits under the label, the preview to its right, and the control is
 * forced to the size that bounds them. Children are scaled explicitly rather than by the base
 * class.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections.Generic;
using GALRARIX.Common;
using GALRARIX.LED;
using GALRARIX.Options.My;
using GALRARIX.CommonInterfaces;

namespace GALRARIX.Options
{
	partial class DigitTypeSelect : GALRARIX.CommonInterfaces.ISkipChildControls
	{
		/// <summary>
		/// Defaults to Segments until a setting is assigned or picked.
		/// </summary>
		private GALRARIX.LED.LEDTypeEnum m_lDigitTypeSetting = LED.LEDTypeEnum.Segments;
		private string m_sDigitTypeLabel;
		private bool m_ChangingSize;
		/// <summary>
		/// Suppresses DoDigitTypeChanged while a programmatic set moves the combo, so the event is
		/// raised only once per set.
		/// </summary>
		private bool m_SkipEvent;
		/// <summary>
		/// Ignores the combo's change events while its DataSource is being replaced.
		/// </summary>
		private bool m_SkipSelectionChange;
		private long m_lDigitSize;
		private long m_lBoxWidth;
		private LEDTypeEnum[] m_lAllowedDigitTypes = null;
		/// <summary>
		/// The size UpdateSize computed; SizeChanged forces the control back to it.
		/// </summary>
		private Size m_oControlSize;
		private SizeF m_oScaleFactor = new SizeF(1, 1);

		/// <summary>
		/// The sender is passed by reference as a local copy, so a handler reassigning it does not
		/// affect this control.
		/// </summary>
		public delegate void DigitTypeChangedEventHandler(ref DigitTypeSelect sender, GALRARIX.LED.LEDTypeEnum NewSetting);
		private DigitTypeChangedEventHandler DigitTypeChangedEvent;
		public event DigitTypeChangedEventHandler DigitTypeChanged {
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			add {
				DigitTypeChangedEvent = (DigitTypeChangedEventHandler) Delegate.Combine(DigitTypeChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			remove {
				DigitTypeChangedEvent = (DigitTypeChangedEventHandler) Delegate.Remove(DigitTypeChangedEvent, value);
			}
		}

		private void Test()
		{
			Type LEDType = typeof(GALRARIX.LED.LEDTypeEnum);
			FieldInfo[] LEDTypes = LEDType.GetFields();
			int i = 0;
			for (; i < LEDTypes.Length; i++) {
				FieldInfo ThisField = LEDTypes[i];
				bool IsConst2 = ThisField.IsLiteral;
			}
		}

		/// <summary>
		/// Assigning always raises DigitTypeChanged, even when the value is unchanged.
		/// </summary>
		public GALRARIX.LED.LEDTypeEnum DigitTypeSetting {
			get { return m_lDigitTypeSetting; }
			set { DigitTypeSettingChanged(value); }
		}

		public string DigitTypeLabel {
			get { return m_sDigitTypeLabel; }
			set {
				m_sDigitTypeLabel = value;
				lblName.Text = m_sDigitTypeLabel;
			}
		}

		public long DigitSize {
			get { return m_lDigitSize; }
			set {
				m_lDigitSize = value;
				// Padding is a ninth of the digit size using integer division, so size 27 gives 3
				// and size 20 gives 2.
				this.ledPreview.FontSize = (int)DigitSize;
				this.ledPreview.PaddingHoriz = (int)(m_lDigitSize / 9);
				this.ledPreview.PaddingVertical = (int)(m_lDigitSize / 9);
				UpdateSize();
			}
		}
		public long BoxWidth {
			get { return m_lBoxWidth; }
			set {
				m_lBoxWidth = value;
				UpdateSize();
			}
		}

		/// <summary>
		/// Null means all styles. An empty array leaves the dropdown empty.
		/// </summary>
		public LEDTypeEnum[] AllowedDigitTypes {
			get { return m_lAllowedDigitTypes; }
			set {
				m_lAllowedDigitTypes = value;
				RebuildDropdownOptions();
			}
		}

		public DigitTypeSelect()
		{
			this.FontChanged += DigitTypeSelect_FontChanged;
			this.SizeChanged += DigitTypeSelect_SizeChanged;
			m_sDigitTypeLabel = "Digit style:";
			m_lBoxWidth = 125;
			InitializeComponent();
			// Read after InitializeComponent so the starting digit size is whatever the designer
			// gave the preview.
			m_lDigitSize = this.ledPreview.FontSize;
			RebuildDropdownOptions();
			UpdateSize();
		}

		private void UpdateSize()
		{
			// The combo is placed 3 pixels below the label and sized to BoxWidth; the preview
			// follows 6 pixels to its right.
			this.cboSetting.Bounds = new Rectangle(this.cboSetting.Left, this.lblName.Bottom + 3, (int)m_lBoxWidth, this.cboSetting.Height);
			this.ledPreview.Left = this.cboSetting.Right + 6;
			// The control spans to the preview's right edge and down to whichever of the preview
			// and combo reaches lower.
			m_oControlSize = new Size(this.ledPreview.Right, System.Math.Max(this.ledPreview.Bottom, this.cboSetting.Bottom));
			UpdateControlSize();
		}

		private void UpdateControlSize()
		{
			// The flag stops the SizeChanged handler from re-entering while the control is resized
			// here.
			m_ChangingSize = true;
			this.Size = m_oControlSize;
			m_ChangingSize = false;
		}

		private void DigitTypeSettingChanged(GALRARIX.LED.LEDTypeEnum NewDigitType)
		{
			m_lDigitTypeSetting = NewDigitType;
			m_SkipEvent = true;
			UpdateSelected();
			m_SkipEvent = false;
			// Raised after m_SkipEvent is cleared, so this call is not suppressed.
			DoDigitTypeChanged(NewDigitType);
		}

		private void DoDigitTypeChanged(GALRARIX.LED.LEDTypeEnum NewDigitType)
		{
			if (m_SkipEvent)
				return;
			// The delegate is copied first so an unsubscribe from another thread cannot leave it
			// null between the check and the call.
			DigitTypeChangedEventHandler TempEvent = DigitTypeChangedEvent;
			if (TempEvent != null) {
				DigitTypeSelect Sender = this;
				TempEvent(ref Sender, NewDigitType);
			}
		}

		private void UpdateSelected()
		{
			this.cboSetting.SelectedValue = m_lDigitTypeSetting;
		}

		private void UpdateSetting()
		{
			// The combo's value is converted to an integer and cast to the enum; the preview is
			// updated to match.
			m_lDigitTypeSetting = (GALRARIX.LED.LEDTypeEnum)Conversions.ToInteger(this.cboSetting.SelectedValue);
			this.ledPreview.DigitType = m_lDigitTypeSetting;
		}

		private class DigitTypeOption
		{

			private LED.LEDTypeEnum m_lDigitType;
			private string m_sName;

			public DigitTypeOption(LED.LEDTypeEnum DigitType, string Name)
			{
				m_lDigitType = DigitType;
				m_sName = Name;
			}

			public LED.LEDTypeEnum DigitType {
				get { return m_lDigitType; }
			}

			public string Name {
				get { return m_sName; }
			}
		}

		/// <summary>
		/// The master list; its order is the dropdown order, whatever order AllowedDigitTypes uses.
		/// For example, allowed {Font, Dots} lists Dots before Font.
		/// </summary>
		private DigitTypeOption[] m_oAllDigitTypeOptions = {
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.Segments, MyProject.Application.strSegmentsType),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.Dots, MyProject.Application.strDotsType),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.DotCircles, MyProject.Application.strDotCirclesName),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.Seven, MyProject.Application.strSevenName),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.DotMatrix8x6, MyProject.Application.strMatrix8x6Name),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.DotMatrix8x4, MyProject.Application.strMatrix8x4Name),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.DotMatrix7x5, MyProject.Application.strMatrix7x5Name),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.DotMatrix7x3, MyProject.Application.strMatrix7x3Name),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.DotMatrix6x4, MyProject.Application.strMatrix6x4Name),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.DotMatrix5x4, MyProject.Application.strMatrix5x4Name),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.DotMatrix3x5, MyProject.Application.strMatrix3x5Name),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.Crosshairs, MyProject.Application.strCrosshairsName),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.FourLines, MyProject.Application.strFourLinesName),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.Stars, MyProject.Application.strStarsName),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.CirclesCrosshairs, MyProject.Application.strCirclesCrosshairsName),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.CirclesFourLines, MyProject.Application.strCirclesFourLinesName),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.CirclesStars, MyProject.Application.strCirclesStarsName),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.SegmentsThicker, MyProject.Application.strSegmentsThickerName),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.DotMatrix5x9, MyProject.Application.strMatrix5x9Name),
			new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.Font, MyProject.Application.strFontName)
		};

		private void RebuildDropdownOptions()
		{
			List<DigitTypeOption> Options = new List<DigitTypeOption>();

			Dictionary<GALRARIX.LED.LEDTypeEnum, bool> Allowed = new Dictionary<GALRARIX.LED.LEDTypeEnum, bool>();
			if (m_lAllowedDigitTypes != null) {
				for (int i = 0; i < m_lAllowedDigitTypes.Length; i++) {
					GALRARIX.LED.LEDTypeEnum T = m_lAllowedDigitTypes[i];
					// A dictionary is used, so duplicate allowed values collapse into one entry.
					Allowed[T] = true;
				}
			}

			for (int IndexA = 0; IndexA < m_oAllDigitTypeOptions.Length; IndexA++) {
				DigitTypeOption ThisDigitType = m_oAllDigitTypeOptions[IndexA];
				if (m_lAllowedDigitTypes != null && !Allowed.ContainsKey(ThisDigitType.DigitType))
					continue;
				Options.Add(ThisDigitType);
			}

			m_SkipSelectionChange = true;
			this.cboSetting.DataSource = Options;
			m_SkipSelectionChange = false;
			// Runs after the skip flag is cleared, so reselecting the stored style goes through
			// the normal change handler.
			UpdateSelected();
		}


		private void DigitTypeSelect_FontChanged(System.Object sender, System.EventArgs e)
		{
			this.lblName.Font = new Font(this.Font, FontStyle.Bold);
			this.cboSetting.Font = this.Font;
			// Stepping through a different size first makes the final assignment a change of
			// value, even when the digit size itself is unchanged.
			this.ledPreview.FontSize = (int)(m_lDigitSize + 1);
			this.ledPreview.FontSize = (int)m_lDigitSize;
			UpdateSize();
		}

		private void DigitTypeSelect_SizeChanged(object sender, EventArgs e)
		{
			// Any outside resize is undone by restoring the computed size.
			if (!m_ChangingSize)
				UpdateControlSize();
		}

		private void cboSetting_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_SkipSelectionChange)
				return;
			UpdateSetting();
			DoDigitTypeChanged(m_lDigitTypeSetting);
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			m_oScaleFactor.Width *= this.AutoScaleFactor.Width;
			m_oScaleFactor.Height *= this.AutoScaleFactor.Height;
			this.lblName.Scale(factor);
			this.cboSetting.Scale(factor);
			this.ledPreview.Scale(factor);
			// ScaleChildren is false, so the children and the box width are scaled here. The base
			// call scales only the location, and UpdateSize then recomputes the layout from the
			// scaled parts.
			m_lBoxWidth = (long)System.Math.Round(m_lBoxWidth * factor.Width);
			// The digit size is re-read from the preview after the preview has been scaled.
			m_lDigitSize = this.ledPreview.FontSize;
			base.ScaleControl(factor, specified & BoundsSpecified.Location);
			UpdateSize();
		}
		protected override bool ScaleChildren {
			get { return false; }
		}


	}
}
