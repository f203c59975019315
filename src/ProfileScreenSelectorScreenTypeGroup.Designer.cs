using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace GALRARIX.NetworkScoreboard
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	internal class ProfileScreenSelectorScreenTypeGroup : UserControl
	{
		public delegate void SizePositionWizardVisibleChangedEventHandler(ProfileScreenSelectorScreenTypeGroup sender, bool IsVisible);

		public delegate void ScreenEnabledChangingEventHandler(ProfileScreenSelectorScreenTypeGroup sender, bool NewEnabled, ref bool Cancel);

		public delegate void ProfileScreenChangedEventHandler(ProfileScreenSelectorScreenTypeGroup sender, ProfileScreenSelector.ProfileScreenChangedEventArgs e);

		public delegate void PositionUsingCoordinatesSelectingEventHandler(ProfileScreenSelectorScreenTypeGroup sender, ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs e);

		private IContainer components;

		[AccessedThroughProperty("chkEnable")]
		private CheckBox _chkEnable;

		[AccessedThroughProperty("tlpMain")]
		private TableLayoutPanel _tlpMain;

		[AccessedThroughProperty("cmbScreenType")]
		private ComboBox _cmbScreenType;

		[AccessedThroughProperty("btnSizePosition")]
		private Button _btnSizePosition;

		private ProfileScreenTypeGroup m_oScreenTypeGroup;

		[AccessedThroughProperty("m_oScoreboard")]
		private BaseNetworkScoreboard _m_oScoreboard;

		private ProfileScreen m_oProfileScreenOriginal;

		private ProfileScreen m_oProfileScreenCurrent;

		private bool m_AddedRemovedScreen;

		private long m_lLoading;

		private bool m_ChangingProfileScreens;

		private bool m_SizePositionWizardVisible;

		private ProfileScreenSelectorScreenTypeGroup.SizePositionWizardVisibleChangedEventHandler SizePositionWizardVisibleChangedEvent;

		private ProfileScreenSelectorScreenTypeGroup.ScreenEnabledChangingEventHandler ScreenEnabledChangingEvent;

		private ProfileScreenSelectorScreenTypeGroup.ProfileScreenChangedEventHandler ProfileScreenChangedEvent;

		private ProfileScreenSelectorScreenTypeGroup.PositionUsingCoordinatesSelectingEventHandler PositionUsingCoordinatesSelectingEvent;

		internal virtual CheckBox chkEnable
		{
			get
			{
				return this._chkEnable;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = checked(new EventHandler(chkEnable_CheckedChanged));
				bool flag = this._chkEnable != null;
				if (flag)
				{
					this._chkEnable.CheckedChanged -= value2;
				}
				this._chkEnable = value;
				flag = (this._chkEnable != null);
				if (flag)
				{
					this._chkEnable.CheckedChanged += value2;
				}
			}
		}

		internal virtual TableLayoutPanel tlpMain
		{
			get
			{
				return this._tlpMain;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._tlpMain = value;
			}
		}

		internal virtual ComboBox cmbScreenType
		{
			get
			{
				return this._cmbScreenType;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = checked(new EventHandler(cmbScreenType_SelectedIndexChanged));
				bool flag = this._cmbScreenType != null;
				if (flag)
				{
					this._cmbScreenType.SelectedIndexChanged -= value2;
				}
				this._cmbScreenType = value;
				flag = (this._cmbScreenType != null);
				if (flag)
				{
					this._cmbScreenType.SelectedIndexChanged += value2;
				}
			}
		}

		internal virtual Button btnSizePosition
		{
			get
			{
				return this._btnSizePosition;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = checked(new EventHandler(btnSizePosition_Click));
				bool flag = this._btnSizePosition != null;
				if (flag)
				{
					this._btnSizePosition.Click -= value2;
				}
				this._btnSizePosition = value;
				flag = (this._btnSizePosition != null);
				if (flag)
				{
					this._btnSizePosition.Click += value2;
				}
			}
		}

		private BaseNetworkScoreboard m_oScoreboard
		{
			get
			{
				return this._m_oScoreboard;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				BaseNetworkScoreboard.ProfileScreensChangedEventHandler value2 = checked(new BaseNetworkScoreboard.ProfileScreensChangedEventHandler(m_oScoreboard_ProfileScreensChanged));
				BaseNetworkScoreboard.PositionScreensUsingCoordinatesDisabledEventHandler value3 = checked(new BaseNetworkScoreboard.PositionScreensUsingCoordinatesDisabledEventHandler(m_oScoreboard_PositionScreensUsingCoordinatesDisabled));
				bool flag = this._m_oScoreboard != null;
				if (flag)
				{
					this._m_oScoreboard.ProfileScreensChanged -= value2;
					this._m_oScoreboard.PositionScreensUsingCoordinatesDisabled -= value3;
				}
				this._m_oScoreboard = value;
				flag = (this._m_oScoreboard != null);
				if (flag)
				{
					this._m_oScoreboard.ProfileScreensChanged += value2;
					this._m_oScoreboard.PositionScreensUsingCoordinatesDisabled += value3;
				}
			}
		}

		public event ProfileScreenSelectorScreenTypeGroup.SizePositionWizardVisibleChangedEventHandler SizePositionWizardVisibleChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				SizePositionWizardVisibleChangedEvent = (ProfileScreenSelectorScreenTypeGroup.SizePositionWizardVisibleChangedEventHandler)Delegate.Combine(SizePositionWizardVisibleChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				SizePositionWizardVisibleChangedEvent = (ProfileScreenSelectorScreenTypeGroup.SizePositionWizardVisibleChangedEventHandler)Delegate.Remove(SizePositionWizardVisibleChangedEvent, value);
			}
		}

		public event ProfileScreenSelectorScreenTypeGroup.ScreenEnabledChangingEventHandler ScreenEnabledChanging
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ScreenEnabledChangingEvent = (ProfileScreenSelectorScreenTypeGroup.ScreenEnabledChangingEventHandler)Delegate.Combine(ScreenEnabledChangingEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ScreenEnabledChangingEvent = (ProfileScreenSelectorScreenTypeGroup.ScreenEnabledChangingEventHandler)Delegate.Remove(ScreenEnabledChangingEvent, value);
			}
		}

		public event ProfileScreenSelectorScreenTypeGroup.ProfileScreenChangedEventHandler ProfileScreenChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ProfileScreenChangedEvent = (ProfileScreenSelectorScreenTypeGroup.ProfileScreenChangedEventHandler)Delegate.Combine(ProfileScreenChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ProfileScreenChangedEvent = (ProfileScreenSelectorScreenTypeGroup.ProfileScreenChangedEventHandler)Delegate.Remove(ProfileScreenChangedEvent, value);
			}
		}

		public event ProfileScreenSelectorScreenTypeGroup.PositionUsingCoordinatesSelectingEventHandler PositionUsingCoordinatesSelecting
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				PositionUsingCoordinatesSelectingEvent = (ProfileScreenSelectorScreenTypeGroup.PositionUsingCoordinatesSelectingEventHandler)Delegate.Combine(PositionUsingCoordinatesSelectingEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				PositionUsingCoordinatesSelectingEvent = (ProfileScreenSelectorScreenTypeGroup.PositionUsingCoordinatesSelectingEventHandler)Delegate.Remove(PositionUsingCoordinatesSelectingEvent, value);
			}
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				bool flag = disposing && this.components != null;
				if (flag)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.chkEnable = new CheckBox();
			this.tlpMain = new TableLayoutPanel();
			this.cmbScreenType = new ComboBox();
			this.btnSizePosition = new Button();
			this.tlpMain.SuspendLayout();
			base.SuspendLayout();
			this.chkEnable.Anchor = AnchorStyles.Left;
			this.chkEnable.AutoSize = true;
			this.chkEnable.Location = new Point(0, 3);
			this.chkEnable.Margin = new Padding(0, 0, 6, 0);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new Size(148, 17);
			this.chkEnable.TabIndex = 0;
			this.chkEnable.Text = "Show Screen Type Name";
			this.chkEnable.UseMnemonic = false;
			this.chkEnable.UseVisualStyleBackColor = true;
			this.tlpMain.AutoSize = true;
			this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tlpMain.ColumnCount = 3;
			this.tlpMain.ColumnStyles.Add(new ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new ColumnStyle());
			this.tlpMain.Controls.Add(this.chkEnable, 0, 0);
			this.tlpMain.Controls.Add(this.cmbScreenType, 1, 0);
			this.tlpMain.Controls.Add(this.btnSizePosition, 2, 0);
			this.tlpMain.Dock = DockStyle.Fill;
			this.tlpMain.Location = new Point(0, 0);
			this.tlpMain.Margin = new Padding(0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 1;
			this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tlpMain.Size = new Size(457, 23);
			this.tlpMain.TabIndex = 1;
			this.cmbScreenType.Anchor = AnchorStyles.Left;
			this.cmbScreenType.DisplayMember = "Name";
			this.cmbScreenType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbScreenType.FormattingEnabled = true;
			this.cmbScreenType.Location = new Point(154, 1);
			this.cmbScreenType.Margin = new Padding(0);
			this.cmbScreenType.Name = "cmbScreenType";
			this.cmbScreenType.Size = new Size(212, 21);
			this.cmbScreenType.TabIndex = 1;
			this.btnSizePosition.AutoSize = true;
			this.btnSizePosition.Location = new Point(372, 0);
			this.btnSizePosition.Margin = new Padding(6, 0, 0, 0);
			this.btnSizePosition.Name = "btnSizePosition";
			this.btnSizePosition.Size = new Size(85, 23);
			this.btnSizePosition.TabIndex = 2;
			this.btnSizePosition.Text = "Size / Position";
			this.btnSizePosition.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			base.Controls.Add(this.tlpMain);
			base.Name = "ProfileScreenSelectorScreenTypeGroup";
			base.Size = new Size(457, 23);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public void LoadState(BaseNetworkScoreboard TheScoreboard, ProfileScreenTypeGroup TheScreenTypeGroup)
		{
			checked
			{
				this.m_oScoreboard = TheScoreboard;
				this.m_oScreenTypeGroup = TheScreenTypeGroup;
				this.m_lLoading += 1L;
				bool flag = this.m_oScreenTypeGroup != null;
				if (flag)
				{
					this.chkEnable.Text = this.m_oScreenTypeGroup.Name;
					this.cmbScreenType.DataSource = this.m_oScreenTypeGroup.ProfileScreenTypes;
				}
				flag = (this.m_oScoreboard == null || this.m_oScreenTypeGroup == null);
				if (flag)
				{
					this.m_oProfileScreenCurrent = null;
					this.m_oProfileScreenOriginal = null;
				}
				else
				{
					this.LoadProfileScreenCurrent();
					this.SetProfileScreenOriginalFromCurrent();
				}
				this.m_AddedRemovedScreen = false;
				this.m_lLoading -= 1L;
			}
		}

		private void LoadProfileScreenCurrent()
		{
			this.m_oProfileScreenCurrent = this.m_oScoreboard.GetProfileScreenByScreenTypeGroupFromCurrentProfile(this.m_oScreenTypeGroup);
			bool flag = this.m_oProfileScreenCurrent == null;
			if (flag)
			{
				this.chkEnable.Checked = false;
				ProfileScreenType lastSelectedProfileScreenTypeForTypeGroup = this.GetLastSelectedProfileScreenTypeForTypeGroup();
				bool flag2 = lastSelectedProfileScreenTypeForTypeGroup != null;
				if (flag2)
				{
					this.cmbScreenType.SelectedItem = lastSelectedProfileScreenTypeForTypeGroup;
				}
			}
			else
			{
				this.chkEnable.Checked = true;
				this.cmbScreenType.SelectedItem = this.m_oScoreboard.GetProfileScreenTypeByID(this.m_oProfileScreenCurrent.ScreenTypeID.Value);
			}
			this.UpdateEnabled();
		}

		private void SetProfileScreenOriginalFromCurrent()
		{
			bool flag = this.m_oProfileScreenCurrent == null;
			if (flag)
			{
				this.m_oProfileScreenOriginal = null;
			}
			else
			{
				this.m_oProfileScreenOriginal = new ProfileScreen();
				this.m_oProfileScreenOriginal.Copy(this.m_oProfileScreenCurrent);
			}
		}

		public void RestoreState()
		{
			bool addedRemovedScreen = this.m_AddedRemovedScreen;
			if (addedRemovedScreen)
			{
				this.RemoveCurrentScreen();
				bool flag = this.m_oProfileScreenOriginal != null;
				if (flag)
				{
					this.m_oProfileScreenCurrent = new ProfileScreen();
					this.m_oProfileScreenCurrent.Copy(this.m_oProfileScreenOriginal);
				}
				this.AddCurrentScreenExisting();
			}
			else
			{
				bool flag2 = this.m_oProfileScreenOriginal != null;
				if (flag2)
				{
					this.m_oProfileScreenCurrent.Copy(this.m_oProfileScreenOriginal);
					this.m_oProfileScreenCurrent.UpdateScreenDestinationFromState();
					this.m_oScoreboard.UpdateProfileScreenForDisplays(this.m_oProfileScreenCurrent.ScreenDestination, false);
					ProfileScreenSelectorScreenTypeGroup.ProfileScreenChangedEventHandler profileScreenChangedEvent = this.ProfileScreenChangedEvent;
					if (profileScreenChangedEvent != null)
					{
						profileScreenChangedEvent(this, new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Edit));
					}
				}
			}
			this.LoadState(this.m_oScoreboard, this.m_oScreenTypeGroup);
		}

		public int CheckboxWidth
		{
			get
			{
				return this.chkEnable.Width;
			}
			set
			{
				this.chkEnable.AutoSize = true;
				int height = this.chkEnable.Height;
				this.chkEnable.AutoSize = false;
				this.chkEnable.Size = new Size(value, height);
			}
		}

		public bool CheckboxAutoSize
		{
			get
			{
				return this.chkEnable.AutoSize;
			}
			set
			{
				this.chkEnable.AutoSize = value;
			}
		}

		public int GetCheckboxAutoWidth()
		{
			bool autoSize = this.chkEnable.AutoSize;
			this.chkEnable.AutoSize = true;
			int width = this.chkEnable.Width;
			this.chkEnable.AutoSize = autoSize;
			return width;
		}

		public int ScreenTypeDropdownLeft
		{
			get
			{
				return this.cmbScreenType.Left;
			}
		}

		public bool SizePositionWizardVisible
		{
			get
			{
				return this.m_SizePositionWizardVisible;
			}
		}

		public bool ScreenEnabled
		{
			get
			{
				return this.chkEnable.Checked;
			}
		}

		public bool PositionUsingCoordinatesSelected
		{
			get
			{
				bool result;
				if (this.m_oProfileScreenCurrent == null)
				{
					result = false;
				}
				else
				{
					result = this.m_oProfileScreenCurrent.PositionUsingCoordinatesSelected;
				}
				return result;
			}
		}

		private ProfileScreenType GetLastSelectedProfileScreenTypeForTypeGroup()
		{
			bool flag = this.m_oScoreboard.CurrentProfile == null || this.m_oScoreboard.CurrentProfile.Screens == null;
			ProfileScreenType result;
			if (flag)
			{
				result = null;
			}
			else
			{
				foreach (ProfileScreen current in this.m_oScoreboard.CurrentProfile.SavedScreens)
				{
					ProfileScreenType profileScreenTypeByID = this.m_oScoreboard.GetProfileScreenTypeByID(current.ScreenTypeID.Value);
					bool flag2 = profileScreenTypeByID == null;
					if (!flag2)
					{
						bool flag3 = object.ReferenceEquals(profileScreenTypeByID.ProfileScreenTypeGroup, this.m_oScreenTypeGroup);
						if (flag3)
						{
							result = profileScreenTypeByID;
							return result;
						}
					}
				}
				result = null;
			}
			return result;
		}

		private void chkEnable_CheckedChanged(object sender, EventArgs e)
		{
			bool flag = false;
			ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs positionUsingCoordinatesSelectingEventArgs = null;
			ProfileScreen currentScreenToAdd = this.GetCurrentScreenToAdd(false);
			ProfileScreenSelectorScreenTypeGroup.ScreenEnabledChangingEventHandler screenEnabledChangingEvent = this.ScreenEnabledChangingEvent;
			if (screenEnabledChangingEvent != null)
			{
				screenEnabledChangingEvent(this, this.chkEnable.Checked, ref flag);
			}
			bool flag2 = !flag && this.chkEnable.Checked && currentScreenToAdd != null && currentScreenToAdd.PositionUsingCoordinatesSelected;
			if (flag2)
			{
				positionUsingCoordinatesSelectingEventArgs = new ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs(false);
				ProfileScreenSelectorScreenTypeGroup.PositionUsingCoordinatesSelectingEventHandler positionUsingCoordinatesSelectingEvent = this.PositionUsingCoordinatesSelectingEvent;
				if (positionUsingCoordinatesSelectingEvent != null)
				{
					positionUsingCoordinatesSelectingEvent(this, positionUsingCoordinatesSelectingEventArgs);
				}
			}
			flag2 = (flag || (positionUsingCoordinatesSelectingEventArgs != null && positionUsingCoordinatesSelectingEventArgs.Cancel));
			if (flag2)
			{
				this.chkEnable.Checked = !this.chkEnable.Checked;
			}
			else
			{
				this.UpdateEnabled();
				bool flag3 = this.m_lLoading <= 0L;
				if (flag3)
				{
					bool @checked = this.chkEnable.Checked;
					if (@checked)
					{
						this.AddCurrentScreen(currentScreenToAdd);
					}
					else
					{
						this.RemoveCurrentScreen();
					}
				}
			}
		}

		private void UpdateEnabled()
		{
			bool @checked = this.chkEnable.Checked;
			this.cmbScreenType.Enabled = @checked;
			this.btnSizePosition.Enabled = @checked;
		}

		private void cmbScreenType_SelectedIndexChanged(object sender, EventArgs e)
		{
			checked
			{
				ProfileScreenType profileScreenType = null;
				bool flag = this.m_lLoading <= 0L;
				if (flag)
				{
					ProfileScreenType selectedScreenType = this.GetSelectedScreenType();
					bool flag2 = (this.m_oProfileScreenCurrent == null != (selectedScreenType == null)) || (this.m_oProfileScreenCurrent != null && selectedScreenType != null && Operators.CompareString(this.m_oProfileScreenCurrent.ScreenTypeID.Value, selectedScreenType.ID, false) != 0);
					if (flag2)
					{
						ProfileScreen currentScreenToAdd = this.GetCurrentScreenToAdd(true);
						bool flag3 = currentScreenToAdd != null && currentScreenToAdd.PositionUsingCoordinatesSelected;
						if (flag3)
						{
							ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs positionUsingCoordinatesSelectingEventArgs = new ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs(false);
							ProfileScreenSelectorScreenTypeGroup.PositionUsingCoordinatesSelectingEventHandler positionUsingCoordinatesSelectingEvent = this.PositionUsingCoordinatesSelectingEvent;
							if (positionUsingCoordinatesSelectingEvent != null)
							{
								positionUsingCoordinatesSelectingEvent(this, positionUsingCoordinatesSelectingEventArgs);
							}
							bool cancel = positionUsingCoordinatesSelectingEventArgs.Cancel;
							if (cancel)
							{
								bool flag4 = this.m_oProfileScreenCurrent != null;
								if (flag4)
								{
									profileScreenType = this.m_oScoreboard.GetProfileScreenTypeByID(this.m_oProfileScreenCurrent.ScreenTypeID.Value);
								}
								this.m_lLoading += 1L;
								this.cmbScreenType.SelectedItem = profileScreenType;
								this.m_lLoading -= 1L;
								return;
							}
						}
						this.RemoveCurrentScreen();
						this.AddCurrentScreen(currentScreenToAdd);
					}
				}
			}
		}

		private ProfileScreen GetCurrentScreenToAdd(bool IgnoreCurrentProfileScreen)
		{
			ProfileScreenType selectedScreenType = this.GetSelectedScreenType();
			bool flag = !IgnoreCurrentProfileScreen && this.m_oProfileScreenCurrent != null;
			ProfileScreen result;
			if (flag)
			{
				result = null;
			}
			else
			{
				ProfileScreen profileScreen = null;
				ProfileScreen result2;
				if (selectedScreenType == null)
				{
					result2 = profileScreen;
				}
				else
				{
					result = this.m_oScoreboard.GetSavedOrDefaultProfileScreenForScreenType(selectedScreenType);
					result2 = result;
				}
				result = result2;
			}
			return result;
		}

		private void AddCurrentScreen(ProfileScreen TheScreen)
		{
			bool flag = TheScreen == null;
			if (!flag)
			{
				this.m_oProfileScreenCurrent = TheScreen;
				this.AddCurrentScreenExisting();
			}
		}

		private void AddCurrentScreenExisting()
		{
			bool flag = this.m_oProfileScreenCurrent != null;
			if (flag)
			{
				this.m_ChangingProfileScreens = true;
				this.m_oScoreboard.DisableProfileScreenTypeGroup(this.m_oScreenTypeGroup, "", false);
				this.m_oScoreboard.AddProfileScreenToCurrentProfile(this.m_oProfileScreenCurrent);
				this.m_ChangingProfileScreens = false;
				this.m_AddedRemovedScreen = true;
				ProfileScreenSelectorScreenTypeGroup.ProfileScreenChangedEventHandler profileScreenChangedEvent = this.ProfileScreenChangedEvent;
				if (profileScreenChangedEvent != null)
				{
					profileScreenChangedEvent(this, new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Add));
				}
			}
		}

		private void RemoveCurrentScreen()
		{
			bool flag = this.m_oProfileScreenCurrent != null;
			if (flag)
			{
				this.m_ChangingProfileScreens = true;
				this.m_oScoreboard.RemoveProfileScreenFromCurrentProfile(this.m_oProfileScreenCurrent);
				this.m_ChangingProfileScreens = false;
				this.m_oProfileScreenCurrent = null;
				this.m_AddedRemovedScreen = true;
				ProfileScreenSelectorScreenTypeGroup.ProfileScreenChangedEventHandler profileScreenChangedEvent = this.ProfileScreenChangedEvent;
				if (profileScreenChangedEvent != null)
				{
					profileScreenChangedEvent(this, new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Remove));
				}
			}
		}

		private ProfileScreenType GetSelectedScreenType()
		{
			return (ProfileScreenType)this.cmbScreenType.SelectedItem;
		}

		private void btnSizePosition_Click(object sender, EventArgs e)
		{
			this.SizePositionScreen();
		}

		private void SizePositionScreen()
		{
			checked
			{
				frmProfileScreenWizard frmProfileScreenWizard = new frmProfileScreenWizard(new frmProfileScreenWizard.StepEnum[]
				{
					frmProfileScreenWizard.StepEnum.PositioningType,
					frmProfileScreenWizard.StepEnum.SpecificPositioning
				})
				{
					Scoreboard = this.m_oScoreboard,
					Mode = frmProfileScreenWizard.ModeEnum.Edit,
					Title = "Size/Position Screen",
					ProfileScreen = this.m_oProfileScreenCurrent,
					Profile = this.m_oScoreboard.CurrentProfile,
					ProfileScreenChangedCallback = new frmProfileScreenWizard.ProfileScreenChangedDelegate(this.Wizard_ProfileScreenChanged),
					PositionUsingCoordinatesSelectingCallback = new frmProfileScreenWizard.PositionUsingCoordinatesSelectingDelegate(this.Wizard_PositionUsingCoordinatesSelectingDelegate)
				};
				this.ChangeSizePositionWizardVisible(true);
				frmProfileScreenWizard.ShowAndExecute(this, delegate
				{
					this.ChangeSizePositionWizardVisible(false);
				});
			}
		}

		private void Wizard_ProfileScreenChanged(frmProfileScreenWizard sender, ProfileScreenSelector.ProfileScreenChangedEventArgs e)
		{
			ProfileScreenSelectorScreenTypeGroup.ProfileScreenChangedEventHandler profileScreenChangedEvent = this.ProfileScreenChangedEvent;
			if (profileScreenChangedEvent != null)
			{
				profileScreenChangedEvent(this, e);
			}
		}

		private void Wizard_PositionUsingCoordinatesSelectingDelegate(frmProfileScreenWizard sender, ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs e)
		{
			ProfileScreenSelectorScreenTypeGroup.PositionUsingCoordinatesSelectingEventHandler positionUsingCoordinatesSelectingEvent = this.PositionUsingCoordinatesSelectingEvent;
			if (positionUsingCoordinatesSelectingEvent != null)
			{
				positionUsingCoordinatesSelectingEvent(this, e);
			}
		}

		private void ChangeSizePositionWizardVisible(bool NewVisible)
		{
			this.m_SizePositionWizardVisible = NewVisible;
			ProfileScreenSelectorScreenTypeGroup.SizePositionWizardVisibleChangedEventHandler sizePositionWizardVisibleChangedEvent = this.SizePositionWizardVisibleChangedEvent;
			if (sizePositionWizardVisibleChangedEvent != null)
			{
				sizePositionWizardVisibleChangedEvent(this, NewVisible);
			}
		}

		public ProfileScreenTypeGroup ProfileScreenTypeGroup
		{
			get
			{
				return this.m_oScreenTypeGroup;
			}
		}

		public ProfileScreenSelectorScreenTypeGroup()
		{
			base.Disposed += ProfileScreenSelectorScreenTypeGroup_Disposed;
			this.m_AddedRemovedScreen = false;
			this.m_lLoading = 0L;
			this.m_ChangingProfileScreens = false;
			this.m_SizePositionWizardVisible = false;
			this.InitializeComponent();
			this.UpdateEnabled();
		}

		private void ProfileScreenSelectorScreenTypeGroup_Disposed(object sender, EventArgs e)
		{
			this.m_oScoreboard = null;
		}

		private void m_oScoreboard_PositionScreensUsingCoordinatesDisabled(BaseNetworkScoreboard sender)
		{
			bool flag = this.m_oProfileScreenOriginal != null && this.m_oScoreboard != null;
			if (flag)
			{
				this.m_oScoreboard.DisablePositionUsingCoordinatesForScreen(this.m_oProfileScreenOriginal);
			}
		}

		private void m_oScoreboard_ProfileScreensChanged(BaseNetworkScoreboard sender)
		{
			checked
			{
				bool changingProfileScreens = this.m_ChangingProfileScreens;
				if (!changingProfileScreens)
				{
					ProfileScreen oProfileScreenCurrent = this.m_oProfileScreenCurrent;
					this.m_lLoading += 1L;
					this.LoadProfileScreenCurrent();
					bool flag = !object.ReferenceEquals(this.m_oProfileScreenCurrent, oProfileScreenCurrent);
					if (flag)
					{
						this.m_AddedRemovedScreen = true;
					}
					this.m_lLoading -= 1L;
				}
			}
		}

		internal bool HasProfileScreenOriginal
		{
			get
			{
				return !(this.m_oProfileScreenOriginal == null);
			}
		}

		internal void ClearProfileScreenOriginal()
		{
			bool flag = this.m_oProfileScreenOriginal == null;
			if (!flag)
			{
				this.m_oProfileScreenOriginal = null;
				this.m_AddedRemovedScreen = true;
			}
		}

		internal void InsertProfileScreenOriginal(ProfileScreen TheProfileScreen)
		{
			this.m_oProfileScreenOriginal = TheProfileScreen;
			this.m_AddedRemovedScreen = true;
		}

		internal void UseCurrentStateForRestore()
		{
			this.SetProfileScreenOriginalFromCurrent();
			this.m_AddedRemovedScreen = false;
		}
	}
}
