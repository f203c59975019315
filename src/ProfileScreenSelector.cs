/*
 * Builds a WinForms control that shows one ProfileScreenSelectorScreenTypeGroup child for each
 * screen type group of a scoreboard, and passes the children's events on to its owner. LoadState
 * must be called to fill it: it unhooks and disposes any earlier children, then creates and wires
 * new ones. After that it gives every child the same checkbox width and lines the design label up
 * with their dropdowns. Child events reach the owner only through this control's own events. A
 * shared counter tracks how many children show the size and position wizard. On dispose the
 * scoreboard property is set to null, and its setter removes the scoreboard subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;


namespace GALRARIX.NetworkScoreboard
{
        [DesignerGenerated()]
        [Designer(typeof(NonResizeableDesigner))]
        internal class ProfileScreenSelector : UserControl
        {
            #region Events

            /// <summary>
            /// IsVisible is the combined state, true while at least one child shows its wizard, not
            /// the state of the one child that changed.
            /// </summary>
            public delegate void SizePositionWizardVisibleChangedEventHandler(ProfileScreenSelector sender, bool IsVisible);
            /// <summary>
            /// Cancel is passed by reference so a handler can reject the enable or disable; the
            /// same reference goes straight back to the requesting child.
            /// </summary>
            public delegate void ProfileScreenTypeGroupEnabledChangingEventHandler(ProfileScreenSelector sender, ProfileScreenTypeGroup ProfileScreenTypeGroup, bool NewEnabled, ref bool Cancel);
            public delegate void ProfileScreenChangedEventHandler(ProfileScreenSelector sender, ProfileScreenChangedEventArgs e);
            /// <summary>
            /// The args object is shared with the child that raised the request, so a Cancel set by
            /// an owner handler is seen by that child.
            /// </summary>
            public delegate void PositionUsingCoordinatesSelectingEventHandler(ProfileScreenSelector sender, PositionUsingCoordinatesSelectingEventArgs e);

            public enum ProfileScreenChangeTypeEnum : int
            {
                Add,
                Edit,
                Remove
            }

            /// <summary>
            /// ChangeType is fixed at construction and has no setter.
            /// </summary>
            public class ProfileScreenChangedEventArgs
            {
                private ProfileScreenChangeTypeEnum m_lChangeType;

                public ProfileScreenChangedEventArgs(ProfileScreenChangeTypeEnum ChangeType)
                {
                    m_lChangeType = ChangeType;
                }

                public ProfileScreenChangeTypeEnum ChangeType
                {
                    get
                    {
                        return m_lChangeType;
                    }
                }
            }

            /// <summary>
            /// Cancel has a setter so handlers can reject the selection after the child has built
            /// the args.
            /// </summary>
            public class PositionUsingCoordinatesSelectingEventArgs
            {
                private bool m_Cancel;

                public PositionUsingCoordinatesSelectingEventArgs(bool Cancel)
                {
                    m_Cancel = Cancel;
                }

                public bool Cancel
                {
                    get
                    {
                        return m_Cancel;
                    }
                    set
                    {
                        m_Cancel = value;
                    }
                }

            }




            #endregion

            #region Constructor

            public ProfileScreenSelector()
            {
                // Subscribed first, so disposal always clears m_oScoreboard, and that setter
                // removes the scoreboard event handler.
                Disposed += ProfileScreenSelector_Disposed;

                m_ScreenSetupLinkVisible = false;
                m_oScreenTypeGroupControls = new List<ProfileScreenSelectorScreenTypeGroup>();
                // Zero means no child currently shows its wizard.
                m_lSizePositionWizardVisible = 0;

                // The designer code assigns the controls through their properties, and those
                // setters attach the SizeChanged and LinkClicked handlers.
                InitializeComponent();

                // Set after InitializeComponent because the designer code leaves AutoSize off for
                // this table. The link width is then worked out once from the starting width;
                // later widths come from the SizeChanged handler.
                tlpScreenTypeGroups.AutoSize = true;
                UpdateScreenSetupLinkWidth();
            }

            #endregion

            #region Fields

            private IContainer components;
            private bool m_ScreenSetupLinkVisible;
            private List<ProfileScreenSelectorScreenTypeGroup> m_oScreenTypeGroupControls;
            /// <summary>
            /// A count rather than a flag, so that one child hiding its wizard does not report it
            /// hidden while another child still shows one.
            /// </summary>
            private long m_lSizePositionWizardVisible;
            /// <summary>
            /// These fields back the properties below; assigning through a property moves its event
            /// subscriptions from the old control to the new one.
            /// </summary>
            [AccessedThroughProperty("tlpScreenTypeGroups")]
            private TableLayoutPanel _tlpScreenTypeGroups;
            [AccessedThroughProperty("gbMain")]
            private GroupBox _gbMain;
            [AccessedThroughProperty("lblScreenDesign")]
            private Label _lblScreenDesign;
            [AccessedThroughProperty("lblScreenSetup")]
            private LinkLabel _lblScreenSetup;
            [AccessedThroughProperty("tlpMain")]
            private TableLayoutPanel _tlpMain;
            [AccessedThroughProperty("m_oScoreboard")]
            private BaseNetworkScoreboard _m_oScoreboard;
            #endregion

            #region Events

            // Occurs when a child screen's SizePositionWizardVisible property changes. This indirection event
            // is created to avoid the anti-pattern of passing a reference to the ProfileScreenSelector to
            // the child ProfileScreenSelectorScreenTypeGroups

            public event SizePositionWizardVisibleChangedEventHandler SizePositionWizardVisibleChanged;

            // Indirection of the event for child ProfileScreenSelectorScreenTypeGroups. Raised only when no
            // other child already has the PositionUsingCoordinates option selected.
            //
            // This indirection event is created to avoid the anti-pattern of passing a reference to the
            // ProfileScreenSelector to the child ProfileScreenSelectorScreenTypeGroups.

            public event PositionUsingCoordinatesSelectingEventHandler PositionUsingCoordinatesSelecting;

            // Indirection of the event for child ProfileScreenSelectorScreenTypeGroups. Passes off the
            // request to the owner to allow or cancel the change of the ProfileScreenTypeGroup's enabled state.
            //
            // This indirection event is created to avoid the anti-pattern of passing a reference to the
            // ProfileScreenSelector to the child ProfileScreenSelectorScreenTypeGroups.

            public event ProfileScreenTypeGroupEnabledChangingEventHandler ProfileScreenTypeGroupEnabledChanging;

            // Indirection of the event for child ProfileScreenSelectorScreenTypeGroups. Occurs when a
            // ProfileScreen add, edit, or remove happens in a child group.
            //
            // This indirection event is created to avoid the anti-pattern of passing a reference to the
            // ProfileScreenSelector to the child ProfileScreenSelectorScreenTypeGroups.

            public event ProfileScreenChangedEventHandler ProfileScreenChanged;

            #endregion

            #region Designer generated
            [DebuggerNonUserCode]
            protected override void Dispose(bool disposing)
            {
                // The try and finally make sure the base control is disposed even if disposing the
                // container throws.
                try
                {
                    if (disposing && components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }

            /// <summary>
            /// Lays out a group box that fills the control. It holds a three-row table: the setup
            /// link in row 0, the design label in row 1 and the group table in row 2. Layout is
            /// suspended during setup and resumed at the end, so the controls are laid out once.
            /// </summary>
            [DebuggerStepThrough]
            private void InitializeComponent()
            {
                tlpScreenTypeGroups = new TableLayoutPanel();
                gbMain = new GroupBox();
                tlpMain = new TableLayoutPanel();
                lblScreenSetup = new LinkLabel();
                lblScreenDesign = new Label();
                gbMain.SuspendLayout();
                tlpMain.SuspendLayout();
                SuspendLayout();
                // 
                // tlpScreenTypeGroups
                // 
                tlpScreenTypeGroups.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tlpScreenTypeGroups.ColumnCount = 1;
                tlpScreenTypeGroups.ColumnStyles.Add(new ColumnStyle());
                tlpScreenTypeGroups.Location = new System.Drawing.Point(0, 57);
                tlpScreenTypeGroups.Margin = new Padding(0, 3, 0, 0);
                tlpScreenTypeGroups.Name = "tlpScreenTypeGroups";
                tlpScreenTypeGroups.RowCount = 1;
                tlpScreenTypeGroups.RowStyles.Add(new RowStyle());
                tlpScreenTypeGroups.Size = new System.Drawing.Size(174, 68);
                tlpScreenTypeGroups.TabIndex = 2;
                // 
                // gbMain
                // 
                gbMain.AutoSize = true;
                gbMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                gbMain.Controls.Add(tlpMain);
                gbMain.Dock = DockStyle.Fill;
                gbMain.Location = new System.Drawing.Point(0, 0);
                gbMain.Name = "gbMain";
                gbMain.Size = new System.Drawing.Size(336, 174);
                gbMain.TabIndex = 0;
                gbMain.TabStop = false;
                gbMain.Text = "Select screens to show:";
                // 
                // tlpMain
                // 
                tlpMain.AutoSize = true;
                tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tlpMain.ColumnCount = 1;
                tlpMain.ColumnStyles.Add(new ColumnStyle());
                tlpMain.Controls.Add(lblScreenSetup, 0, 0);
                tlpMain.Controls.Add(tlpScreenTypeGroups, 0, 2);
                tlpMain.Controls.Add(lblScreenDesign, 0, 1);
                tlpMain.Location = new System.Drawing.Point(12, 20);
                tlpMain.Margin = new Padding(0, 0, 12, 0);
                tlpMain.Name = "tlpMain";
                tlpMain.RowCount = 3;
                tlpMain.RowStyles.Add(new RowStyle());
                tlpMain.RowStyles.Add(new RowStyle());
                tlpMain.RowStyles.Add(new RowStyle());
                tlpMain.Size = new System.Drawing.Size(319, 125);
                tlpMain.TabIndex = 0;
                // 
                // lblScreenSetup
                // 
                lblScreenSetup.AutoSize = true;
                lblScreenSetup.Dock = DockStyle.Top;
                lblScreenSetup.Location = new System.Drawing.Point(20, 3);
                lblScreenSetup.Margin = new Padding(20, 3, 3, 12);
                lblScreenSetup.MaximumSize = new System.Drawing.Size(300, 10000);
                lblScreenSetup.Name = "lblScreenSetup";
                lblScreenSetup.Size = new System.Drawing.Size(296, 26);
                lblScreenSetup.TabIndex = 0;
                lblScreenSetup.TabStop = true;
                lblScreenSetup.Text = "Learn how to show the Display Screen to spectators while having the Control Screen in front of the scoreboard operator.";
                lblScreenSetup.Visible = false;
                // 
                // lblScreenDesign
                // 
                lblScreenDesign.AutoSize = true;
                lblScreenDesign.Location = new System.Drawing.Point(3, 41);
                lblScreenDesign.Name = "lblScreenDesign";
                lblScreenDesign.Size = new System.Drawing.Size(78, 13);
                lblScreenDesign.TabIndex = 1;
                lblScreenDesign.Text = "Screen design:";
                // 
                // ProfileScreenSelector
                // 
                AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
                AutoScaleMode = AutoScaleMode.Font;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                Controls.Add(gbMain);
                Name = "ProfileScreenSelector";
                Size = new System.Drawing.Size(336, 174);
                gbMain.ResumeLayout(false);
                gbMain.PerformLayout();
                tlpMain.ResumeLayout(false);
                tlpMain.PerformLayout();
                ResumeLayout(false);
                PerformLayout();

            }

            /// <summary>
            /// The setter moves the SizeChanged subscription from the old table to the new one, so
            /// the link width always follows the current table.
            /// </summary>
            internal virtual TableLayoutPanel tlpScreenTypeGroups
            {
                get
                {
                    return _tlpScreenTypeGroups;
                }

                // Synchronized means the setter locks this instance while it swaps the field and
                // the subscription.
                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    EventHandler value1 = tlpScreenTypeGroups_SizeChanged;
                    if (_tlpScreenTypeGroups != null)
                    {
                        _tlpScreenTypeGroups.SizeChanged -= value1;
                    }

                    _tlpScreenTypeGroups = value;
                    if (_tlpScreenTypeGroups != null)
                    {
                        _tlpScreenTypeGroups.SizeChanged += value1;
                    }
                }
            }

            internal virtual GroupBox gbMain
            {
                get
                {
                    return _gbMain;
                }

                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    _gbMain = value;
                }
            }

            internal virtual Label lblScreenDesign
            {
                get
                {
                    return _lblScreenDesign;
                }

                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    _lblScreenDesign = value;
                }
            }

            internal virtual LinkLabel lblScreenSetup
            {
                get
                {
                    return _lblScreenSetup;
                }

                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    // Same swap pattern as tlpScreenTypeGroups: the old link loses the click
                    // handler before the new one gets it.
                    LinkLabelLinkClickedEventHandler value1 = lblScreenSetup_LinkClicked;
                    if (_lblScreenSetup != null)
                    {
                        _lblScreenSetup.LinkClicked -= value1;
                    }

                    _lblScreenSetup = value;
                    if (_lblScreenSetup != null)
                    {
                        _lblScreenSetup.LinkClicked += value1;
                    }
                }
            }

            internal virtual TableLayoutPanel tlpMain
            {
                get
                {
                    return _tlpMain;
                }

                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    _tlpMain = value;
                }
            }
            #endregion

            #region Properties

            /// <summary>
            /// Assigning a scoreboard moves the ProfileScreenTypeGroupDisabledForOptionsRestore
            /// subscription to it. Assigning null, as the Disposed handler does, removes it, so the
            /// old scoreboard no longer calls into this control.
            /// </summary>
            private BaseNetworkScoreboard m_oScoreboard
            {
                get
                {
                    return _m_oScoreboard;
                }

                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    BaseNetworkScoreboard.ProfileScreenTypeGroupDisabledForOptionsRestoreEventHandler value1 = m_oScoreboard_ProfileScreenTypeGroupDisabledForOptionsRestore;
                    if (_m_oScoreboard != null)
                    {
                        _m_oScoreboard.ProfileScreenTypeGroupDisabledForOptionsRestore -= value1;
                    }

                    _m_oScoreboard = value;
                    if (_m_oScoreboard != null)
                    {
                        _m_oScoreboard.ProfileScreenTypeGroupDisabledForOptionsRestore += value1;
                    }
                }
            }
            #endregion

            #region Methods

            /// <summary>
            /// Rebuilds all child controls for TheScoreboard. Passing null clears the children,
            /// turns AutoSize off and fixes the control at 100 by 100.
            /// </summary>
            public void LoadState(BaseNetworkScoreboard TheScoreboard)
            {
                int nMaxCheckboxAutoWidth = 0;
                int nScreenTypeDropdownLeft = 0;

                m_oScoreboard = TheScoreboard;

                if (m_oScoreboard == null)
                {
                    AutoSize = false;
                    Size = new System.Drawing.Size(100, 100);
                }
                else
                {
                    AutoSize = true;
                }

                // Clear the existing state
                foreach (var TheScreenGroupControl in m_oScreenTypeGroupControls)
                {
                    // Handlers are removed before each child is disposed, so nothing an old child
                    // raises reaches this control's handlers.
                    TheScreenGroupControl.SizePositionWizardVisibleChanged -= Group_SizePositionWizardVisibleChanged;
                    TheScreenGroupControl.ScreenEnabledChanging -= Group_ScreenEnabledChanging;
                    TheScreenGroupControl.ProfileScreenChanged -= Group_ProfileScreenChanged;
                    TheScreenGroupControl.PositionUsingCoordinatesSelecting -= Group_PositionUsingCoordinatesSelecting;
                    
                    tlpScreenTypeGroups.Controls.Remove(TheScreenGroupControl);

                    TheScreenGroupControl.Dispose();
                }
                // Cleared after the loop because a List cannot be changed while foreach is
                // enumerating it.
                m_oScreenTypeGroupControls.Clear();


                // Load the new state
                if (m_oScoreboard != null && m_oScoreboard.ProfileScreenTypeGroups != null)
                {
                    foreach (var TheScreenGroup in m_oScoreboard.ProfileScreenTypeGroups.ProfileScreenTypeGroups)
                    {
                        var TheScreenGroupControl = new ProfileScreenSelectorScreenTypeGroup();
                        // Handlers are attached before the child's LoadState, so any event the
                        // child raises while loading is already passed on, including a wizard
                        // visibility change that updates the counter.
                        TheScreenGroupControl.SizePositionWizardVisibleChanged += Group_SizePositionWizardVisibleChanged;
                        TheScreenGroupControl.ScreenEnabledChanging += Group_ScreenEnabledChanging;
                        TheScreenGroupControl.ProfileScreenChanged += Group_ProfileScreenChanged;
                        TheScreenGroupControl.PositionUsingCoordinatesSelecting += Group_PositionUsingCoordinatesSelecting;

                        TheScreenGroupControl.LoadState(m_oScoreboard, TheScreenGroup);
                        
                        tlpScreenTypeGroups.Controls.Add(TheScreenGroupControl);
                        m_oScreenTypeGroupControls.Add(TheScreenGroupControl);
                        
                        // RowCount follows the child count. A RowStyle is added only when the
                        // table has fewer styles than children; otherwise the existing style at
                        // that index is reused and set to AutoSize. The designer leaves one style,
                        // so the first child reuses index 0 and the second child adds a new one.
                        tlpScreenTypeGroups.RowCount = m_oScreenTypeGroupControls.Count;
                        if (tlpScreenTypeGroups.RowStyles.Count < m_oScreenTypeGroupControls.Count)
                        {
                            tlpScreenTypeGroups.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                        }
                        else
                        {
                            tlpScreenTypeGroups.RowStyles[m_oScreenTypeGroupControls.Count - 1].SizeType = SizeType.AutoSize;
                        }
                        // Keeps the widest natural checkbox width across all children; widths of
                        // 80, 95 and 70 give 95.
                        nMaxCheckboxAutoWidth = Math.Max(nMaxCheckboxAutoWidth, TheScreenGroupControl.GetCheckboxAutoWidth());
                    }

                    // set all the checkbox widths to a consistent value
                    foreach (var TheScreenGroupControl in m_oScreenTypeGroupControls)
                    {
                        // Every child gets the same checkbox width, so their screen type dropdowns
                        // start at the same horizontal position.
                        TheScreenGroupControl.CheckboxWidth = nMaxCheckboxAutoWidth;
                        // Overwritten on each pass, so the last child's dropdown offset is used;
                        // it adds the table's and child's Left, for example 0 + 3 + 120 gives 123.
                        nScreenTypeDropdownLeft = tlpScreenTypeGroups.Left + TheScreenGroupControl.Left + TheScreenGroupControl.ScreenTypeDropdownLeft;
                    }

                    // align the main label with the screen type icons
                    Padding TheMargin = lblScreenDesign.Margin;
                    TheMargin.Left = nScreenTypeDropdownLeft;
                    lblScreenDesign.Margin = TheMargin;
                }
            }

            /// <summary>
            /// Each child restores its own saved state; this control keeps no state of its own to
            /// restore.
            /// </summary>
            public void RestoreState()
            {
                foreach (var TheScreenGroupControl in m_oScreenTypeGroupControls)
                {
                    TheScreenGroupControl.RestoreState();
                }
            }

            public bool SizePositionWizardVisible
            {
                get
                {
                    // True while the count of visible child wizards is above zero.
                    return m_lSizePositionWizardVisible > 0;
                }
            }

            public bool ScreenRequirementsMet
            {
                get
                {
                    // Returns true at the first enabled child; with no children, or none enabled,
                    // the result is false.
                    foreach (var TheScreenGroupControl in m_oScreenTypeGroupControls)
                    {
                        if (TheScreenGroupControl.ScreenEnabled)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }

            public bool ScreenSetupLinkVisible
            {
                get
                {
                    return m_ScreenSetupLinkVisible;
                }
                set
                {
                    // An unchanged value returns early, so the label is only touched on a real
                    // change.
                    if (value == m_ScreenSetupLinkVisible) { return; }
                    
                    m_ScreenSetupLinkVisible = value;
                    lblScreenSetup.Visible = m_ScreenSetupLinkVisible;
                }
            }

            #endregion

            

            // Indirection event handler - Occurred when a child screen's SizePositionWizardVisible property changes.
            private void Group_SizePositionWizardVisibleChanged(ProfileScreenSelectorScreenTypeGroup sender, bool IsVisible)
            {
                // The combined state is read before and after the count changes, so the owner
                // hears only about changes between none and some. For example, counts going 0 to 1
                // raise true, 1 to 2 and 2 to 1 raise nothing, and 1 to 0 raises false.
                bool WasVisible = SizePositionWizardVisible;

                if (IsVisible)
                {
                    ++m_lSizePositionWizardVisible;
                }
                else
                {
                    --m_lSizePositionWizardVisible;
                }

                if (SizePositionWizardVisible != WasVisible)
                {
                    ChangeSizePositionWizardVisible();
                }
            }

            /// <summary>
            /// Raises the owner's event with the combined visibility; nothing happens when no
            /// handler is attached.
            /// </summary>
            private void ChangeSizePositionWizardVisible()
            {
                if (SizePositionWizardVisibleChanged != null)
                {
                    SizePositionWizardVisibleChanged.Invoke(this, SizePositionWizardVisible);
                }
            }

            // Indirection event handler - Occurred when the Screen enabled checkbox was just checked or unchecked or
            // the ScreenEnabled property changed. The new enabled state has not yet been applied to the
            // ProfileScreenTypeGroup. The event is to give responsibility to the owner of this
            // ProfileScreenSelector to either allow it to occur or cancel the change

            private void Group_ScreenEnabledChanging(ProfileScreenSelectorScreenTypeGroup sender, bool NewEnabled, ref bool Cancel)
            {
                // With no owner handler, Cancel keeps the value the child passed in, so the
                // child's default decides the outcome.
                if (ProfileScreenTypeGroupEnabledChanging != null)
                {
                    ProfileScreenTypeGroupEnabledChanging.Invoke(this, sender.ProfileScreenTypeGroup, NewEnabled, ref Cancel);
                }
            }

            // Indirection event handler - Occurred when a child screen's ProfileScreenChanged occurred. This
            // passes the change on to the owner.

            private void Group_ProfileScreenChanged(ProfileScreenSelectorScreenTypeGroup sender, ProfileScreenChangedEventArgs e)
            {
                // Only the sender changes to this control; the child's args object goes to the
                // owner as is.
                if (ProfileScreenChanged != null)
                {
                    ProfileScreenChanged.Invoke(this, e);
                }
            }

            // Indirection event handler - Occurred when the child screen selected the Position using
            // coordinates.

            private void Group_PositionUsingCoordinatesSelecting(ProfileScreenSelectorScreenTypeGroup sender, PositionUsingCoordinatesSelectingEventArgs e)
            {
                // When another child already has the option selected, the method returns without
                // raising, and e is left as the child built it.
                foreach (var TheScreenGroupControl in m_oScreenTypeGroupControls)
                {
                    if (TheScreenGroupControl == sender)
                    {
                        continue;
                    }
                    else if (TheScreenGroupControl.PositionUsingCoordinatesSelected)
                    {
                        return;
                    }
                }

                // if this point is reached then no other child is selected for position using coordinates so
                // indirection pass the event from the child to the owner
                if (PositionUsingCoordinatesSelecting != null)
                {
                    PositionUsingCoordinatesSelecting.Invoke(this, e);
                }
            }

            private void ProfileScreenSelector_Disposed(object sender, System.EventArgs e)
            {
                m_oScoreboard = null;
            }

            /// <summary>
            /// Runs when the scoreboard disables a group while restoring options. The child for
            /// that group drops its saved original screen, and the other children are checked for
            /// one that still holds an original. If none does and a fallback screen type is given,
            /// each child showing that type's group gets the scoreboard's saved or default screen
            /// for the type as its original.
            /// </summary>
            private void m_oScoreboard_ProfileScreenTypeGroupDisabledForOptionsRestore(BaseNetworkScoreboard sender, ProfileScreenTypeGroup TheProfileScreenTypeGroup, ProfileScreenType ProfileScreenTypeToEnableIfNoScreens)
            {
                bool bRestoreScreenExists = false;

                foreach (ProfileScreenSelectorScreenTypeGroup TheScreenGroupControl in m_oScreenTypeGroupControls)
                {
                    if (TheScreenGroupControl.ProfileScreenTypeGroup == TheProfileScreenTypeGroup)
                    {
                        // The disabled group's own original is cleared and does not count toward
                        // bRestoreScreenExists.
                        TheScreenGroupControl.ClearProfileScreenOriginal();
                    }
                    else if (TheScreenGroupControl.HasProfileScreenOriginal)
                    {
                        bRestoreScreenExists = true;
                    }
                }

                // The fallback applies only when no other child has an original left to restore.
                if (!bRestoreScreenExists && ProfileScreenTypeToEnableIfNoScreens != null)
                {
                    ProfileScreenTypeGroup TheProfileScreenTypeGroupToEnableIfNoScreens = ProfileScreenTypeToEnableIfNoScreens.ProfileScreenTypeGroup;

                    if (TheProfileScreenTypeGroupToEnableIfNoScreens!=null)
                    {
                        foreach (ProfileScreenSelectorScreenTypeGroup TheScreenGroupControl in m_oScreenTypeGroupControls)
                        {
                            if(TheScreenGroupControl.ProfileScreenTypeGroup==TheProfileScreenTypeGroupToEnableIfNoScreens){
                                // Reads m_oScoreboard, which is the scoreboard raising this event,
                                // because the setter only subscribes to the scoreboard it stores.
                                ProfileScreen TheProfileScreen = m_oScoreboard.GetSavedOrDefaultProfileScreenForScreenType(ProfileScreenTypeToEnableIfNoScreens);
                                TheScreenGroupControl.InsertProfileScreenOriginal(TheProfileScreen);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Each child takes what it shows now as the state that a later RestoreState returns
            /// to.
            /// </summary>
            public void UseCurrentStateForRestore()
            {
                foreach (var TheScreenGroupControl in m_oScreenTypeGroupControls)
                {
                    TheScreenGroupControl.UseCurrentStateForRestore();
                }
            }

            private void UpdateScreenSetupLinkWidth()
            {
                // Limits the link's width to the group table's width minus the link's horizontal
                // margin, so the text wraps inside the table; the height stays effectively
                // unlimited. A table 174 wide with margins of 20 and 3 gives 151.
                lblScreenSetup.MaximumSize = new System.Drawing.Size(tlpScreenTypeGroups.Width - lblScreenSetup.Margin.Horizontal, 10000);
            }

            /// <summary>
            /// Keeps the link's wrap width in step whenever the group table grows or shrinks as
            /// children are added.
            /// </summary>
            private void tlpScreenTypeGroups_SizeChanged(object sender, System.EventArgs e)
            {
                UpdateScreenSetupLinkWidth();
            }

        /// <summary>
        /// Passes a fixed help address to Process.Start when the link is clicked.
        /// </summary>
        private void lblScreenSetup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                System.Diagnostics.Process.Start("http://www.scoreboard-help.example/screensetup");
            }
        }
}
