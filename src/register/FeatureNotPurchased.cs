/*
 * Shows the dialog that appears when a feature is turned on that the license does not cover, and
 * stores the user's choice in a field the caller reads through UserAction after the form closes.
 * The choice starts as Enable. Only the Cancel path changes it to Disable. Once the form is
 * visible, a one-second timer polls the registration object and closes the form with Enable when a
 * licensed status appears. The purchase button pauses that polling while the registration info is
 * open.
 */
namespace GALRARIX.Registration
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    [DesignerGenerated]
    internal class FeatureNotPurchased : Form
    {
        // Fields
        private IContainer components;
        internal Button btnPurchaseInfo;
        internal Button btnCancel;
        internal Button btnContinue;
        internal Label lblMessage;
        internal Label lblContinue;
        internal Label lblCancel;
        internal Label lblPurchaseInfo;
        internal TableLayoutPanel tlpMain;
        internal Timer tmrDongleCheck;
        private RegMain m_oRegMain;
        private long m_lMinProgramCode;
        private string m_sFeatureName;
        private RegMain.FeatureStateReturn m_lUserAction;
        private bool m_bInDongleCheck;

        // Methods
        public FeatureNotPurchased(ref RegMain MyRegMain, long ProgramCode, ref string FeatureName)
        {
            this.Shown += new EventHandler(this.FeatureNotPurchased_Shown);
            // Default result: no path other than btnCancel_Click sets Disable, so every other
            // close reports Enable.
            this.m_lUserAction = RegMain.FeatureStateReturn.Enable;
            this.InitializeComponent();
            this.m_oRegMain = MyRegMain;
            this.m_lMinProgramCode = ProgramCode;
            this.m_sFeatureName = FeatureName;
            // The title and icon come from the registration object only when one is passed;
            // otherwise the designer's defaults stay.
            if (this.m_oRegMain != null)
            {
                this.Text = this.m_oRegMain.ProgramName + " - " + this.m_sFeatureName;
                if (this.m_oRegMain.Icon != null)
                {
                    this.Icon = this.m_oRegMain.Icon;
                }
            }
            // These lines replace the designer's sample text with the real feature name.
            // UseMnemonic is off on these labels, so an ampersand in the name shows literally
            // instead of becoming an access key.
            this.lblMessage.Text = "You have enabled the " + this.m_sFeatureName + " feature, but this feature is not included in your purchased license.";
            this.lblContinue.Text = "Enable the " + this.m_sFeatureName + " feature and switch to trial mode";
            this.lblCancel.Text = "Do not enable the " + this.m_sFeatureName + " feature";
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnPurchaseInfo = new Button();
            this.btnCancel = new Button();
            this.btnContinue = new Button();
            this.lblMessage = new Label();
            this.lblContinue = new Label();
            this.lblCancel = new Label();
            this.lblPurchaseInfo = new Label();
            this.tlpMain = new TableLayoutPanel();
            this.tmrDongleCheck = new Timer(this.components);
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();

            this.btnPurchaseInfo.Anchor = AnchorStyles.Left;
            this.btnPurchaseInfo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPurchaseInfo.Location = new Point(18, 179);
            this.btnPurchaseInfo.Margin = new Padding(3, 6, 6, 6);
            this.btnPurchaseInfo.Name = "btnPurchaseInfo";
            this.btnPurchaseInfo.Size = new Size(149, 25);
            this.btnPurchaseInfo.TabIndex = 5;
            this.btnPurchaseInfo.Text = "&Purchase / License";
            this.btnPurchaseInfo.UseVisualStyleBackColor = true;
            this.btnPurchaseInfo.Click += new EventHandler(this.btnPurchaseInfo_Click);

            this.btnCancel.Anchor = AnchorStyles.Left;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(18, 122);
            this.btnCancel.Margin = new Padding(3, 6, 6, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(149, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.btnContinue.Anchor = AnchorStyles.Left;
            this.btnContinue.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnContinue.Location = new Point(18, 85);
            this.btnContinue.Margin = new Padding(3, 6, 6, 6);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new Size(149, 25);
            this.btnContinue.TabIndex = 1;
            this.btnContinue.Text = "&Enable Feature";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);

            this.lblMessage.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lblMessage, 2);
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMessage.Location = new Point(18, 21);
            this.lblMessage.Margin = new Padding(3, 6, 3, 6);
            this.lblMessage.MaximumSize = new Size(650, 1000);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(641, 32);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "You enabled the Controller Screen feature, but this feature is not included in your purchased license.";
            this.lblMessage.UseMnemonic = false;

            this.lblContinue.Anchor = AnchorStyles.Left;
            this.lblContinue.AutoSize = true;
            this.lblContinue.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblContinue.Location = new Point(176, 89);
            this.lblContinue.Name = "lblContinue";
            this.lblContinue.Size = new Size(363, 16);
            this.lblContinue.TabIndex = 2;
            this.lblContinue.Text = "Enable the Controller Screen feature and switch to trial mode";
            this.lblContinue.UseMnemonic = false;

            this.lblCancel.Anchor = AnchorStyles.Left;
            this.lblCancel.AutoSize = true;
            this.lblCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCancel.Location = new Point(176, 126);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new Size(263, 16);
            this.lblCancel.TabIndex = 4;
            this.lblCancel.Text = "Do not enable the Controller Screen feature";
            this.lblCancel.UseMnemonic = false;

            this.lblPurchaseInfo.Anchor = AnchorStyles.Left;
            this.lblPurchaseInfo.AutoSize = true;
            this.lblPurchaseInfo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPurchaseInfo.Location = new Point(176, 183);
            this.lblPurchaseInfo.Name = "lblPurchaseInfo";
            this.lblPurchaseInfo.Size = new Size(387, 16);
            this.lblPurchaseInfo.TabIndex = 6;
            this.lblPurchaseInfo.Text = "Purchase a license or enter a password that includes this feature";
            this.lblPurchaseInfo.UseMnemonic = false;

            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.Controls.Add(this.lblMessage, 0, 0);
            this.tlpMain.Controls.Add(this.btnContinue, 0, 2);
            this.tlpMain.Controls.Add(this.lblPurchaseInfo, 1, 5);
            this.tlpMain.Controls.Add(this.lblContinue, 1, 2);
            this.tlpMain.Controls.Add(this.lblCancel, 1, 3);
            this.tlpMain.Controls.Add(this.btnPurchaseInfo, 0, 5);
            this.tlpMain.Controls.Add(this.btnCancel, 0, 3);
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new Padding(15);
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tlpMain.Size = new Size(677, 225);
            this.tlpMain.TabIndex = 0;

            this.tmrDongleCheck.Interval = 1000;
            this.tmrDongleCheck.Tick += new EventHandler(this.tmrDongleCheck_Tick);

            this.AcceptButton = this.btnContinue;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(667, 262);
            this.ControlBox = false;
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeatureNotPurchased";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FeatureNotPurchased";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            this.m_lUserAction = RegMain.FeatureStateReturn.Enable;
            this.Close();
        }

        /// <summary>
        /// Escape also ends up here, because btnCancel is the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.m_lUserAction = RegMain.FeatureStateReturn.Disable;
            this.Close();
        }

        private void btnPurchaseInfo_Click(object sender, EventArgs e)
        {
            // The timer is stopped so no tick runs status checks or closes this form while the
            // registration dialog is open.
            this.tmrDongleCheck.Enabled = false;
            this.m_oRegMain.ShowRegInfo();
            // Status is read again after the dialog, where a license may have been entered. Either
            // registered status, limited or unlimited, closes with Enable; any other status
            // resumes polling.
            RegMain.RegistrationStatusEnum status = this.m_oRegMain.get_RegistrationStatus(this.m_lMinProgramCode);
            if ((status == RegMain.RegistrationStatusEnum.RegisteredUnlimited) | (status == RegMain.RegistrationStatusEnum.RegisteredLimited))
            {
                this.m_lUserAction = RegMain.FeatureStateReturn.Enable;
                this.Close();
            }
            else
            {
                this.tmrDongleCheck.Enabled = true;
            }
        }

        private void tmrDongleCheck_Tick(object sender, EventArgs e)
        {
            // MsgBox runs its own message loop, so more ticks can fire while it is open; this flag
            // makes them return at once.
            if (this.m_bInDongleCheck)
            {
                return;
            }
            this.m_bInDongleCheck = true;
            // The cache is cleared on every tick, so each one-second poll asks RegMain for a fresh
            // status.
            this.m_oRegMain.DongleCacheClear();
            RegMain.RegistrationStatusEnum status = this.m_oRegMain.get_RegistrationStatus(this.m_lMinProgramCode);
            if ((status == RegMain.RegistrationStatusEnum.RegisteredUnlimited) | (status == RegMain.RegistrationStatusEnum.RegisteredLimited))
            {
                Interaction.MsgBox("The USB key that you inserted is licensed for this program.", MsgBoxStyle.Information, "USB Key Inserted");
                this.m_lUserAction = RegMain.FeatureStateReturn.Enable;
                this.Close();
            }
            this.m_bInDongleCheck = false;
        }

        private void FeatureNotPurchased_Shown(object sender, EventArgs e)
        {
            // Polling starts here rather than in the constructor, so no check runs before the
            // dialog is visible.
            this.tmrDongleCheck.Enabled = true;
        }

        // Properties
        public RegMain.FeatureStateReturn UserAction
        {
            // The caller reads this after the form closes; it holds Enable unless Cancel was
            // chosen.
            get
            {
                return this.m_lUserAction;
            }
        }
    }
}
