/*
 * Dialog that edits a delimiter option through a working copy, so cancelling leaves the original
 * as it was.
 */
using System;
using System.Windows.Forms;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
	/// <summary>
	/// Edits a delimiter on a copy (DelimiterEditSelect); OK copies the edit back into Options
	/// </summary>
	internal partial class frmDelimiterEditSelect : Form
	{
		private DataOutputOptionDelimiter m_oOptions;
		private DataOutputOptionDelimiter m_oTempOptions;
		private string m_sTitle;

		public frmDelimiterEditSelect()
		{
			InitializeComponent();
		}

		public string Title
		{
			get
			{
				return m_sTitle;
			}
			set
			{
				m_sTitle = value;
				Text = m_sTitle;
			}
		}

		public DataOutputOptionDelimiter Options
		{
			get
			{
				return m_oOptions;
			}
			set
			{
				m_oOptions = value;
				m_oTempOptions = null;
				if (m_oOptions != null)
				{
					// The copy is built with the same AllowNone and CommonOptions and then filled
					// from the original; a null original gives the editor null.
					m_oTempOptions = new DataOutputOptionDelimiter(m_oOptions.AllowNone, m_oOptions.CommonOptions);
					m_oTempOptions.Copy(m_oOptions);
				}
				desDelimiter.Options = m_oTempOptions;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if ((m_oOptions != null) && (m_oTempOptions != null))
			{
				// The edit reaches the original only here, by copying the working copy over it.
				m_oOptions.Copy(m_oTempOptions);
			}
			DialogResult = DialogResult.OK;
		}
	}
}
