/*
 * Lets the user choose which destination a profile screen will be shown on, as one step of the
 * screen wizard. Entering the step binds the destination combo to the scoreboard's destinations,
 * selects the screen's current one and centres the content panel; each selection writes the
 * destination ID back to Data.ProfileScreen and refreshes the connection status. For remote
 * destinations it listens to the receiver's Connected and Disconnected events, so the status label
 * and CanContinue follow the live connection. On leaving, a changed destination removes the
 * screen's earlier screens and resets its form state mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;
using GALRARIX.Scoreboard;
using GALRARIX.ScoreboardConnection;
using Microsoft.VisualBasic;

namespace GALRARIX.NetworkScoreboard
{
	internal partial class ctlProfileScreenWizardStep3 : ctlProfileScreenWizardStep
	{
		/// <summary>
		/// Set by DestinationSelected from the combo's selected item, and read by the status and
		/// profile checks.
		/// </summary>
		private DestinationBase m_oDestination;
		/// <summary>
		/// Stays false until StepEnterInternal has made its initial selection, so the combo's
		/// change event is ignored during setup.
		/// </summary>
		private bool m_Loaded;
		
		private ScoreboardConnectionReceiverClient _m_oClient;
		
		/// <summary>
		/// Moves the event subscriptions with the client: handlers are removed from the old client
		/// before the new one is wired up. Assigning the same client again therefore leaves exactly
		/// one subscription, and assigning null leaves none.
		/// </summary>
		private ScoreboardConnectionReceiverClient m_oClient {
			get {
				return _m_oClient;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				ScoreboardConnectionReceiverClient.DisconnectedEventHandler dogenEventHandler = m_oClient_Disconnected;
				ScoreboardConnectionReceiverClient.ConnectedEventHandler dogenEventHandler1 = m_oClient_Connected;
				if (_m_oClient != null) {
					_m_oClient.Disconnected -= dogenEventHandler;
					_m_oClient.Connected -= dogenEventHandler1;
				}
				_m_oClient = value;
				if (_m_oClient != null) {
					_m_oClient.Disconnected += dogenEventHandler;
					_m_oClient.Connected += dogenEventHandler1;
				}
			}
		}
		
		public ctlProfileScreenWizardStep3()
		{
			m_Loaded = false;
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
		}
		
		protected override void StepEnterInternal()
		{
			base.StepEnterInternal();
			
			// The combo shows every scoreboard destination, while editing and adding work on
			// Data.Profile.Destinations.
			bsDestinations.DataSource = Data.Scoreboard.Destinations;
			cboDestination.DisplayMember = "DisplayName";
			DestinationBase Destination = Data.Scoreboard.GetDestinationByID(Data.ProfileScreen.DestinationID.Value);
			cboDestination.SelectedItem = Destination;
			// Called directly because m_Loaded is still false, so the SelectedIndexChanged handler
			// does nothing at this point.
			DestinationSelected();
			
			// The combo is locked whenever the wizard has any reason to force the local
			// destination.
			if (!CanChangeDestination) {
				this.cboDestination.Enabled = false;
			}
			
			//but show the information if they are editing a secondary screen
			if (Data.ProfileScreenWizard.ForceLocalDestinationReason == frmProfileScreenWizard.ForceLocalDestinationReasonEnum.FirstScreen) {
				this.lblDestinationInfo.Visible = false;
			}
			
			
			m_Loaded = true;
			
			
			//center everything
			Panel pnlCenter = this.pnlContent;
			if (pnlCenter.Width > pnlScroll.Width) {
				pnlCenter.Left = 0;
			} else {
				// Centres the panel when it fits. For example, a 643-wide scroll panel and
				// 500-wide content give Round(143 / 2.0) = 72. When the content is larger, it is
				// pinned at 0 so its left or top edge stays reachable by scrolling.
				pnlCenter.Left = Convert.ToInt32(Math.Round((pnlScroll.Width - pnlCenter.Width) / 2.0));
			}
			
			if (pnlCenter.Height > pnlScroll.Height) {
				pnlCenter.Top = 0;
			} else {
				pnlCenter.Top = Convert.ToInt32(Math.Round((pnlScroll.Height - pnlCenter.Height) / 2.0));
			}
			
		}
		
		/// <summary>
		/// Runs on exit in either direction, because the ID has already been written to
		/// Data.ProfileScreen on each selection.
		/// </summary>
		protected override void StepExitInternal(bool IsForward)
		{
			base.StepExitInternal(IsForward);
			
			//if the destination has changed, remove all previous screens!
			if (Data.ProfileScreen.DestinationID.Value != Data.OriginalProfileScreen.DestinationID.Value) {
				Data.Scoreboard.ProfileScreenRemoveForProfileScreen(Data.ProfileScreen);
				Data.ScreenRemoved = true;
				OnProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Remove));
				
				//we don't know how many screens are left now, so if it is going to display we have to make it interactive
				DestinationBase Destination = Data.Scoreboard.GetDestinationByID(Data.ProfileScreen.DestinationID.Value);
				if ((Destination is DestinationRemote)) {
					// Remote screens are set to Display and local ones to Interactive.
					Data.ProfileScreen.FormStateMode.Value = FormState.FormStateModeEnum.Display;
				} else {
					Data.ProfileScreen.FormStateMode.Value = FormState.FormStateModeEnum.Interactive;
				}
			}
			
		}
		
		
		/// <summary>
		/// No destination blocks the wizard. A remote destination blocks it until its receiver
		/// reports a connection. Any other destination passes.
		/// </summary>
		public override bool CanContinue {
			get {
				DestinationBase Destination = Data.Scoreboard.GetDestinationByID(Data.ProfileScreen.DestinationID.Value);
				if (Destination == null) {
					return false;
				}
				
				if ((Destination is DestinationRemote) && !DestinationIsConnected(Destination)) {
					return false;
				}
				
				return true;
			}
		}
		
		private bool CanChangeDestination {
			get {
				//they can change it if they are either already past the first screen, or have
				//already confirmed that they want to edit this screen.
				return (Data.ProfileScreenWizard.ForceLocalDestinationReason == frmProfileScreenWizard.ForceLocalDestinationReasonEnum.None);
			}
		}
		
		private void cboDestination_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!m_Loaded) {
				return;
			}
			
			this.DestinationSelected();
		}
		
		private void DestinationSelected()
		{
			bool CanChange = CanChangeDestination;
			// The selected item may be null; the later type checks then fail, so the edit button
			// and status label behave as for a non-profile destination.
			m_oDestination = (DestinationBase)cboDestination.SelectedItem;
			
			bool IsProfile = IsSelectedDestinationProfile();
			
			this.btnDestinationAdd.Enabled = CanChange;
			this.btnDestinationEdit.Enabled = IsProfile && CanChange;
			
			this.lblForceLocalDestination.Visible = !CanChange;
			// Keeps the screen's destination ID in step with the combo; CanContinue and
			// StepExitInternal read it back from here.
			Data.ProfileScreen.DestinationID.Value = ProfileDestination.GetDestinationID(m_oDestination);
			
			UpdateDestinationStatus();
		}
		
		/// <summary>
		/// Called on every selection, after the edit dialog and from both connection events, so it
		/// also re-points m_oClient at the current remote receiver and rechecks whether the wizard
		/// may continue.
		/// </summary>
		private void UpdateDestinationStatus()
		{
			//set m_oClient so that we can monitor the Connect and Disconnect events
			if ((m_oDestination is DestinationRemote)) {
				m_oClient = ((DestinationRemote)m_oDestination).Receiver;
			} else {
				m_oClient = null;
			}
			
			// The Connected/Not connected label appears only for remote destinations that carry a
			// ProfileDestination.
			if (IsSelectedDestinationProfile()) {
				if (DestinationIsConnected(m_oDestination)) {
					lblStatus.ForeColor = Color.Green;
					lblStatus.Text = "Connected";
				} else {
					lblStatus.ForeColor = Color.Red;
					lblStatus.Text = "Not connected";
				}
				
				lblStatus.Visible = true;
			} else {
				lblStatus.Visible = false;
			}
			
			CheckCanContinue();
		}
		
		private bool IsSelectedDestinationProfile()
		{
			if ((m_oDestination is DestinationRemote) && (((DestinationRemote)m_oDestination).ProfileDestination != null)) {
				return true;
			} else {
				return false;
			}
		}
		
		/// <summary>
		/// Non-remote destinations and remotes without a receiver always count as not connected.
		/// </summary>
		private bool DestinationIsConnected(DestinationBase TheDestination)
		{
			if ((TheDestination is DestinationRemote)) {
				DestinationRemote Rem = (DestinationRemote)TheDestination;
				if (Rem.Receiver == null) {
					return false;
				} else {
					return Rem.Receiver.IsConnected;
				}
			} else {
				return false;
			}
		}
		
		private void btnDestinationAdd_Click(object sender, System.EventArgs e)
		{
			//Add new item
			frmDestinationEdit Form = new frmDestinationEdit();
			
			// New destinations start on the default port before the dialog opens.
			ProfileDestination Destination = new ProfileDestination();
			Destination.Port.Value = GALRARIX.NetworkScoreboardCommon.General.PORT_DEFAULT;
			
			Form.Destination = Destination;
			Form.Mode = frmDestinationEdit.ModeEnum.Add;
			Form.Scoreboard = Data.Scoreboard;
			
			if (Form.ShowDialog(this) == DialogResult.OK) {
				
				// The new destination is added only when the dialog returns OK; the form is
				// disposed on both paths.
				Data.Profile.Destinations.Add(Destination);
				Data.Profile.Destinations.Sort();
				bsDestinations.ResetBindings(false);
				// Reselects through the scoreboard lookup by ID because the combo holds the
				// scoreboard's destination objects, not the ProfileDestination just created.
				cboDestination.SelectedItem = Data.Scoreboard.GetDestinationByID(Destination.ID.Value);
				DestinationSelected();
				
			}
			
			Form.Dispose();
			Form = null;
			
		}
		
		private void btnDestinationEdit_Click(object sender, System.EventArgs e)
		{
			//Edit selected item
			DestinationBase SelectedDest = (DestinationBase)cboDestination.SelectedItem;
			if (!(SelectedDest is DestinationRemote)) {
				return;
			}
			
			ProfileDestination Destination = ((DestinationRemote)SelectedDest).ProfileDestination;
			if (Destination == null) {
				return;
			}
			
			frmDestinationEdit Form = new frmDestinationEdit();
			Form.Destination = Destination;
			Form.Mode = frmDestinationEdit.ModeEnum.Edit;
			Form.Scoreboard = Data.Scoreboard;
			
			// The dialog result is ignored: the list is re-sorted and rebound whether or not
			// anything was saved.
			Form.ShowDialog(this);
			
			Data.Profile.Destinations.Sort();
			bsDestinations.ResetBindings(false);
			cboDestination.SelectedItem = SelectedDest;
			// Refreshes the status only; the selected object is the same, so the destination ID
			// needs no rewrite.
			UpdateDestinationStatus();
			
			Form.Dispose();
			Form = null;
			
		}
		
		private void m_oClient_Connected(ScoreboardConnectionReceiverClient sender)
		{
			UpdateDestinationStatus();
		}
		
		private void m_oClient_Disconnected(ScoreboardConnectionReceiverClient sender)
		{
			UpdateDestinationStatus();
		}
		
		private void lblDestinationInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Leaving the wizard is how the user reaches destination management from this step.
			Data.ProfileScreenWizard.CancelWizard(frmProfileScreenWizard.CloseActionEnum.ManageDestinations);
		}
		
		private void lblForceLocalDestination_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The generic text covers any reason other than FirstScreen or LastScreen.
			string Reason = "This screen must appear on this computer.";
			
			switch (Data.ProfileScreenWizard.ForceLocalDestinationReason) {
				case frmProfileScreenWizard.ForceLocalDestinationReasonEnum.FirstScreen:
					Reason = "The first screen of a profile must appear on this computer.";
					break;
				case frmProfileScreenWizard.ForceLocalDestinationReasonEnum.LastScreen:
					Reason = "A profile must keep at least one screen on this computer, and this is its last one.";
					break;
			}
			Interaction.MsgBox(Reason, MsgBoxStyle.Information, "Destination PC");
		}
		
	}
	
}
