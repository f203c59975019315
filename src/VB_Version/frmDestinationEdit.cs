/*
 * Dialog that edits a ProfileDestination in place. The Destination setter fills the fields, and OK
 * writes the trimmed name, trimmed address and port back onto the same object. In Edit mode the
 * scoreboard is told of the change. In Add mode, storing the new destination is left to the
 * caller.
 */
using System;
using System.Windows.Forms;

namespace GALRARIX.NetworkScoreboard
{
	/// <summary>
	/// Names another computer that screens can be shown on: its address and the port its receiver listens on.
	/// </summary>
	internal partial class frmDestinationEdit : Form
	{
		public enum ModeEnum
		{
			Add,
			Edit
		}

		private ProfileDestination m_oDestination;
		private ModeEnum m_lMode;
		private BaseNetworkScoreboard m_oScoreboard;

		public frmDestinationEdit()
		{
			InitializeComponent();
		}

		public ProfileDestination Destination
		{
			get
			{
				return m_oDestination;
			}
			set
			{
				m_oDestination = value;
				txtName.Text = m_oDestination.Name.Value;
				txtAddress.Text = m_oDestination.Address.Value;
				// A stored port outside the up-down control's range is clamped to its Minimum or
				// Maximum, because setting Value out of range would throw.
				nudPort.Value = Math.Max(nudPort.Minimum, Math.Min(nudPort.Maximum, m_oDestination.Port.Value));
			}
		}

		public ModeEnum Mode
		{
			get
			{
				return m_lMode;
			}
			set
			{
				m_lMode = value;
				Text = (m_lMode == ModeEnum.Add) ? "Add Destination" : "Edit Destination";
			}
		}

		public BaseNetworkScoreboard Scoreboard
		{
			get
			{
				return m_oScoreboard;
			}
			set
			{
				m_oScoreboard = value;
				if (m_oScoreboard != null && m_oScoreboard.Icon != null)
				{
					Icon = m_oScoreboard.Icon;
				}
			}
		}

		private void txtField_TextChanged(object sender, EventArgs e)
		{
			// OK stays enabled only while the name and the address both contain non-blank text.
			btnOK.Enabled = txtName.Text.Trim().Length > 0 && txtAddress.Text.Trim().Length > 0;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_oDestination.Name.Value = txtName.Text.Trim();
			m_oDestination.Address.Value = txtAddress.Text.Trim();
			m_oDestination.Port.Value = (long)nudPort.Value;
			if (m_lMode == ModeEnum.Edit)
			{
				m_oScoreboard.ProfileDestinationEdited(m_oDestination);
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
