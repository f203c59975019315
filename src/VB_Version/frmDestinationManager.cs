/*
 * Lists a profile's destinations, bound to its Destinations list, and opens frmDestinationEdit to
 * add or edit one. After an add or edit the list is sorted and the affected destination is
 * reselected. DestinationSelected sets the buttons: Edit needs a selection, and Remove also needs
 * that no screen of the profile points at the destination.
 */
using System;
using System.Windows.Forms;

namespace GALRARIX.NetworkScoreboard
{
	/// <summary>
	/// Adds, edits and removes the other computers a profile shows screens on.
	/// </summary>
	internal partial class frmDestinationManager : Form
	{
		private BaseNetworkScoreboard m_oScoreboard;
		private Profile m_oProfile;

		public frmDestinationManager(BaseNetworkScoreboard TheScoreboard, Profile TheProfile)
		{
			InitializeComponent();
			m_oScoreboard = TheScoreboard;
			m_oProfile = TheProfile;
			if (m_oScoreboard.Icon != null)
			{
				Icon = m_oScoreboard.Icon;
			}
			lstDestinations.DisplayMember = "DisplayName";
			lstDestinations.DataSource = m_oProfile.Destinations;
			// Sets the buttons for whatever item the binding selected first.
			DestinationSelected();
		}

		private ProfileDestination SelectedDestination
		{
			get
			{
				return (ProfileDestination)lstDestinations.SelectedItem;
			}
		}

		private void DestinationSelected()
		{
			ProfileDestination TheDestination = SelectedDestination;
			bool IsUsed = false;

			if (TheDestination != null)
			{
				foreach (ProfileScreen TheProfileScreen in m_oProfile.Screens)
				{
					// A screen uses the destination when its DestinationID equals the
					// destination's ID; one match is enough to block removal.
					IsUsed |= TheProfileScreen.DestinationID.Value == TheDestination.ID.Value;
				}
			}
			btnEdit.Enabled = TheDestination != null;
			btnRemove.Enabled = TheDestination != null && !IsUsed;
			ttInfo.SetToolTip(btnRemove, IsUsed ? "Screens of this profile are shown on this destination" : "Remove the selected destination");
		}

		private void lstDestinations_SelectedIndexChanged(object sender, EventArgs e)
		{
			DestinationSelected();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			frmDestinationEdit oFrm = new frmDestinationEdit();
			ProfileDestination TheDestination = new ProfileDestination();
			// A new destination starts on the default port. It is added to the profile only if the
			// dialog returns OK, so cancelling discards it.
			TheDestination.Port.Value = GALRARIX.NetworkScoreboardCommon.General.PORT_DEFAULT;

			oFrm.Destination = TheDestination;
			oFrm.Mode = frmDestinationEdit.ModeEnum.Add;
			oFrm.Scoreboard = m_oScoreboard;
			if (oFrm.ShowDialog(this) == DialogResult.OK)
			{
				m_oProfile.Destinations.Add(TheDestination);
				m_oProfile.Destinations.Sort();
				lstDestinations.SelectedItem = TheDestination;
			}
			oFrm.Dispose();
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			ProfileDestination TheDestination = SelectedDestination;
			if (TheDestination == null)
			{
				return;
			}
			frmDestinationEdit oFrm = new frmDestinationEdit();
			oFrm.Destination = TheDestination;
			oFrm.Mode = frmDestinationEdit.ModeEnum.Edit;
			oFrm.Scoreboard = m_oScoreboard;
			oFrm.ShowDialog(this);
			oFrm.Dispose();
			// Sorted whatever the dialog returned, because the edit may have moved the
			// destination's place in the order.
			m_oProfile.Destinations.Sort();
			lstDestinations.SelectedItem = TheDestination;
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			ProfileDestination TheDestination = SelectedDestination;
			if (TheDestination == null)
			{
				return;
			}
			m_oProfile.Destinations.Remove(TheDestination);
			// The buttons are reset for the new selection.
			DestinationSelected();
		}
	}
}
