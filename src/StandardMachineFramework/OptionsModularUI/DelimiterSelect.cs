/*
 * Shows the current delimiter setting as one line of label text, and lets the user open an edit
 * dialog for it. Assigning Options, opening the dialog and closing it with OK all lead to
 * UpdateDelimiterDisplay, which rebuilds the label text from the options object. Scaling is
 * applied at most once, and only after construction.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
	internal partial class DelimiterSelect
	{
		private DataOutputOptionDelimiter m_oOptions;
		private string m_sTitle;

		public DataOutputOptionDelimiter Options {
			get {
				return m_oOptions;
			}
			// Assigning the options always redraws the label. Assigning null shows "(none)".
			set {
				m_oOptions = value;
				LoadOptions();
			}
		}

		public string Title {
			get {
				return m_sTitle;
			}
			set {
				m_sTitle = value;
			}
		}

		private void LoadOptions() {
			UpdateDelimiterDisplay();
		}

		/// <summary>
		/// Unset options, a common id with no match, empty text and any unlisted type all keep the
		/// "(none)" default. Codes 9 and 44 give "ASCII codes 9, 44". An empty code list gives
		/// "ASCII codes " with nothing after it.
		/// </summary>
		private void UpdateDelimiterDisplay() {
			string TheText = "(none)";

			List<string> CodeItems = new List<string>();

			if (m_oOptions != null) {
				switch (m_oOptions.DelimiterType.Value) {
					case DataOutputOptionDelimiter.DelimiterTypeEnum.Common:
						{
							DataOutputOptionDelimiterCommon TheCommonOption = this.GetCommonOptionById(m_oOptions.CommonId.Value);
							if (TheCommonOption != null) {
								TheText = TheCommonOption.Name;
							}
							break;
						}
					case DataOutputOptionDelimiter.DelimiterTypeEnum.Text:
						{
							if (string.Equals(m_oOptions.Text.Value, "")) {
								//Leave it as is
							} else {
								TheText = m_oOptions.Text.Value;
							}
							break;
						}
					case DataOutputOptionDelimiter.DelimiterTypeEnum.Codes:
						{
							CodeItems.Clear();
							foreach (DataOutputOptionDelimiterCode TheCode in m_oOptions.Codes) {
								CodeItems.Add(Conversions.ToString(TheCode.Code.Value));
							}

							TheText = "ASCII codes " + Strings.Join(CodeItems.ToArray(), ", ");
							break;
						}
					case DataOutputOptionDelimiter.DelimiterTypeEnum.None:
						{
							TheText = "None";
							break;
						}
				}
			}

			lblDelimiter.Text = TheText;
		}

		/// <summary>
		/// Returns the first entry whose Id matches, or null if none does. It reads m_oOptions
		/// without a null check, so it is only called once the options are known to be set.
		/// </summary>
		private DataOutputOptionDelimiterCommon GetCommonOptionById(string CommonOptionId) {
			foreach (DataOutputOptionDelimiterCommon Item in m_oOptions.CommonOptions) {
				if (string.Equals(Item.Id, CommonOptionId)) {
					return Item;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the base only when construction has finished and no scale has been applied yet.
		/// Scale requests made while InitializeComponent runs are dropped, and later requests after
		/// the first are ignored.
		/// </summary>
		protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified) {
			if (m_Constructed && !m_Scaled) {
				base.ScaleControl(factor, specified);
				m_Scaled = true;
			}
		}

		bool m_Constructed = false;
		bool m_Scaled = false;
		
		public DelimiterSelect() {
			m_Constructed = false;
			m_Scaled = false;
			InitializeComponent();
			// Replaces the designer's placeholder text with "(none)" before any options are
			// assigned.
			UpdateDelimiterDisplay();
			m_Constructed = true;
		}

		private void btnEdit_Click(object sender, EventArgs e) {
			frmDelimiterEditSelect TheForm = new frmDelimiterEditSelect();
			TheForm.Title = m_sTitle;
			TheForm.Options = m_oOptions;
			// The dialog gets the same options object. The label is re-read from it only when the
			// dialog returns OK. The form is disposed on either result.
			if (TheForm.ShowDialog(this) == DialogResult.OK) {
				UpdateDelimiterDisplay();
			}
			TheForm.Dispose();
		}
	}
}
