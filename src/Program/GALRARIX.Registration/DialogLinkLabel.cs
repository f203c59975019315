/*
 * A fixed-size, centered dialog with no control box that shows a caller-given title, a link label
 * message filled in by a LinkLabelBuilder, and an OK button. Clicking OK sets the dialog result to
 * OK and closes the dialog. Clicking a link whose data is a string passes that string to
 * Process.Start.
 */
using System.Windows.Forms;
using System;
using Microsoft.VisualBasic;
using GALRARIX.Common;
using System.Runtime.CompilerServices;

namespace GALRARIX.Registration {
    internal partial class DialogLinkLabel : System.Windows.Forms.Form {

        public DialogLinkLabel(string Title, LinkLabelBuilder MessageBuilder) {

            // This call must come first because it creates lblMessage for the builder to fill, and
            // it assigns both controls through the properties whose setters attach the click
            // handlers.
            InitializeComponent();

            this.Text = Title;
            MessageBuilder.ApplyToLinkLabel(this.lblMessage);
        }

        // CLOSE FORM
        [AccessedThroughProperty("btnOk")]
        private Button _btnOk;

        internal virtual Button btnOk {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return this._btnOk;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = this.btnOK_Click;
                // Detaching from the old button before taking the new one stops a replaced button
                // from still closing the dialog.
                if ((this._btnOk != null)) {
                    this._btnOk.Click -= handler;
                }
                this._btnOk = value;
                if ((this._btnOk != null)) {
                    this._btnOk.Click += handler;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // MESSAGE
        [AccessedThroughProperty("lblMessage")]
        private LinkLabel _lblMessage;

        internal virtual LinkLabel lblMessage {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return this._lblMessage;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                LinkLabelLinkClickedEventHandler handler = this.lblMessage_LinkClicked;
                if ((this._lblMessage != null)) {
                    this._lblMessage.LinkClicked -= handler;
                }
                this._lblMessage = value;
                if ((this._lblMessage != null)) {
                    this._lblMessage.LinkClicked += handler;
                }
            }
        }




        private void lblMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Links that carry no data or non-string data are ignored.
            if (e.Link.LinkData is string) {
                string Target = ((string)e.Link.LinkData);
                System.Diagnostics.Process.Start(Target);
            }
        }
    }
}
