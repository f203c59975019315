namespace GALRARIX.NetworkScoreboard
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    partial class ctlProfileScreenWizardStep4
    {

        private System.ComponentModel.IContainer components;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        override protected void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.pnlScroll = new System.Windows.Forms.Panel();
            this.tlpFormStateModes = new System.Windows.Forms.TableLayoutPanel();
            this.rbInteractive = new System.Windows.Forms.RadioButton();
            this.lblInteractive = new System.Windows.Forms.Label();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.rbDisplay = new System.Windows.Forms.RadioButton();
            this.rbDesktop = new System.Windows.Forms.RadioButton();
            this.lblDesktop = new System.Windows.Forms.Label();
            this.lblHeading = new System.Windows.Forms.Label();
            this.pnlScroll.SuspendLayout();
            this.tlpFormStateModes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScroll
            // 
            this.pnlScroll.AutoScroll = true;
            this.pnlScroll.BackColor = System.Drawing.SystemColors.Window;
            this.pnlScroll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlScroll.Controls.Add(this.tlpFormStateModes);
            this.pnlScroll.Location = new System.Drawing.Point(0, 16);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.Size = new System.Drawing.Size(643, 214);
            this.pnlScroll.TabIndex = 3;
            // 
            // tlpFormStateModes
            // 
            this.tlpFormStateModes.AutoSize = true;
            this.tlpFormStateModes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpFormStateModes.ColumnCount = 2;
            this.tlpFormStateModes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFormStateModes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFormStateModes.Controls.Add(this.rbInteractive, 0, 0);
            this.tlpFormStateModes.Controls.Add(this.lblInteractive, 1, 0);
            this.tlpFormStateModes.Controls.Add(this.lblDisplay, 1, 1);
            this.tlpFormStateModes.Controls.Add(this.rbDisplay, 0, 1);
            this.tlpFormStateModes.Controls.Add(this.rbDesktop, 0, 2);
            this.tlpFormStateModes.Controls.Add(this.lblDesktop, 1, 2);
            this.tlpFormStateModes.Location = new System.Drawing.Point(59, 34);
            this.tlpFormStateModes.Name = "tlpFormStateModes";
            this.tlpFormStateModes.RowCount = 3;
            this.tlpFormStateModes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFormStateModes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFormStateModes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFormStateModes.Size = new System.Drawing.Size(501, 118);
            this.tlpFormStateModes.TabIndex = 0;
            // 
            // rbInteractive
            // 
            this.rbInteractive.AutoSize = true;
            this.rbInteractive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbInteractive.Location = new System.Drawing.Point(0, 0);
            this.rbInteractive.Margin = new System.Windows.Forms.Padding(0);
            this.rbInteractive.Name = "rbInteractive";
            this.rbInteractive.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.rbInteractive.Size = new System.Drawing.Size(86, 33);
            this.rbInteractive.TabIndex = 4;
            this.rbInteractive.TabStop = true;
            this.rbInteractive.Text = "Interactive";
            this.rbInteractive.UseVisualStyleBackColor = true;
            // 
            // lblInteractive
            // 
            this.lblInteractive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInteractive.AutoSize = true;
            this.lblInteractive.Location = new System.Drawing.Point(129, 3);
            this.lblInteractive.Margin = new System.Windows.Forms.Padding(15, 3, 0, 3);
            this.lblInteractive.MaximumSize = new System.Drawing.Size(385, 0);
            this.lblInteractive.Name = "lblInteractive";
            this.lblInteractive.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.lblInteractive.Size = new System.Drawing.Size(360, 29);
            this.lblInteractive.TabIndex = 5;
            this.lblInteractive.Text = "Allow me to size and position the window on the computer using my mouse.";
            // 
            // lblDisplay
            // 
            this.lblDisplay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDisplay.AutoSize = true;
            this.lblDisplay.Location = new System.Drawing.Point(129, 38);
            this.lblDisplay.Margin = new System.Windows.Forms.Padding(15, 3, 0, 3);
            this.lblDisplay.MaximumSize = new System.Drawing.Size(385, 0);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.lblDisplay.Size = new System.Drawing.Size(372, 42);
            this.lblDisplay.TabIndex = 1;
            this.lblDisplay.Text = "Allow me to choose a display connected to the computer, then choose a size and lo" + "cation on that display.";
            // 
            // rbDisplay
            // 
            this.rbDisplay.AutoSize = true;
            this.rbDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDisplay.Location = new System.Drawing.Point(0, 35);
            this.rbDisplay.Margin = new System.Windows.Forms.Padding(0);
            this.rbDisplay.Name = "rbDisplay";
            this.rbDisplay.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.rbDisplay.Size = new System.Drawing.Size(114, 33);
            this.rbDisplay.TabIndex = 0;
            this.rbDisplay.TabStop = true;
            this.rbDisplay.Text = "Specific display";
            this.rbDisplay.UseVisualStyleBackColor = true;
            // 
            // rbDesktop
            // 
            this.rbDesktop.AutoSize = true;
            this.rbDesktop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDesktop.Location = new System.Drawing.Point(0, 83);
            this.rbDesktop.Margin = new System.Windows.Forms.Padding(0);
            this.rbDesktop.Name = "rbDesktop";
            this.rbDesktop.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.rbDesktop.Size = new System.Drawing.Size(107, 33);
            this.rbDesktop.TabIndex = 2;
            this.rbDesktop.TabStop = true;
            this.rbDesktop.Text = "Entire desktop";
            this.rbDesktop.UseVisualStyleBackColor = true;
            // 
            // lblDesktop
            // 
            this.lblDesktop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDesktop.AutoSize = true;
            this.lblDesktop.Location = new System.Drawing.Point(129, 86);
            this.lblDesktop.Margin = new System.Windows.Forms.Padding(15, 3, 0, 3);
            this.lblDesktop.MaximumSize = new System.Drawing.Size(385, 0);
            this.lblDesktop.Name = "lblDesktop";
            this.lblDesktop.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.lblDesktop.Size = new System.Drawing.Size(351, 29);
            this.lblDesktop.TabIndex = 3;
            this.lblDesktop.Text = "Allow me to choose a size and location on the computer’s entire desktop.";
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(292, 13);
            this.lblHeading.TabIndex = 2;
            this.lblHeading.Text = "Choose how you would like to position the screen:";
            // 
            // ctlProfileScreenWizardStep4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlScroll);
            this.Controls.Add(this.lblHeading);
            this.Name = "ctlProfileScreenWizardStep4";
            this.pnlScroll.ResumeLayout(false);
            this.pnlScroll.PerformLayout();
            this.tlpFormStateModes.ResumeLayout(false);
            this.tlpFormStateModes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private global::System.Windows.Forms.Panel _pnlScroll;

        internal virtual global::System.Windows.Forms.Panel pnlScroll
        {
            get
            {
                return _pnlScroll;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnlScroll = value;
            }
        }
        private global::System.Windows.Forms.TableLayoutPanel _tlpFormStateModes;

        internal virtual global::System.Windows.Forms.TableLayoutPanel tlpFormStateModes
        {
            get
            {
                return _tlpFormStateModes;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tlpFormStateModes = value;
            }
        }
        private global::System.Windows.Forms.Label _lblHeading;

        internal virtual global::System.Windows.Forms.Label lblHeading
        {
            get
            {
                return _lblHeading;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblHeading = value;
            }
        }
        private global::System.Windows.Forms.RadioButton _rbDisplay;

        internal virtual global::System.Windows.Forms.RadioButton rbDisplay
        {
            get
            {
                return _rbDisplay;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rbDisplay = value;
            }
        }
        private global::System.Windows.Forms.Label _lblDisplay;

        internal virtual global::System.Windows.Forms.Label lblDisplay
        {
            get
            {
                return _lblDisplay;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDisplay = value;
            }
        }
        private global::System.Windows.Forms.RadioButton _rbInteractive;

        internal virtual global::System.Windows.Forms.RadioButton rbInteractive
        {
            get
            {
                return _rbInteractive;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rbInteractive = value;
            }
        }
        private global::System.Windows.Forms.Label _lblInteractive;

        internal virtual global::System.Windows.Forms.Label lblInteractive
        {
            get
            {
                return _lblInteractive;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblInteractive = value;
            }
        }
        private global::System.Windows.Forms.RadioButton _rbDesktop;

        internal virtual global::System.Windows.Forms.RadioButton rbDesktop
        {
            get
            {
                return _rbDesktop;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rbDesktop = value;
            }
        }
        private global::System.Windows.Forms.Label _lblDesktop;

        internal virtual global::System.Windows.Forms.Label lblDesktop
        {
            get
            {
                return _lblDesktop;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDesktop = value;
            }
        }
    }
}
