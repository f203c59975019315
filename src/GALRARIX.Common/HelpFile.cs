/*
 * Shows one help window for a program and reuses it until it is disposed. It also re-raises the
 * window's purchase-information clicks as this object's own event. The constructor stores the
 * icon, program name and help file path, which are used whenever a new window is created. Every
 * public Show overload funnels into the private rectangle overload. That overload creates the
 * window if needed, restores it from minimized, centers it over the owner's bounds unless
 * maximized, and focuses it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.Common
{
    class HelpFile
    {
        private string mHelpFileFullPath = "";
        private string mProgramName = "";
        private System.Drawing.Icon mIconPicture;
        private frmHelpForm _mHelpForm;

        /// <summary>
        /// The setter unhooks the handler from the old window before hooking the new one. Only the
        /// current window's clicks reach PurchaseInformationClicked.
        /// </summary>
        private frmHelpForm mHelpForm
        {
            get
            {
                return _mHelpForm;
            }
            set
            {
                frmHelpForm.PurchaseInformationClickedEventHandler handler = mHelpForm_PurchaseInformationClicked;
                if (_mHelpForm != null)
                {
                    _mHelpForm.PurchaseInformationClicked -= handler;
                }
                _mHelpForm = value;
                if (_mHelpForm != null)
                {
                    _mHelpForm.PurchaseInformationClicked += handler;
                }
            }
        }

        public delegate void PurchaseInformationClickedEventHandler(HelpFile sender, IWin32Window SourceForm);

        private PurchaseInformationClickedEventHandler PurchaseInformationClickedEvent;
        /// <summary>
        /// Subscriptions are combined into and removed from the private delegate field. Removing a
        /// handler that was never added leaves the list unchanged.
        /// </summary>
        public event PurchaseInformationClickedEventHandler PurchaseInformationClicked
        {
            add
            {
                PurchaseInformationClickedEvent = (PurchaseInformationClickedEventHandler)System.Delegate.Combine(PurchaseInformationClickedEvent, value);

            }
            remove
            {
                PurchaseInformationClickedEvent = (PurchaseInformationClickedEventHandler)System.Delegate.Remove(PurchaseInformationClickedEvent, value);

            }
        }


        public HelpFile(System.Drawing.Icon IconPicture, string ProgramName, string HelpFileFullPath)
        {
            mHelpFileFullPath = HelpFileFullPath;
            mProgramName = ProgramName;
            mIconPicture = IconPicture;
        }

        public void Show(Form OwnerForm)
        {
            Show(OwnerForm, false);
        }

        /// <summary>
        /// The purchase-information flag is used only when a new window is built. An already open
        /// window keeps the flag it was created with.
        /// </summary>
        public void Show(Form OwnerForm, bool ShowPurchaseInformation)
        {
            Show(OwnerForm.Bounds, ShowPurchaseInformation);
        }

        public void Show(FormWrapper OwnerForm)
        {
            Show(OwnerForm, false);
        }

        public void Show(FormWrapper OwnerForm, bool ShowPurchaseInformation)
        {
            Show(OwnerForm.Bounds, ShowPurchaseInformation);
        }

        private void Show(System.Drawing.Rectangle OwnerBounds, bool ShowPurchaseInformation)
        {
            // A window the user has closed is disposed, so a fresh one is built instead of showing
            // a dead form.
            if (Information.IsNothing(mHelpForm) || mHelpForm.IsDisposed)
            {
                mHelpForm = new frmHelpForm(mHelpFileFullPath, mProgramName, mIconPicture, ShowPurchaseInformation);
            }
            mHelpForm.Show();
            if (mHelpForm.WindowState == FormWindowState.Minimized)
            {
                mHelpForm.WindowState = FormWindowState.Normal;
            }
            // Centering is skipped for a maximized window because its size and position are set by
            // the screen.
            if (mHelpForm.WindowState != FormWindowState.Maximized)
            {
                CommonFunctions.CenterFormInParentBounds(mHelpForm, OwnerBounds);
            }

            mHelpForm.Focus();

        }

        private void mHelpForm_PurchaseInformationClicked(frmHelpForm sender)
        {
            // The delegate is copied to a local first. A handler removed between the null check
            // and the call cannot then cause a null invocation. The help window is passed on as
            // the source form.
            var ev = PurchaseInformationClickedEvent;
            if (ev != null)
            {
                ev(this, sender);
            }
        }
    }
}
