/*
 * A dialog for managing the scoreboard's screen profiles and the screens inside the selected one.
 * The combo box is bound to the shared profile list, and every selection change goes through
 * CurrentProfileSelected. That method writes the choice back to the scoreboard, enables or
 * disables the buttons and reloads the screen list control. Profiles are added, edited and copied
 * through modal frmProfileEdit dialogs. Screens are added or edited through
 * frmProfileScreenWizard, which runs while this form is hidden and calls back when it finishes.
 * The screen list control reaches back into this form through the callbacks set up in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.NetworkScoreboard
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal partial class frmProfileManager : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Backing field reached only through the btnProfileCopy property, whose setter keeps the
		/// Click handler attached to whichever button is stored here.
		/// </summary>
		[AccessedThroughProperty("btnProfileCopy")]
		private System.Windows.Forms.Button _btnProfileCopy;
		[AccessedThroughProperty("btnProfileRemove")]
		private System.Windows.Forms.Button _btnProfileRemove;
		[AccessedThroughProperty("btnProfileEdit")]
		private System.Windows.Forms.Button _btnProfileEdit;
		[AccessedThroughProperty("btnProfileAdd")]
		private System.Windows.Forms.Button _btnProfileAdd;
		[AccessedThroughProperty("cboCurrentProfile")]
		private System.Windows.Forms.ComboBox _cboCurrentProfile;
		[AccessedThroughProperty("lblCurrentProfile")]
		private System.Windows.Forms.Label _lblCurrentProfile;
		[AccessedThroughProperty("btnClose")]
		private System.Windows.Forms.Button _btnClose;
		[AccessedThroughProperty("btnAddScreen")]
		private System.Windows.Forms.Button _btnAddScreen;
		[AccessedThroughProperty("lblScreensInProfile")]
		private System.Windows.Forms.Label _lblScreensInProfile;
		[AccessedThroughProperty("ctlScreensByScreenType")]
		private ctlProfileScreenListByScreenType _ctlScreensByScreenType;
		[AccessedThroughProperty("btnDestinationManager")]
		private System.Windows.Forms.Button _btnDestinationManager;
		[AccessedThroughProperty("ttInfo")]
		private System.Windows.Forms.ToolTip _ttInfo;
		/// <summary>
		/// Disposes the component container, which owns the tooltip, and then always runs the base
		/// disposal even if that throws.
		/// </summary>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		/// <summary>
		/// Each control is assigned through its property, not its field, so these assignments are
		/// what attach the event handlers. DisplayMember makes the combo show each Profile's
		/// DisplayName, and DropDownList allows only picking, never typing.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnProfileEdit = new System.Windows.Forms.Button();
			this.cboCurrentProfile = new System.Windows.Forms.ComboBox();
			this.lblCurrentProfile = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnAddScreen = new System.Windows.Forms.Button();
			this.lblScreensInProfile = new System.Windows.Forms.Label();
			this.btnDestinationManager = new System.Windows.Forms.Button();
			this.ttInfo = new System.Windows.Forms.ToolTip(this.components);
			this.btnProfileCopy = new System.Windows.Forms.Button();
			this.btnProfileRemove = new System.Windows.Forms.Button();
			this.btnProfileAdd = new System.Windows.Forms.Button();
			this.ctlScreensByScreenType = new GALRARIX.NetworkScoreboard.ctlProfileScreenListByScreenType();
			this.SuspendLayout();
			//
			//btnProfileEdit
			//
			this.btnProfileEdit.Image = global::GALRARIX.NetworkScoreboard.My.Resources.Resources.Edit;
			this.btnProfileEdit.Location = new System.Drawing.Point(371, 20);
			this.btnProfileEdit.Name = "btnProfileEdit";
			this.btnProfileEdit.Size = new System.Drawing.Size(23, 23);
			this.btnProfileEdit.TabIndex = 3;
			this.ttInfo.SetToolTip(this.btnProfileEdit, "Edit selected profile");
			this.btnProfileEdit.UseVisualStyleBackColor = true;
			//
			//cboCurrentProfile
			//
			this.cboCurrentProfile.DisplayMember = "DisplayName";
			this.cboCurrentProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCurrentProfile.FormattingEnabled = true;
			this.cboCurrentProfile.Location = new System.Drawing.Point(120, 21);
			this.cboCurrentProfile.Name = "cboCurrentProfile";
			this.cboCurrentProfile.Size = new System.Drawing.Size(217, 21);
			this.cboCurrentProfile.TabIndex = 1;
			//
			//lblCurrentProfile
			//
			this.lblCurrentProfile.AutoSize = true;
			this.lblCurrentProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblCurrentProfile.Location = new System.Drawing.Point(23, 24);
			this.lblCurrentProfile.Name = "lblCurrentProfile";
			this.lblCurrentProfile.Size = new System.Drawing.Size(91, 13);
			this.lblCurrentProfile.TabIndex = 0;
			this.lblCurrentProfile.Text = "Current profile:";
			//
			//btnClose
			//
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(650, 430);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 10;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			//
			//btnAddScreen
			//
			this.btnAddScreen.Location = new System.Drawing.Point(46, 85);
			this.btnAddScreen.Name = "btnAddScreen";
			this.btnAddScreen.Size = new System.Drawing.Size(75, 23);
			this.btnAddScreen.TabIndex = 7;
			this.btnAddScreen.Text = "Add Screen";
			this.btnAddScreen.UseVisualStyleBackColor = true;
			//
			//lblScreensInProfile
			//
			this.lblScreensInProfile.AutoSize = true;
			this.lblScreensInProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblScreensInProfile.Location = new System.Drawing.Point(23, 69);
			this.lblScreensInProfile.Name = "lblScreensInProfile";
			this.lblScreensInProfile.Size = new System.Drawing.Size(110, 13);
			this.lblScreensInProfile.TabIndex = 6;
			this.lblScreensInProfile.Text = "Screens in profile:";
			//
			//btnDestinationManager
			//
			this.btnDestinationManager.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnDestinationManager.Location = new System.Drawing.Point(26, 430);
			this.btnDestinationManager.Name = "btnDestinationManager";
			this.btnDestinationManager.Size = new System.Drawing.Size(129, 23);
			this.btnDestinationManager.TabIndex = 9;
			this.btnDestinationManager.Text = "Manage Destinations";
			this.btnDestinationManager.UseVisualStyleBackColor = true;
			//
			//btnProfileCopy
			//
			this.btnProfileCopy.Image = global::GALRARIX.NetworkScoreboard.My.Resources.Resources.Copy;
			this.btnProfileCopy.Location = new System.Drawing.Point(400, 20);
			this.btnProfileCopy.Name = "btnProfileCopy";
			this.btnProfileCopy.Size = new System.Drawing.Size(23, 23);
			this.btnProfileCopy.TabIndex = 4;
			this.ttInfo.SetToolTip(this.btnProfileCopy, "Copy selected profile");
			this.btnProfileCopy.UseVisualStyleBackColor = true;
			//
			//btnProfileRemove
			//
			this.btnProfileRemove.Image = global::GALRARIX.NetworkScoreboard.My.Resources.Resources.Remove;
			this.btnProfileRemove.Location = new System.Drawing.Point(429, 20);
			this.btnProfileRemove.Name = "btnProfileRemove";
			this.btnProfileRemove.Size = new System.Drawing.Size(23, 23);
			this.btnProfileRemove.TabIndex = 5;
			this.ttInfo.SetToolTip(this.btnProfileRemove, "Remove selected profile");
			this.btnProfileRemove.UseVisualStyleBackColor = true;
			//
			//btnProfileAdd
			//
			this.btnProfileAdd.Image = global::GALRARIX.NetworkScoreboard.My.Resources.Resources.Add;
			this.btnProfileAdd.Location = new System.Drawing.Point(342, 20);
			this.btnProfileAdd.Name = "btnProfileAdd";
			this.btnProfileAdd.Size = new System.Drawing.Size(23, 23);
			this.btnProfileAdd.TabIndex = 2;
			this.ttInfo.SetToolTip(this.btnProfileAdd, "Add new profile");
			this.btnProfileAdd.UseVisualStyleBackColor = true;
			//
			//ctlScreensByScreenType
			//
			this.ctlScreensByScreenType.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.ctlScreensByScreenType.AutoScroll = true;
			this.ctlScreensByScreenType.BackColor = System.Drawing.SystemColors.Window;
			this.ctlScreensByScreenType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctlScreensByScreenType.Location = new System.Drawing.Point(46, 114);
			this.ctlScreensByScreenType.Name = "ctlScreensByScreenType";
			this.ctlScreensByScreenType.Size = new System.Drawing.Size(679, 281);
			this.ctlScreensByScreenType.TabIndex = 8;
			//
			//frmProfileManager
			//
			this.AcceptButton = this.btnClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(737, 465);
			this.Controls.Add(this.btnDestinationManager);
			this.Controls.Add(this.ctlScreensByScreenType);
			this.Controls.Add(this.btnAddScreen);
			this.Controls.Add(this.lblScreensInProfile);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnProfileCopy);
			this.Controls.Add(this.btnProfileRemove);
			this.Controls.Add(this.btnProfileEdit);
			this.Controls.Add(this.btnProfileAdd);
			this.Controls.Add(this.cboCurrentProfile);
			this.Controls.Add(this.lblCurrentProfile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProfileManager";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Manage Screen Profiles";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// The setter detaches btnProfileCopy_Click from the old button before storing the new one
		/// and attaching it again. Replacing the button therefore never leaves the handler on both
		/// buttons or on neither.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnProfileCopy
		{
			get
			{
				return _btnProfileCopy;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler EventHandler = btnProfileCopy_Click;
				if (_btnProfileCopy != null)
				{
					_btnProfileCopy.Click -= EventHandler;
				}
				_btnProfileCopy = value;
				if (_btnProfileCopy != null)
				{
					_btnProfileCopy.Click += EventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Button btnProfileRemove
		{
			get
			{
				return _btnProfileRemove;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler EventHandler = btnProfileRemove_Click;
				if (_btnProfileRemove != null)
				{
					_btnProfileRemove.Click -= EventHandler;
				}
				_btnProfileRemove = value;
				if (_btnProfileRemove != null)
				{
					_btnProfileRemove.Click += EventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Button btnProfileEdit
		{
			get
			{
				return _btnProfileEdit;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler EventHandler = btnProfileEdit_Click;
				if (_btnProfileEdit != null)
				{
					_btnProfileEdit.Click -= EventHandler;
				}
				_btnProfileEdit = value;
				if (_btnProfileEdit != null)
				{
					_btnProfileEdit.Click += EventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Button btnProfileAdd
		{
			get
			{
				return _btnProfileAdd;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler EventHandler = btnProfileAdd_Click;
				if (_btnProfileAdd != null)
				{
					_btnProfileAdd.Click -= EventHandler;
				}
				_btnProfileAdd = value;
				if (_btnProfileAdd != null)
				{
					_btnProfileAdd.Click += EventHandler;
				}
			}
		}
		/// <summary>
		/// Same wiring as the buttons, but for SelectedIndexChanged, which is raised by user picks
		/// and also by code that sets SelectedItem or DataSource.
		/// </summary>
		internal virtual System.Windows.Forms.ComboBox cboCurrentProfile
		{
			get
			{
				return _cboCurrentProfile;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler EventHandler = cboCurrentProfile_SelectedIndexChanged;
				if (_cboCurrentProfile != null)
				{
					_cboCurrentProfile.SelectedIndexChanged -= EventHandler;
				}
				_cboCurrentProfile = value;
				if (_cboCurrentProfile != null)
				{
					_cboCurrentProfile.SelectedIndexChanged += EventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label lblCurrentProfile
		{
			get
			{
				return _lblCurrentProfile;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblCurrentProfile = value;
			}
		}
		internal virtual System.Windows.Forms.Button btnClose
		{
			get
			{
				return _btnClose;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler EventHandler = btnClose_Click;
				if (_btnClose != null)
				{
					_btnClose.Click -= EventHandler;
				}
				_btnClose = value;
				if (_btnClose != null)
				{
					_btnClose.Click += EventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Button btnAddScreen
		{
			get
			{
				return _btnAddScreen;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler EventHandler = btnAddScreen_Click;
				if (_btnAddScreen != null)
				{
					_btnAddScreen.Click -= EventHandler;
				}
				_btnAddScreen = value;
				if (_btnAddScreen != null)
				{
					_btnAddScreen.Click += EventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label lblScreensInProfile
		{
			get
			{
				return _lblScreensInProfile;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblScreensInProfile = value;
			}
		}
		internal virtual ctlProfileScreenListByScreenType ctlScreensByScreenType
		{
			get
			{
				return _ctlScreensByScreenType;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ctlScreensByScreenType = value;
			}
		}
		internal virtual System.Windows.Forms.Button btnDestinationManager
		{
			get
			{
				return _btnDestinationManager;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler EventHandler = btnDestinationManager_Click;
				if (_btnDestinationManager != null)
				{
					_btnDestinationManager.Click -= EventHandler;
				}
				_btnDestinationManager = value;
				if (_btnDestinationManager != null)
				{
					_btnDestinationManager.Click += EventHandler;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolTip ttInfo
		{
			get
			{
				return _ttInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ttInfo = value;
			}
		}
		#region "Fields"

		/// <summary>
		/// The scoreboard owns CurrentProfile, which this form reads and writes on every selection
		/// change.
		/// </summary>
		private BaseNetworkScoreboard m_oScoreboard;

		/// <summary>
		/// Its Profiles list is the combo's data source, so adding to or removing from it changes
		/// what the combo shows.
		/// </summary>
		private ProfileOptions m_oProfileOptions;
		/// <summary>
		/// Stays false until binding finishes. Setting DataSource raises SelectedIndexChanged and
		/// selects the first profile, and without this guard that would overwrite the scoreboard's
		/// CurrentProfile before the constructor reads it.
		/// </summary>
		private bool m_Loaded;
		/// <summary>
		/// Delegates handed to the screen list control so its connection, edit and remove actions
		/// run this form's ScreenConnection, ScreenEdit and ScreenRemove.
		/// </summary>
		private ProfileScreenListCallbacks m_oCallbacks;

		#endregion

		#region "Constructors and Destructors"

		/// <summary>
		/// The order matters: controls must exist before the callbacks and data source are set.
		/// Selection changes are ignored until m_Loaded is set, and then CurrentProfileSelected
		/// runs once to apply the restored profile.
		/// </summary>
		public frmProfileManager(BaseNetworkScoreboard TheNetworkScoreboard)
		{
			m_Loaded = false;
			m_oCallbacks = new ProfileScreenListCallbacks();
			InitializeComponent();
			m_oScoreboard = TheNetworkScoreboard;
			m_oProfileOptions = m_oScoreboard.ProfileOptions;

			m_oCallbacks.ConnectionCallback = new ProfileScreenListCallbacks.ConnectionDelegate(ScreenConnection);
			m_oCallbacks.EditScreenCallback = new ProfileScreenListCallbacks.EditScreenDelegate(ScreenEdit);
			m_oCallbacks.RemoveScreenCallback = new ProfileScreenListCallbacks.RemoveScreenDelegate(ScreenRemove);

			ctlScreensByScreenType.Initialize(m_oScoreboard, m_oCallbacks);

			cboCurrentProfile.DataSource = m_oProfileOptions.Profiles;
			cboCurrentProfile.SelectedItem = m_oScoreboard.CurrentProfile;
			m_Loaded = true;
			CurrentProfileSelected();
		}

		#endregion

		#region "Event Handlers"

		/// <summary>
		/// The new profile enters the list only if the dialog returns OK. AddScreen(true) then
		/// forces its first, local screen, and cancelling that wizard removes the profile again.
		/// </summary>
		private void btnProfileAdd_Click(object sender, System.EventArgs e)
		{
			var oFrm = new frmProfileEdit();
			var oProfile = new Profile();

			oFrm.Profile = oProfile;
			oFrm.Mode = frmProfileEdit.ModeEnum.Add;
			oFrm.Scoreboard = m_oScoreboard;

			if (oFrm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				m_oProfileOptions.Profiles.Add(oProfile);
				SortProfiles();
				cboCurrentProfile.SelectedItem = oProfile;
				CurrentProfileSelected();
				AddScreen(true);
			}

			oFrm.Dispose();
			oFrm = null;
		}

		/// <summary>
		/// The dialog result is ignored and the list is re-sorted either way, since an edit may
		/// change where the profile falls in the sort order.
		/// </summary>
		private void btnProfileEdit_Click(object sender, System.EventArgs e)
		{
			Profile oProfile = (Profile)cboCurrentProfile.SelectedItem;

			if (oProfile == null)
			{
				return;
			}

			var oFrm = new frmProfileEdit();

			oFrm.Profile = oProfile;
			oFrm.Mode = frmProfileEdit.ModeEnum.Edit;
			oFrm.Scoreboard = m_oScoreboard;

			oFrm.ShowDialog(this);
			SortProfiles();

			oFrm.Dispose();
			oFrm = null;
		}

		/// <summary>
		/// The copy gets a new ID so it is not confused with the original. Because the copied
		/// screens come along, no first-screen wizard is started.
		/// </summary>
		private void btnProfileCopy_Click(object sender, System.EventArgs e)
		{
			Profile oOrgProfile = (Profile)cboCurrentProfile.SelectedItem;

			if (oOrgProfile == null)
			{
				return;
			}
			var oNewProfile = new Profile();

			oNewProfile.Copy(oOrgProfile);
			oNewProfile.UseNewID();

			var oFrm = new frmProfileEdit();

			oFrm.Profile = oNewProfile;
			oFrm.Mode = frmProfileEdit.ModeEnum.Copy;
			oFrm.Scoreboard = m_oScoreboard;

			if (oFrm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				m_oProfileOptions.Profiles.Add(oNewProfile);
				SortProfiles();
				cboCurrentProfile.SelectedItem = oNewProfile;
				CurrentProfileSelected();
			}

			oFrm.Dispose();
			oFrm = null;
		}

		/// <summary>
		/// Refuses to remove the last profile, so the list never becomes empty from here.
		/// </summary>
		private void btnProfileRemove_Click(object sender, System.EventArgs e)
		{
			Profile oProfile = (Profile)cboCurrentProfile.SelectedItem;

			if (oProfile == null)
			{
				return;
			}

			if (m_oProfileOptions.Profiles.Count == 1)
			{
				Interaction.MsgBox("The scoreboard must keep at least one profile.", MsgBoxStyle.Exclamation, this.Text);
				return;
			}

			// Picks a neighbour to switch to: index 0 selects index 1, and index 3 selects index
			// 2. The count check above guarantees the neighbour exists.
			int iIndex = m_oProfileOptions.Profiles.IndexOf(oProfile);

			// switch away first, so that the removed profile's screens close
			cboCurrentProfile.SelectedItem = m_oProfileOptions.Profiles[(iIndex == 0) ? 1 : iIndex - 1];
			// Applies the switch to the scoreboard before the old profile leaves the list.
			CurrentProfileSelected();
			m_oProfileOptions.Profiles.Remove(oProfile);
			// Run again after the removal, because removing from the bound list can move the
			// combo's selection.
			CurrentProfileSelected();
		}

		private void cboCurrentProfile_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CurrentProfileSelected();
		}

		#endregion

		#region "Methods"

		/// <summary>
		/// Does nothing until construction has finished. With no selection, every profile-dependent
		/// button is disabled and the screen list is cleared with null.
		/// </summary>
		private void CurrentProfileSelected()
		{
			if (!m_Loaded)
			{
				return;
			}

			m_oScoreboard.CurrentProfile = (Profile)cboCurrentProfile.SelectedItem;
			bool HasProfile = (m_oScoreboard.CurrentProfile != null);
			btnProfileEdit.Enabled = HasProfile;
			btnProfileCopy.Enabled = HasProfile;
			btnProfileRemove.Enabled = HasProfile;
			btnAddScreen.Enabled = HasProfile;
			btnDestinationManager.Enabled = HasProfile;

			if (HasProfile)
			{
				ctlScreensByScreenType.ProfileScreensSet(m_oScoreboard.CurrentProfile.Screens);
			}
			else
			{
				ctlScreensByScreenType.ProfileScreensSet(null);
			}
		}

		/// <summary>
		/// Sets OK as the form's result before closing, whether the button is clicked or Escape or
		/// Enter triggers it.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void btnAddScreen_Click(object sender, System.EventArgs e)
		{
			AddScreen(false);
		}

		/// <summary>
		/// Returns silently without a current profile. A first screen starts with the local
		/// destination and a cancel prompt about the new profile. This form is hidden while the
		/// wizard runs, and the lambda captures the wizard, the screen and the flag so the callback
		/// can finish the job and show this form again.
		/// </summary>
		private void AddScreen(bool FirstScreenInProfile)
		{
			if (m_oScoreboard.CurrentProfile == null)
			{
				return;
			}

			var oFrmWizard = new frmProfileScreenWizard();
			var oProfileScreen = new ProfileScreen();

			if (FirstScreenInProfile)
			{
				oProfileScreen.DestinationID.Value = ProfileDestination.GetLocalDestinationID();
			}

			oFrmWizard.Scoreboard = m_oScoreboard;
			oFrmWizard.Mode = frmProfileScreenWizard.ModeEnum.Add;
			oFrmWizard.ProfileScreen = oProfileScreen;
			oFrmWizard.Profile = m_oScoreboard.CurrentProfile;

			if (FirstScreenInProfile)
			{
				oFrmWizard.CancelPrompt = frmProfileScreenWizard.CancelPromptEnum.NewProfileNotCreated;
				oFrmWizard.ForceLocalDestinationReason = frmProfileScreenWizard.ForceLocalDestinationReasonEnum.FirstScreen;
			}

			this.Hide();
			oFrmWizard.ShowAndExecute(this, new frmProfileScreenWizard.ExecuteDelegate(() => AddScreenWizardCallback(oFrmWizard, oProfileScreen, FirstScreenInProfile)));
		}

		/// <summary>
		/// Opens the destination editor only for a remote destination that has a
		/// ProfileDestination. Local or unknown destinations return without any message.
		/// </summary>
		private void ScreenConnection(ProfileScreen TheProfileScreen)
		{
			DestinationBase TheDestination = m_oScoreboard.GetDestinationByID(TheProfileScreen.DestinationID.Value);

			if ((TheDestination is DestinationRemote) == false)
			{
				return;
			}

			ProfileDestination TheProfileDestination = ((DestinationRemote)TheDestination).ProfileDestination;

			if (TheProfileDestination == null)
			{
				return;
			}

			frmDestinationEdit frmDestinationEdit = new frmDestinationEdit();

			frmDestinationEdit.Destination = TheProfileDestination;
			frmDestinationEdit.Mode = frmDestinationEdit.ModeEnum.Edit;
			frmDestinationEdit.Scoreboard = m_oScoreboard;
			frmDestinationEdit.ShowDialog(this);
			frmDestinationEdit.Dispose();
			frmDestinationEdit = null;
		}

		/// <summary>
		/// InitialStep opens the wizard at the section the list control asked for. When this is the
		/// profile's only local screen, the wizard is told to keep its destination local.
		/// </summary>
		private void ScreenEdit(ProfileScreen TheProfileScreen, frmProfileScreenWizard.StepEnum TheSection)
		{
			var oFrmWizard = new frmProfileScreenWizard();

			oFrmWizard.Scoreboard = m_oScoreboard;
			oFrmWizard.Mode = frmProfileScreenWizard.ModeEnum.Edit;
			oFrmWizard.ProfileScreen = TheProfileScreen;
			oFrmWizard.Profile = m_oScoreboard.CurrentProfile;
			oFrmWizard.InitialStep = TheSection;

			if (IsLastLocalScreen(oFrmWizard.Profile, oFrmWizard.ProfileScreen))
			{
				oFrmWizard.ForceLocalDestinationReason = frmProfileScreenWizard.ForceLocalDestinationReasonEnum.LastScreen;
			}

			this.Hide();
			oFrmWizard.ShowAndExecute(this, new frmProfileScreenWizard.ExecuteDelegate(() => EditScreenWizardCallback(oFrmWizard)));
		}

		/// <summary>
		/// Blocks removing the profile's only local screen. Otherwise the screen leaves the profile
		/// first, then the scoreboard drops whatever it holds for that screen, and then the list is
		/// redrawn.
		/// </summary>
		private void ScreenRemove(ProfileScreen TheProfileScreen)
		{
			if (IsLastLocalScreen(m_oScoreboard.CurrentProfile, TheProfileScreen))
			{
				Interaction.MsgBox("A profile must keep at least one screen on this computer.", MsgBoxStyle.Exclamation, this.Text);
				return;
			}

			m_oScoreboard.CurrentProfile.Screens.Remove(TheProfileScreen);
			m_oScoreboard.ProfileScreenRemoveForProfileScreen(TheProfileScreen);
			UpdateScreenList();
		}

		/// <summary>
		/// True only when the profile has exactly one local screen and this screen's destination is
		/// local. With two local screens, or with a remote screen, it returns false.
		/// </summary>
		private bool IsLastLocalScreen(Profile TheProfile, ProfileScreen TheProfileScreen)
		{
			if (TheProfile.LocalScreenCount() != 1L || !ProfileDestination.DestinationIDIsLocal(TheProfileScreen.DestinationID.Value))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The screen joins the profile only on OK. If the wizard for a brand-new profile's first
		/// screen is cancelled, the profile is taken back out of the list, so no profile without
		/// screens is kept.
		/// </summary>
		private void AddScreenWizardCallback(frmProfileScreenWizard TheFrmWizard, ProfileScreen TheProfileScreen, bool FirstScreenInProfile)
		{
			if (TheFrmWizard.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				m_oScoreboard.CurrentProfile.Screens.Add(TheProfileScreen);
				UpdateScreenList();
			}
			else if (FirstScreenInProfile)
			{
				// cleanup dummy profile
				m_oProfileOptions.Profiles.Remove(m_oScoreboard.CurrentProfile);
			}

			// Shows this form again, undoing the Hide in AddScreen, before any follow-up action
			// opens over it.
			this.Show();
			DoProfileScreenWizardCloseAction(TheFrmWizard.CloseAction);
		}

		/// <summary>
		/// On OK the wizard has already changed the screen object it was given, so only the list
		/// needs redrawing.
		/// </summary>
		private void EditScreenWizardCallback(frmProfileScreenWizard TheFrmWizard)
		{
			if (TheFrmWizard.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				UpdateScreenList();
			}

			this.Show();
			DoProfileScreenWizardCloseAction(TheFrmWizard.CloseAction);
		}

		/// <summary>
		/// Only ManageDestinations triggers anything, and every other close action does nothing
		/// here.
		/// </summary>
		private void DoProfileScreenWizardCloseAction(frmProfileScreenWizard.CloseActionEnum TheCloseAction)
		{
			switch (TheCloseAction)
			{
				case frmProfileScreenWizard.CloseActionEnum.ManageDestinations:
					ShowDestinationManager();
					break;
			}
		}

		/// <summary>
		/// Dereferences CurrentProfile, so it must only be reached while a profile is selected.
		/// </summary>
		private void UpdateScreenList()
		{
			ctlScreensByScreenType.ProfileScreensSet(m_oScoreboard.CurrentProfile.Screens);
		}

		/// <summary>
		/// Remembers the selection, sorts the bound list and restores the selection, because
		/// sorting can leave the combo pointing at a different index.
		/// </summary>
		private void SortProfiles()
		{
			var oProfile = (Profile)cboCurrentProfile.SelectedItem;

			m_oProfileOptions.Profiles.Sort();
			cboCurrentProfile.SelectedItem = oProfile;
		}

		private void btnDestinationManager_Click(object sender, System.EventArgs e)
		{
			ShowDestinationManager();
		}

		/// <summary>
		/// Modal, and it is passed the current profile. The screen list is redrawn afterwards
		/// because destination changes can affect how screens are shown.
		/// </summary>
		private void ShowDestinationManager()
		{
			var frmDestinationManager = new frmDestinationManager(m_oScoreboard, m_oScoreboard.CurrentProfile);

			frmDestinationManager.ShowDialog(this);
			frmDestinationManager.Dispose();

			UpdateScreenList();
		}

		#endregion

	}

}
