namespace GALRARIX.Registration
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal class EnterPass : System.Windows.Forms.Form
	{
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		[System.Runtime.CompilerServices.AccessedThroughProperty("txtPasswordValue")]
		private System.Windows.Forms.MaskedTextBox _txtPasswordValue;
		[System.Runtime.CompilerServices.AccessedThroughProperty("cmdRegister")]
		private System.Windows.Forms.Button _cmdRegister;
		[System.Runtime.CompilerServices.AccessedThroughProperty("lblPasswordLabel")]
		private System.Windows.Forms.Label _lblPasswordLabel;
		[System.Runtime.CompilerServices.AccessedThroughProperty("lblMessage")]
		private System.Windows.Forms.Label _lblMessage;
		[System.Runtime.CompilerServices.AccessedThroughProperty("cmdCancel")]
		private System.Windows.Forms.Button _cmdCancel;
		[System.Runtime.CompilerServices.AccessedThroughProperty("tmrProcessing")]
		private System.Windows.Forms.Timer _tmrProcessing;
		[System.Runtime.CompilerServices.AccessedThroughProperty("lblProcessing")]
		private System.Windows.Forms.Label _lblProcessing;
		
		private RegMain m_oRegMain;
		private long m_lTickCount;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtPasswordValue = new System.Windows.Forms.MaskedTextBox();
			this.cmdRegister = new System.Windows.Forms.Button();
			this.lblPasswordLabel = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.tmrProcessing = new System.Windows.Forms.Timer(this.components);
			this.lblProcessing = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//txtPasswordValue
			//
			this.txtPasswordValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPasswordValue.Location = new System.Drawing.Point(141, 60);
			this.txtPasswordValue.Margin = new System.Windows.Forms.Padding(4);
			this.txtPasswordValue.Mask = ">AAAA-AAAA-AAAA-AAAA";
			this.txtPasswordValue.Name = "txtPasswordValue";
			this.txtPasswordValue.Size = new System.Drawing.Size(240, 22);
			this.txtPasswordValue.TabIndex = 2;
			this.txtPasswordValue.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			//
			//cmdRegister
			//
			this.cmdRegister.Enabled = false;
			this.cmdRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdRegister.Location = new System.Drawing.Point(389, 57);
			this.cmdRegister.Margin = new System.Windows.Forms.Padding(4);
			this.cmdRegister.Name = "cmdRegister";
			this.cmdRegister.Size = new System.Drawing.Size(104, 25);
			this.cmdRegister.TabIndex = 3;
			this.cmdRegister.Text = "&Register";
			this.cmdRegister.UseVisualStyleBackColor = true;
			//
			//lblPasswordLabel
			//
			this.lblPasswordLabel.AutoSize = true;
			this.lblPasswordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPasswordLabel.Location = new System.Drawing.Point(13, 63);
			this.lblPasswordLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblPasswordLabel.Name = "lblPasswordLabel";
			this.lblPasswordLabel.Size = new System.Drawing.Size(120, 16);
			this.lblPasswordLabel.TabIndex = 1;
			this.lblPasswordLabel.Text = "License password:";
			//
			//lblMessage
			//
			this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(12, 9);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(477, 40);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "Once you have received your license password from us, enter it below to license" + " this program on this computer.";
			//
			//cmdCancel
			//
			this.cmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancel.Location = new System.Drawing.Point(203, 99);
			this.cmdCancel.Margin = new System.Windows.Forms.Padding(4);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(100, 25);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			//
			//tmrProcessing
			//
			this.tmrProcessing.Interval = 500;
			//
			//lblProcessing
			//
			this.lblProcessing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblProcessing.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProcessing.Location = new System.Drawing.Point(12, 9);
			this.lblProcessing.Name = "lblProcessing";
			this.lblProcessing.Size = new System.Drawing.Size(482, 123);
			this.lblProcessing.TabIndex = 5;
			this.lblProcessing.Text = "Processing";
			this.lblProcessing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblProcessing.Visible = false;
			//
			//EnterPass
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(506, 141);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.txtPasswordValue);
			this.Controls.Add(this.cmdRegister);
			this.Controls.Add(this.lblPasswordLabel);
			this.Controls.Add(this.lblProcessing);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EnterPass";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EnterPass";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		internal virtual System.Windows.Forms.MaskedTextBox txtPasswordValue {
			get { return _txtPasswordValue; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_TextChanged = new System.EventHandler(this.txtPasswordValue_TextChanged);
				if (this._txtPasswordValue != null) {
					this._txtPasswordValue.TextChanged -= value_TextChanged;
				}
				this._txtPasswordValue = value;
				if (this._txtPasswordValue != null) {
					this._txtPasswordValue.TextChanged += value_TextChanged;
				}
			}
		}
		internal virtual System.Windows.Forms.Button cmdRegister {
			get { return _cmdRegister; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = new System.EventHandler(this.cmdRegister_Click);
				if (this._cmdRegister != null) {
					this._cmdRegister.Click -= value_Click;
				}
				this._cmdRegister = value;
				if (this._cmdRegister != null) {
					this._cmdRegister.Click += value_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.Label lblPasswordLabel {
			get { return _lblPasswordLabel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._lblPasswordLabel = value;
			}
		}
		internal virtual System.Windows.Forms.Label lblMessage {
			get { return _lblMessage; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._lblMessage = value;
			}
		}
		internal virtual System.Windows.Forms.Button cmdCancel {
			get { return _cmdCancel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = new System.EventHandler(this.cmdCancel_Click);
				if (this._cmdCancel != null) {
					this._cmdCancel.Click -= value_Click;
				}
				this._cmdCancel = value;
				if (this._cmdCancel != null) {
					this._cmdCancel.Click += value_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.Timer tmrProcessing {
			get { return _tmrProcessing; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Tick = new System.EventHandler(this.tmrProcessing_Tick);
				if (this._tmrProcessing != null) {
					this._tmrProcessing.Tick -= value_Tick;
				}
				this._tmrProcessing = value;
				if (this._tmrProcessing != null) {
					this._tmrProcessing.Tick += value_Tick;
				}
			}
		}
		internal virtual System.Windows.Forms.Label lblProcessing {
			get { return _lblProcessing; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._lblProcessing = value;
			}
		}
		
		public EnterPass(ref RegMain MyRegMain)
		{
			InitializeComponent();
			m_oRegMain = MyRegMain;
			if (m_oRegMain != null) {
				this.Text = m_oRegMain.ProgramName + " - Enter License Password";
				if (m_oRegMain.Icon != null) {
					this.Icon = m_oRegMain.Icon;
				}
			}
		}
		
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}
		
		private void cmdRegister_Click(object sender, System.EventArgs e)
		{
			this.Enabled = false;
			m_lTickCount = 0;
			UpdateProcessing();
			lblProcessing.Visible = true;
			lblProcessing.BringToFront();
			tmrProcessing.Enabled = true;
		}
		
		private void DoRegResult()
		{
			GALRARIX.Common.LinkLabelBuilder oBuilder = new GALRARIX.Common.LinkLabelBuilder();
			string sPassword = txtPasswordValue.Text;
			System.DateTime dExpirationDate = default(System.DateTime);
			
			foreach (long lProgramCode in m_oRegMain.ProgramCodes) {
				string sSerialNumber = m_oRegMain.get_ComputerSerialNumber(lProgramCode);
				RegEncrypt.CheckPasswordEnum eResult = RegEncrypt.CheckPassword(ref sSerialNumber, ref sPassword, ref dExpirationDate);
				
				if (eResult == RegEncrypt.CheckPasswordEnum.FailLuhn) {
					ShowRegResult("Invalid Password", "The password entered is not valid.  Please correct and try again.");
					return;
				}
				if (eResult != RegEncrypt.CheckPasswordEnum.Success) {
					continue;
				}
				
				System.DateTime dNow = System.DateTime.Now;
				if (!RegEncrypt.CheckExpirationDate(ref dExpirationDate, ref dNow)) {
					ShowRegResult("Expired Password", "The password entered has expired.  Please correct or purchase a new password.");
					return;
				}
				
				m_oRegMain.set_ComputerPassword(lProgramCode, sPassword);
				m_oRegMain.DongleCacheClear();
				RegMain.RegistrationStatusEnum eStatus = m_oRegMain.get_RegistrationStatus(0L);
				if (eStatus == RegMain.RegistrationStatusEnum.RegisteredUnlimited || eStatus == RegMain.RegistrationStatusEnum.RegisteredLimited) {
					ShowRegResult("Registration Successful", "Your registration has been successful.");
					this.Hide();
					return;
				}
				ShowRegResult("Incorrect Password", "The entered password is not valid.");
				return;
			}
			
			RegMain.CheckPreviousVersionRegistrationResult oPrevious = m_oRegMain.CheckPreviousVersionPassword(sPassword);
			if (oPrevious.IsRegistered) {
				oBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment(
					"The password you entered was not accepted because it is for version " + oPrevious.VersionNumber +
					" and you are currently running version " + m_oRegMain.ProgramVersion.Major +
					".\r\n\r\nTo use " + m_oRegMain.ProgramName +
					" without interruption, please purchase a license for version " + m_oRegMain.ProgramVersion.Major + "."));
				if (string.IsNullOrEmpty(m_oRegMain.PreviousVersionDownloadUrl)) {
					oBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("  To go back to version " + oPrevious.VersionNumber + ", install that version."));
				}
				else {
					oBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("  To go back to version " + oPrevious.VersionNumber + ", download it "));
					oBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("here", m_oRegMain.PreviousVersionDownloadUrl));
					oBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment("."));
				}
				ShowRegResult("Incorrect Password", oBuilder);
				return;
			}
			
			ShowRegResult("Incorrect Password", "The password entered is not valid for this program on this computer.  Please make sure that the password is for this program on this computer and try again.");
		}
		
		private void ShowRegResult(string Title, string Message)
		{
			GALRARIX.Common.LinkLabelBuilder oBuilder = new GALRARIX.Common.LinkLabelBuilder();
			oBuilder.AddSegment(new GALRARIX.Common.LinkLabelBuilder.Segment(Message));
			ShowRegResult(Title, oBuilder);
		}
		
		private void ShowRegResult(string Title, GALRARIX.Common.LinkLabelBuilder MessageBuilder)
		{
			DialogLinkLabel oDialog = new DialogLinkLabel(Title, MessageBuilder);
			oDialog.Icon = this.Icon;
			oDialog.ShowDialog(this);
			oDialog.Dispose();
		}
		
		private void txtPasswordValue_TextChanged(object sender, System.EventArgs e)
		{
			cmdRegister.Enabled = txtPasswordValue.Text.Replace(" ", "").Length == 16;
		}
		
		private void tmrProcessing_Tick(object sender, System.EventArgs e)
		{
			UpdateProcessing();
		}
		
		private void UpdateProcessing()
		{
			string sDots = "";
			
			m_lTickCount = checked(m_lTickCount + 1);
			if (m_lTickCount >= 10) {
				tmrProcessing.Enabled = false;
				DoRegResult();
				this.Enabled = true;
				lblProcessing.Visible = false;
				return;
			}
			
			long lDotCount = (m_lTickCount - 1) % 3 + 1;
			sDots = sDots.PadRight((int)lDotCount, '.');
			lblProcessing.Text = "Processing" + sDots;
		}
	}
}
