/*
 * Lets the user choose which score-banner fields are shown and in what order, and saves each
 * change as soon as it is made. Once both Options and Config are assigned, three item collections
 * are built from them and used to fill a checked list of other fields, a main-field list and a
 * team-field list. Each ordered list is paired with a combo that holds the fields it does not
 * show. Add, Remove, Up and Down move items between or within a list and its combo, then renumber
 * SortOrder from list position and call SaveSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using GALRARIX.OptionsModularUI;

namespace GALRARIX.ScoreBanner {
	internal partial class DisplaySettings : UserControl {
		
		ScoreBannerOption m_oOptions;
		/// <summary>
		/// Either setter can be assigned first, because LoadOptions does nothing until both Options
		/// and Config are non-null.
		/// </summary>
		public ScoreBannerOption Options {
			get { return m_oOptions; }
			set {
				m_oOptions = value;
				LoadOptions();
			}
		}
		ScoreBannerConfig m_oConfig;
		public ScoreBannerConfig Config {
			get { return m_oConfig; }
			set {
				m_oConfig = value;
				LoadOptions();
			}
		}
		
		private SBDisplayItems mDisplayItems;
		private TeamDisplayItems mTeamDisplayItems;
		private ShownFields mShownFieldsItems;
		
		/// <summary>
		/// These bindings are attached to their controls in the constructor and get their options
		/// in LoadOptions.
		/// </summary>
		private CheckboxBinding m_oAlwaysOnTopBinding = new CheckboxBinding();
		private CheckboxBinding m_oMirrorTeamDisplayOrderBinding = new CheckboxBinding();
		private StringBinding m_oTextSetsWonBinding = new StringBinding();
		
		private string mProgramName = "";
		public string ProgramName {
			get { return mProgramName; }
			set { mProgramName = value; }
		}
		
		/// <summary>
		/// The constructor connects the bindings to the designer-created controls before any
		/// options are set.
		/// </summary>
		public DisplaySettings() {
			InitializeComponent();
			m_oAlwaysOnTopBinding.Checkbox = chkAlwaysOnTop;
			m_oMirrorTeamDisplayOrderBinding.Checkbox = chkMirrorTeamDisplayOrder;
			m_oTextSetsWonBinding.TextSelect = tsTextSetsWon;
		}
		
		/// <summary>
		/// Rebuilds every list from Options and Config. m_Loading is held true for the whole
		/// rebuild so that the ItemCheck events raised by SetItemChecked do not write the settings
		/// straight back.
		/// </summary>
		private void LoadOptions() {
			if (!(m_oOptions == null)) {
				if (m_oConfig == null) return;
				m_Loading = true;
				mDisplayItems = new SBDisplayItems(m_oOptions, m_oConfig);
				mTeamDisplayItems = new TeamDisplayItems(m_oOptions, m_oConfig);
				mShownFieldsItems = new ShownFields(m_oOptions, m_oConfig);
				
				m_oAlwaysOnTopBinding.Option = m_oOptions.AlwaysOnTop;
				m_oMirrorTeamDisplayOrderBinding.Option = m_oOptions.MirrorTeamDisplayOrder;
				m_oTextSetsWonBinding.Option = m_oOptions.TextSetsWon;
				// AllowedMainItems is tested as a bit flag, so the sets-won text box only shows
				// when the config allows the SetsWonBothTeams item.
				tsTextSetsWon.Visible = (m_oConfig.AllowedMainItems & ScoreBannerOption.MainItemsEnum.SetsWonBothTeams) != 0;
				LoadOtherItems();
				LoadMainItems();
				LoadTeamItems();
				m_Loading = false;
			}
		}
		
		/// <summary>
		/// Each SFItem goes into the checked list in dictionary key order and is checked when its
		/// Visible is true. The label and list are hidden when there are no items.
		/// </summary>
		private void LoadOtherItems() {
			chkShownFields.Items.Clear();
			if (!Information.IsNothing(mShownFieldsItems)) {
				Dictionary<ScoreBannerOption.OtherItemsEnum, SFItem> Items = mShownFieldsItems.Items();
				foreach (ScoreBannerOption.OtherItemsEnum Item in Items.Keys) {
					SFItem ItemToAdd = Items[Item];
					chkShownFields.Items.Add(ItemToAdd);
					if (ItemToAdd.Visible) {
						chkShownFields.SetItemChecked(chkShownFields.Items.Count - 1, true);
					}
				}
			}
			bool ShowControl = chkShownFields.Items.Count > 0;
			lblShownFields.Visible = ShowControl;
			chkShownFields.Visible = ShowControl;
		}
		
		/// <summary>
		/// Items with SortOrder 0 are not on screen and go to the combo. All others go to the list
		/// in the key order of the SortedDictionary. Selecting index 0 raises the selection events,
		/// which set the enabled state of the buttons and the combo.
		/// </summary>
		private void LoadMainItems() {
			cmbMainFields.Items.Clear();
			lstMain.Items.Clear();
			
			if (!Information.IsNothing(mDisplayItems)) {
				SortedDictionary<string, SBDisplayItem> Items = mDisplayItems.ItemsSorted(true);
				foreach (string Item in Items.Keys) {
					SBDisplayItem ItemToAdd = Items[Item];
					if (ItemToAdd.SortOrder == 0) {
						cmbMainFields.Items.Add(ItemToAdd);
					} else {
						lstMain.Items.Add(ItemToAdd);
					}
				}
				if (lstMain.Items.Count > 0)
					lstMain.SelectedIndex = 0;
				if (cmbMainFields.Items.Count > 0)
					cmbMainFields.SelectedIndex = 0;
			}
			
			// The whole main-field group is hidden only when both the list and the combo are
			// empty.
			bool ShowControl = lstMain.Items.Count > 0 || cmbMainFields.Items.Count > 0;
			lblMain.Visible = ShowControl;
			lstMain.Visible = ShowControl;
			btnMainUp.Visible = ShowControl;
			btnMainDown.Visible = ShowControl;
			btnMainRemove.Visible = ShowControl;
			cmbMainFields.Visible = ShowControl;
			btnMainAdd.Visible = ShowControl;
		}
		
		private void LoadTeamItems() {
			cmbTeamFields.Items.Clear();
			lstTeam.Items.Clear();
			
			if (!Information.IsNothing(mTeamDisplayItems)) {
				SortedDictionary<string, TeamDisplayItem> Items = mTeamDisplayItems.ItemsSorted(true);
				foreach (string Item in Items.Keys) {
					TeamDisplayItem ItemToAdd = Items[Item];
					if (ItemToAdd.SortOrder == 0) {
						cmbTeamFields.Items.Add(ItemToAdd);
					} else {
						lstTeam.Items.Add(ItemToAdd);
					}
				}
				if (lstTeam.Items.Count > 0) 
						lstTeam.SelectedIndex = 0;
					if (cmbTeamFields.Items.Count > 0) 
						cmbTeamFields.SelectedIndex = 0;
			}
			
			bool ShowControl = lstTeam.Items.Count > 0 || cmbTeamFields.Items.Count > 0;
			lblTeam.Visible = ShowControl;
			lstTeam.Visible = ShowControl;
			btnTeamUp.Visible = ShowControl;
			btnTeamDown.Visible = ShowControl;
			btnTeamRemove.Visible = ShowControl;
			cmbTeamFields.Visible = ShowControl;
			btnTeamAdd.Visible = ShowControl;
			// Mirroring only matters with at least two team fields, counting both shown and
			// unshown ones.
			chkMirrorTeamDisplayOrder.Visible = lstTeam.Items.Count + cmbTeamFields.Items.Count >= 2;
		}
		
		/// <summary>
		/// The last shown item can never be removed. The selected item is moved to the end of the
		/// combo, and the selection stays at the same index, or steps back one when the item was
		/// last. For example, removing index 2 from three items leaves two, so index 1 is selected.
		/// </summary>
		private void btnMainRemove_Click(object sender, EventArgs e) {
			if (lstMain.Items.Count == 1) {
				Interaction.MsgBox("Score banner must display at least one item.", Microsoft.VisualBasic.MsgBoxStyle.OkOnly, mProgramName);
				return;
			}
			
			long index = lstMain.SelectedIndex;
			cmbMainFields.Items.Add(lstMain.SelectedItem);
			lstMain.Items.Remove(lstMain.SelectedItem);
			
			if (index <= lstMain.Items.Count - 1) {
				lstMain.SelectedIndex = (int)index;
			} else {
				lstMain.SelectedIndex = (int)(index - 1);
			}
			
			cmbMainFields.SelectedIndex = cmbMainFields.Items.Count - 1;
			SaveMainItems();
		}

		private void btnTeamRemove_Click(object sender, EventArgs e) {
			if (lstTeam.Items.Count == 1) {
				Interaction.MsgBox("Score banner must display at least one team item.", Microsoft.VisualBasic.MsgBoxStyle.OkOnly, mProgramName);
				return;
			}
			
			long index = lstTeam.SelectedIndex;
			cmbTeamFields.Items.Add(lstTeam.SelectedItem);
			lstTeam.Items.Remove(lstTeam.SelectedItem);
			
			if (index <= lstTeam.Items.Count - 1) {
				lstTeam.SelectedIndex = (int)index;
			} else {
				lstTeam.SelectedIndex = (int)(index - 1);
			}
			
			cmbTeamFields.SelectedIndex = cmbTeamFields.Items.Count - 1;
			SaveTeamItems();
		}

		/// <summary>
		/// Moves the combo's selected item to the end of the list. When the combo empties, index 0
		/// becomes -1, which clears its selection. UpdateMainAddControl is then called directly so
		/// that Add and the combo are disabled.
		/// </summary>
		private void btnMainAdd_Click(object sender, EventArgs e) {
			long index = cmbMainFields.SelectedIndex;
			lstMain.Items.Add(cmbMainFields.SelectedItem);
			cmbMainFields.Items.Remove(cmbMainFields.SelectedItem);
			
			lstMain.SelectedIndex = lstMain.Items.Count - 1;
			if (index <= cmbMainFields.Items.Count - 1) {
				cmbMainFields.SelectedIndex = (int)index;
			} else {
				cmbMainFields.SelectedIndex = (int)(index - 1);
			}
			UpdateMainAddControl();
			lstMain.SelectedIndex = lstMain.Items.Count - 1;
			SaveMainItems();
		}

		private void btnTeamAdd_Click(object sender, EventArgs e) {
			long index = cmbTeamFields.SelectedIndex;
			lstTeam.Items.Add(cmbTeamFields.SelectedItem);
			cmbTeamFields.Items.Remove(cmbTeamFields.SelectedItem);
			
			lstTeam.SelectedIndex = lstTeam.Items.Count - 1;
			if (index <= cmbTeamFields.Items.Count - 1) {
				cmbTeamFields.SelectedIndex = (int)index;
			} else {
				cmbTeamFields.SelectedIndex = (int)(index - 1);
			}
			UpdateTeamAddControl();
			lstTeam.SelectedIndex = lstTeam.Items.Count - 1;
			SaveTeamItems();
		}

		/// <summary>
		/// Up is only enabled when the selected index is above 0, so index - 1 is always a valid
		/// slot.
		/// </summary>
		private void btnMainUp_Click(object sender, EventArgs e) {
			long index = lstMain.SelectedIndex;
			object TheItem = lstMain.SelectedItem;
			lstMain.Items.RemoveAt((int)index);
			lstMain.Items.Insert((int)(index - 1), TheItem);
			lstMain.SelectedIndex = (int)(index - 1);
			SaveMainItems();
		}

		private void btnTeamUp_Click(object sender, EventArgs e) {
			long index = lstTeam.SelectedIndex;
			object TheItem = lstTeam.SelectedItem;
			lstTeam.Items.RemoveAt((int)index);
			lstTeam.Items.Insert((int)(index - 1), TheItem);
			lstTeam.SelectedIndex = (int)(index - 1);
			SaveTeamItems();
		}

		/// <summary>
		/// The copy is inserted first, two places down, and then the original is removed. For
		/// example, with [A,B,C] and A selected, inserting at 2 gives [A,B,A,C], and removing index
		/// 0 gives [B,A,C] with index 1 selected. Down is only enabled below the last index, so
		/// index + 2 never exceeds the item count.
		/// </summary>
		private void btnMainDown_Click(object sender, EventArgs e) {
			long index = lstMain.SelectedIndex;
			lstMain.Items.Insert(lstMain.SelectedIndex + 2, lstMain.SelectedItem);
			lstMain.Items.RemoveAt(lstMain.SelectedIndex);
			lstMain.SelectedIndex = (int)(index + 1);
			SaveMainItems();
		}

		private void btnTeamDown_Click(object sender, EventArgs e) {
			long index = lstTeam.SelectedIndex;
			lstTeam.Items.Insert(lstTeam.SelectedIndex + 2, lstTeam.SelectedItem);
			lstTeam.Items.RemoveAt(lstTeam.SelectedIndex);
			lstTeam.SelectedIndex = (int)(index + 1);
			SaveTeamItems();
		}

		/// <summary>
		/// Sets Up, Down and Remove to match the new selection position and the item count.
		/// </summary>
		private void lstMain_SelectedIndexChanged(object sender, EventArgs e) {
			if (lstMain.SelectedIndex > 0) {
				btnMainUp.Enabled = true;
			} else {
				btnMainUp.Enabled = false;
			}
			
			if (lstMain.SelectedIndex < lstMain.Items.Count - 1) {
				btnMainDown.Enabled = true;
			} else {
				btnMainDown.Enabled = false;
			}
			
			if (lstMain.Items.Count > 0) {
				btnMainRemove.Enabled = true;
			} else {
				btnMainRemove.Enabled = false;
			}
		}

		private void lstTeam_SelectedIndexChanged(object sender, EventArgs e) {
			if (lstTeam.SelectedIndex > 0) {
				btnTeamUp.Enabled = true;
			} else {
				btnTeamUp.Enabled = false;
			}
			
			if (lstTeam.SelectedIndex < lstTeam.Items.Count - 1) {
				btnTeamDown.Enabled = true;
			} else {
				btnTeamDown.Enabled = false;
			}
			
			if (lstTeam.Items.Count > 0) {
				btnTeamRemove.Enabled = true;
			} else {
				btnTeamRemove.Enabled = false;
			}
		}

		private void cmbMainFields_SelectedValueChanged(object sender, EventArgs e) {
			UpdateMainAddControl();
		}

		private void cmbTeamFields_SelectedValueChanged(object sender, EventArgs e) {
			UpdateTeamAddControl();
		}
		
		/// <summary>
		/// Add and the combo are usable only while the combo still holds unshown fields.
		/// </summary>
		private void UpdateMainAddControl() {
			if (cmbMainFields.Items.Count > 0) {
				btnMainAdd.Enabled = true;
				cmbMainFields.Enabled = true;
			} else {
				btnMainAdd.Enabled = false;
				cmbMainFields.Enabled = false;
			}
		}
		
		private void UpdateTeamAddControl() {
			if (cmbTeamFields.Items.Count > 0) {
				btnTeamAdd.Enabled = true;
				cmbTeamFields.Enabled = true;
			} else {
				btnTeamAdd.Enabled = false;
				cmbTeamFields.Enabled = false;
			}
		}
		
		/// <summary>
		/// Writes the list order into SortOrder as 1-based positions, so [X,Y] becomes X=1 and Y=2.
		/// Every combo item gets 0, which LoadMainItems reads as not shown, and then the collection
		/// is saved.
		/// </summary>
		private void SaveMainItems() {
			//Update the sort order of the main fields
			long scanIndex = 0;
			for (scanIndex = 0; scanIndex <= lstMain.Items.Count - 1; scanIndex++) {
				SBDisplayItem item = (SBDisplayItem)lstMain.Items[(int)scanIndex];
				item.SortOrder = (int)(scanIndex + 1);
			}
			
			//Update the sort order of the non-main fields
			for (scanIndex = 0; scanIndex <= cmbMainFields.Items.Count - 1; scanIndex++) {
				SBDisplayItem item = (SBDisplayItem)cmbMainFields.Items[(int)scanIndex];
				item.SortOrder = 0;
			}
			
			//Save Main Items
			mDisplayItems.SaveSettings();
		}

		private void SaveTeamItems() {
			//Update the sort order of the team fields
			long scanIndex = 0;
			for (scanIndex = 0; scanIndex <= lstTeam.Items.Count - 1; scanIndex++) {
				TeamDisplayItem item = (TeamDisplayItem)lstTeam.Items[(int)scanIndex];
				item.SortOrder = (int)(scanIndex + 1);
			}
			
			//Update the sort order of the non-team fields
			for (scanIndex = 0; scanIndex <= cmbTeamFields.Items.Count - 1; scanIndex++) {
				TeamDisplayItem item = (TeamDisplayItem)cmbTeamFields.Items[(int)scanIndex];
				item.SortOrder = 0;
			}
			
			//Save Team Items
			mTeamDisplayItems.SaveSettings();
		}

		/// <summary>
		/// ItemCheck is raised before CheckedIndices changes, so the item being changed takes its
		/// state from the new value passed in, and every other item reads CheckedIndices.
		/// </summary>
		private void SaveOtherItems(int ChangingIndex, CheckState ChangingValue) {
			for (long scanIndex = 0; scanIndex <= chkShownFields.Items.Count - 1; scanIndex++)
			{
				SFItem Item = (SFItem)chkShownFields.Items[(int)scanIndex];
				if (scanIndex == ChangingIndex) {
					Item.Visible = (ChangingValue == CheckState.Checked);
				} else {
					Item.Visible = chkShownFields.CheckedIndices.Contains((int)scanIndex);
				}
			}
			
			mShownFieldsItems.SaveSettings();
		}

		/// <summary>
		/// Set by LoadOptions while the lists are refilled, so that the item checks made during
		/// loading are not saved.
		/// </summary>
		private bool m_Loading = false;
		private void chkShownFields_ItemCheck(object sender, ItemCheckEventArgs e) {
			if (m_Loading) return;
			
			SaveOtherItems(e.Index, e.NewValue);
		}
	}
}
