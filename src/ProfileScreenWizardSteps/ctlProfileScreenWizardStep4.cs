/*
 * Lets the user pick how a profile screen is positioned (interactive, a specific display or the
 * entire desktop) and stores that choice in Data.ProfileScreen.FormStateMode. On step entry each
 * radio and label pair is wrapped with its mode, the stored mode is checked, Checked handlers are
 * attached and the table is centred in the scroll panel. A click raises Checked, and ModeChecked
 * writes the new mode, with Desktop first needing the host's consent. On step exit a mode that
 * differs from the original removes the screen from the scoreboard and raises a Remove change.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GALRARIX.NetworkScoreboard
{
    partial class ctlProfileScreenWizardStep4 : global::GALRARIX.NetworkScoreboard.ctlProfileScreenWizardStep
    {

        /// <summary>
        /// One entry per mode. It is filled in StepEnterInternal, and both LoadFromProfileScreen
        /// and the handler wiring walk it in this order.
        /// </summary>
        private List<FormStateModeControls> m_oFormStateModeControls = new List<FormStateModeControls>();
        
        public ctlProfileScreenWizardStep4() : base()
        {
            
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        protected override void StepEnterInternal()
        {
            base.StepEnterInternal();
            
            m_oFormStateModeControls.Add(new FormStateModeControls(rbInteractive, lblInteractive, Scoreboard.FormState.FormStateModeEnum.Interactive));
            m_oFormStateModeControls.Add(new FormStateModeControls(rbDisplay, lblDisplay, Scoreboard.FormState.FormStateModeEnum.Display));
            m_oFormStateModeControls.Add(new FormStateModeControls(rbDesktop, lblDesktop, Scoreboard.FormState.FormStateModeEnum.Desktop));
            // The stored mode is loaded before the handlers are attached, so the initial check
            // never reaches ModeChecked.
            LoadFromProfileScreen();
            foreach (FormStateModeControls oCtrl in m_oFormStateModeControls)
                oCtrl.Checked += ModeChecked;

            TableLayoutPanel tlp = this.tlpFormStateModes;
            // A table wider than the panel is pinned to the left edge so AutoScroll can reach all
            // of it. Otherwise it is centred, e.g. (643 - 501) / 2 = 71.
            if (tlp.Width > pnlScroll.Width)
                tlp.Left = 0;
            else
                tlp.Left = (int)Math.Round((pnlScroll.Width - tlp.Width) / 2.0);

            // The same rule applies vertically, e.g. (214 - 118) / 2 = 48.
            if (tlp.Height > pnlScroll.Height)
                tlp.Top = 0;
            else
                tlp.Top = (int)Math.Round((pnlScroll.Height - tlp.Height) / 2.0);
        }

        /// <summary>
        /// While true, ModeChecked ignores events, so setting the selection from data is never
        /// treated as a user change.
        /// </summary>
        private bool m_Loading = false;
        private void LoadFromProfileScreen()
        {
            m_Loading = true;
            foreach (FormStateModeControls oCtrl in m_oFormStateModeControls)
            {
                // The first matching mode wins. If the stored value matches none, no radio is
                // checked.
                if (oCtrl.FormStateMode == Data.ProfileScreen.FormStateMode.Value)
                {
                    oCtrl.IsChecked = true;
                    break;
                }
            }
            m_Loading = false;
        }
        
        protected override void StepExitInternal(bool IsForward)
        {
            base.StepExitInternal(IsForward);

            // This runs in both directions. Any difference from the original mode removes the
            // screen and sets ScreenRemoved.
            if (Data.ProfileScreen.FormStateMode.Value != Data.OriginalProfileScreen.FormStateMode.Value)
            {
                Data.Scoreboard.ProfileScreenRemoveForProfileScreen(Data.ProfileScreen);
                Data.ScreenRemoved = true;
                OnProfileScreenChanged(new ProfileScreenSelector.ProfileScreenChangedEventArgs(ProfileScreenSelector.ProfileScreenChangeTypeEnum.Remove));
            }
        }

        private void ModeChecked(FormStateModeControls sender)
        {
            if (m_Loading)
                return;

            // Clicking the mode that is already stored changes nothing.
            if (sender.FormStateMode == Data.ProfileScreen.FormStateMode.Value)
                return;
            
            switch (sender.FormStateMode)
            {
                // Only Desktop asks the host first. On cancel, LoadFromProfileScreen rechecks the
                // radio for the mode still stored, so the UI matches the data.
                case global::GALRARIX.Scoreboard.FormState.FormStateModeEnum.Desktop:
                    ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs args = new ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs(false);
                    OnPositionUsingCoordinatesSelecting(args);
                    if (args.Cancel)
                    {
                        LoadFromProfileScreen();
                        return;
                    }
                    break;
            }
            
            // The value is written only after every check has passed. CheckCanContinue then
            // re-evaluates CanContinue.
            Data.ProfileScreen.FormStateMode.Value = sender.FormStateMode;
            CheckCanContinue();
        }


        public override bool CanContinue
        {
            get
            {
                // The step can continue only when the stored value is a defined member of the
                // enum, so an out-of-range number blocks it.
                return Enum.IsDefined(typeof(Scoreboard.FormState.FormStateModeEnum), Data.ProfileScreen.FormStateMode.Value);
            }
        }

        private class FormStateModeControls
        {
            private RadioButton _m_oSelectRadio;

            private RadioButton m_oSelectRadio
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                get
                {
                    return _m_oSelectRadio;
                }

                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    // A new delegate is built each time. The removal still works because delegate
                    // equality compares target and method.
                    var eventHandler = new EventHandler(m_oSelectRadio_Click);

                    if (_m_oSelectRadio != null)
                        _m_oSelectRadio.Click -= eventHandler;

                    _m_oSelectRadio = value;

                    if (_m_oSelectRadio != null)
                        _m_oSelectRadio.Click += eventHandler;
                }
            }
            private Label m_oDescriptionLabel;
            private Scoreboard.FormState.FormStateModeEnum m_lFormStateMode;

            public delegate void CheckedEventHandler(FormStateModeControls sender);
            private CheckedEventHandler CheckedEvent;
            public event CheckedEventHandler Checked
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    CheckedEvent = (CheckedEventHandler)Delegate.Combine(CheckedEvent, value);
                }

                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    CheckedEvent = (CheckedEventHandler)Delegate.Remove(CheckedEvent, value);
                }
            }

            
            public FormStateModeControls(RadioButton TheSelectRadio, Label TheDescriptionLabel, Scoreboard.FormState.FormStateModeEnum TheFormStateMode)
            {
                m_oSelectRadio = TheSelectRadio;
                m_oDescriptionLabel = TheDescriptionLabel;
                m_lFormStateMode = TheFormStateMode;
            }
            
            public Scoreboard.FormState.FormStateModeEnum FormStateMode
            {
                get
                {
                    return m_lFormStateMode;
                }
            }
            
            public bool IsChecked
            {
                get
                {
                    return m_oSelectRadio.Checked;
                }
                set
                {
                    m_oSelectRadio.Checked = value;
                }
            }

            /// <summary>
            /// Click also fires on an already-checked radio. Checked is raised only while the radio
            /// is checked, and ModeChecked drops same-mode repeats.
            /// </summary>
            private void m_oSelectRadio_Click(object sender, EventArgs e)
            {
                if (m_oSelectRadio.Checked)
                {
                    var eventHandler = CheckedEvent;
                    if (eventHandler != null)
                        eventHandler(this);
                }
            }
        }
    }
}
