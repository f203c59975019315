/*
 * Dialog that names a profile. Mode only sets the title, and OK writes the trimmed name straight
 * onto the given Profile, so what adding or copying means is left to the caller.
 */
using System;
using System.Windows.Forms;

namespace GALRARIX.NetworkScoreboard
{
	/// <summary>
	/// Names a profile that is added, edited or copied in the profile manager.
	/// </summary>
	internal partial class frmProfileEdit : Form
	{
		public enum ModeEnum
		{
			Add,
			Edit,
			Copy
		}

		private Profile m_oProfile;
		private ModeEnum m_lMode;
		private BaseNetworkScoreboard m_oScoreboard;

		public frmProfileEdit()
		{
			InitializeComponent();
		}

		public Profile Profile
		{
			get
			{
				return m_oProfile;
			}
			set
			{
				m_oProfile = value;
				txtName.Text = m_oProfile.Name.Value;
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
				switch (m_lMode)
				{
					case ModeEnum.Add:
						Text = "Add Profile";
						break;
					case ModeEnum.Edit:
						Text = "Edit Profile";
						break;
					case ModeEnum.Copy:
						Text = "Copy Profile";
						break;
				}
			}
		}

		/// <summary>
		/// In this form the scoreboard only supplies the window icon.
		/// </summary>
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

		private void txtName_TextChanged(object sender, EventArgs e)
		{
			// A name made only of spaces keeps OK disabled.
			btnOK.Enabled = txtName.Text.Trim().Length > 0;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The trimmed text is stored, so leading and trailing spaces never reach the profile
			// name.
			m_oProfile.Name.Value = txtName.Text.Trim();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
