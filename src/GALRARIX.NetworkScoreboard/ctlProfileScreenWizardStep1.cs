/*
 * Each time the step is entered, it adds one bold radio button per screen type group with that
 * group's description beside it. It writes the checked group into the shared wizard data and
 * allows continuing once a group is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.NetworkScoreboard
{
	/// <summary>
	/// The wizard's first step: the kind of screen (its screen type group).
	/// </summary>
	internal partial class ctlProfileScreenWizardStep1 : ctlProfileScreenWizardStep
	{
		public ctlProfileScreenWizardStep1()
		{
			InitializeComponent();
		}

		protected override void StepEnterInternal()
		{
			int iRow = 0;

			base.StepEnterInternal();

			tlpScreenTypeGroups.SuspendLayout();
			// Each group gets its own row, with the radio in column 0 and the description in
			// column 1. RowCount grows first so that row exists when the controls are added.
			foreach (ProfileScreenTypeGroup TheGroup in Data.Scoreboard.ProfileScreenTypeGroups.ProfileScreenTypeGroups)
			{
				RadioButton rbGroup = new RadioButton();
				rbGroup.Text = TheGroup.Name;
				rbGroup.Font = new Font(Font, FontStyle.Bold);
				rbGroup.AutoSize = true;
				rbGroup.Tag = TheGroup;
				// Checked is set before the handler is attached, so pre-selecting the stored group
				// raises no change.
				rbGroup.Checked = (TheGroup == Data.ProfileScreenTypeGroup);
				rbGroup.CheckedChanged += rbGroup_CheckedChanged;

				Label lblDescription = new Label();
				lblDescription.Text = TheGroup.Description;
				lblDescription.AutoSize = true;
				lblDescription.MaximumSize = new Size(420, 0);
				lblDescription.Margin = new Padding(3, 5, 3, 8);

				tlpScreenTypeGroups.RowCount = iRow + 1;
				tlpScreenTypeGroups.Controls.Add(rbGroup, 0, iRow);
				tlpScreenTypeGroups.Controls.Add(lblDescription, 1, iRow);
				iRow += 1;
			}
			tlpScreenTypeGroups.ResumeLayout();
		}

		private void rbGroup_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rbGroup = (RadioButton)sender;
			// Switching radios raises CheckedChanged on both buttons; only the newly checked one
			// updates the data.
			if (!rbGroup.Checked)
			{
				return;
			}
			Data.ProfileScreenTypeGroup = (ProfileScreenTypeGroup)rbGroup.Tag;
			CheckCanContinue();
		}

		public override bool CanContinue
		{
			get
			{
				return Data.ProfileScreenTypeGroup != null;
			}
		}
	}
}
