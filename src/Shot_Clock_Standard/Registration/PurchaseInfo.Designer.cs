namespace GALRARIX.Registration
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [DesignerGenerated()]
    internal partial class PurchaseInfo : Form
    {
//Form overrides dispose to clean up the component list.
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

//Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        [AccessedThroughProperty("tlpLayout")]
        private TableLayoutPanel _tlpLayout;
        [AccessedThroughProperty("lblDongleInfo")]
        private Label _lblDongleInfo;
        [AccessedThroughProperty("cmdClose")]
        private Button _cmdClose;
        [AccessedThroughProperty("cmdRegInfo")]
        private Button _cmdRegInfo;
        [AccessedThroughProperty("tmrDongleCheck")]
        private Timer _tmrDongleCheck;
        [AccessedThroughProperty("lblAdditionalMessage")]
        private Label _lblAdditionalMessage;
        [AccessedThroughProperty("lblMessage2")]
        private LinkLabel _lblMessage2;
        [AccessedThroughProperty("lblMessage1")]
        private LinkLabel _lblMessage1;
        [AccessedThroughProperty("ctlFeaturesNotPurchased")]
        private FeatureListDisable _ctlFeaturesNotPurchased;

//NOTE: The following procedure is required by the Windows Form Designer
//It can be modified using the Windows Form Designer.  
//Do not modify it using the code editor.
		[DebuggerStepThrough()]
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
			this.lblMessage1 = new System.Windows.Forms.LinkLabel();
			this.lblDongleInfo = new System.Windows.Forms.Label();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdRegInfo = new System.Windows.Forms.Button();
			this.lblAdditionalMessage = new System.Windows.Forms.Label();
			this.lblMessage2 = new System.Windows.Forms.LinkLabel();
			this.ctlFeaturesNotPurchased = new FeatureListDisable();
			this.tmrDongleCheck = new System.Windows.Forms.Timer(this.components);
			this.tlpLayout.SuspendLayout();
			this.SuspendLayout();
			//
			//tlpLayout
			//
			this.tlpLayout.AutoSize = true;
			this.tlpLayout.ColumnCount = 3;
			this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpLayout.Controls.Add(this.lblMessage1, 0, 0);
			this.tlpLayout.Controls.Add(this.lblDongleInfo, 0, 3);
			this.tlpLayout.Controls.Add(this.cmdClose, 2, 6);
			this.tlpLayout.Controls.Add(this.cmdRegInfo, 0, 6);
			this.tlpLayout.Controls.Add(this.lblAdditionalMessage, 0, 4);
			this.tlpLayout.Controls.Add(this.lblMessage2, 0, 2);
			this.tlpLayout.Controls.Add(this.ctlFeaturesNotPurchased, 0, 1);
			this.tlpLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpLayout.Location = new System.Drawing.Point(0, 0);
			this.tlpLayout.Name = "tlpLayout";
			this.tlpLayout.Padding = new System.Windows.Forms.Padding(15);
			this.tlpLayout.RowCount = 7;
			//Rows are heights are defined in RowStyles in the order that they're added.  Its
			//safe to not specify sizes because no row is defined as filling all the remaining
			//space, so the TableLayoutPanel will perform its default action for unsized rows,
			//which is size it to contain the largest control.
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40));
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20));
			this.tlpLayout.Size = new System.Drawing.Size(564, 301);
			this.tlpLayout.TabIndex = 0;
			//
			//lblMessage1
			//
			this.lblMessage1.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblMessage1.AutoSize = true;
			this.tlpLayout.SetColumnSpan(this.lblMessage1, 3);
			this.lblMessage1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblMessage1.Location = new System.Drawing.Point(18, 21);
			this.lblMessage1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.lblMessage1.MaximumSize = new System.Drawing.Size(540, 1000);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.Size = new System.Drawing.Size(528, 16);
			this.lblMessage1.TabIndex = 3;
			this.lblMessage1.TabStop = true;
			this.lblMessage1.Text = "Message 1";
			this.lblMessage1.UseMnemonic = false;
			//
			//lblDongleInfo
			//
			this.lblDongleInfo.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblDongleInfo.AutoSize = true;
			this.tlpLayout.SetColumnSpan(this.lblDongleInfo, 3);
			this.lblDongleInfo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblDongleInfo.Location = new System.Drawing.Point(18, 118);
			this.lblDongleInfo.Margin = new System.Windows.Forms.Padding(3, 20, 3, 0);
			this.lblDongleInfo.MaximumSize = new System.Drawing.Size(540, 1000);
			this.lblDongleInfo.Name = "lblDongleInfo";
			this.lblDongleInfo.Size = new System.Drawing.Size(528, 16);
			this.lblDongleInfo.TabIndex = 6;
			this.lblDongleInfo.Text = "If you have a USB license key, please insert it now.";
			this.lblDongleInfo.UseMnemonic = false;
			//
			//cmdClose
			//
			this.cmdClose.Anchor = AnchorStyles.Right;
			this.cmdClose.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdClose.Location = new System.Drawing.Point(440, 227);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(106, 42);
			this.cmdClose.TabIndex = 2;
			this.cmdClose.Text = "&Close";
			this.cmdClose.UseVisualStyleBackColor = true;
			//
			//cmdRegInfo
			//
			this.cmdRegInfo.Anchor = AnchorStyles.Left;
			this.cmdRegInfo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdRegInfo.Location = new System.Drawing.Point(18, 227);
			this.cmdRegInfo.Name = "cmdRegInfo";
			this.cmdRegInfo.Size = new System.Drawing.Size(168, 42);
			this.cmdRegInfo.TabIndex = 0;
			this.cmdRegInfo.Text = "&Purchase / License";
			this.cmdRegInfo.UseVisualStyleBackColor = true;
			//
			//lblAdditionalMessage
			//
			this.lblAdditionalMessage.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblAdditionalMessage.AutoSize = true;
			this.tlpLayout.SetColumnSpan(this.lblAdditionalMessage, 3);
			this.lblAdditionalMessage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblAdditionalMessage.Location = new System.Drawing.Point(18, 154);
			this.lblAdditionalMessage.Margin = new System.Windows.Forms.Padding(3, 20, 3, 0);
			this.lblAdditionalMessage.MaximumSize = new System.Drawing.Size(540, 1000);
			this.lblAdditionalMessage.Name = "lblAdditionalMessage";
			this.lblAdditionalMessage.Size = new System.Drawing.Size(528, 16);
			this.lblAdditionalMessage.TabIndex = 7;
			this.lblAdditionalMessage.Text = "Additional Message";
			this.lblAdditionalMessage.UseMnemonic = false;
			this.lblAdditionalMessage.Visible = false;
			//
			//lblMessage2
			//
			this.lblMessage2.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblMessage2.AutoSize = true;
			this.tlpLayout.SetColumnSpan(this.lblMessage2, 3);
			this.lblMessage2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblMessage2.Location = new System.Drawing.Point(18, 82);
			this.lblMessage2.Margin = new System.Windows.Forms.Padding(3, 20, 3, 0);
			this.lblMessage2.MaximumSize = new System.Drawing.Size(540, 1000);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.Size = new System.Drawing.Size(528, 16);
			this.lblMessage2.TabIndex = 5;
			this.lblMessage2.TabStop = true;
			this.lblMessage2.Text = "Message 2";
			this.lblMessage2.UseMnemonic = false;
			//
			//ctlFeaturesNotPurchased
			//
			this.ctlFeaturesNotPurchased.AutoSize = true;
			this.ctlFeaturesNotPurchased.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tlpLayout.SetColumnSpan(this.ctlFeaturesNotPurchased, 3);
			this.ctlFeaturesNotPurchased.Icon = null;
			this.ctlFeaturesNotPurchased.Location = new System.Drawing.Point(45, 40);
			this.ctlFeaturesNotPurchased.Margin = new System.Windows.Forms.Padding(30, 3, 0, 0);
			this.ctlFeaturesNotPurchased.Name = "ctlFeaturesNotPurchased";
			this.ctlFeaturesNotPurchased.Size = new System.Drawing.Size(141, 22);
			this.ctlFeaturesNotPurchased.TabIndex = 4;
			this.ctlFeaturesNotPurchased.TextFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			//
			//tmrDongleCheck
			//
			this.tmrDongleCheck.Interval = 1000;
			//
			//PurchaseInfo
			//
			this.AcceptButton = this.cmdClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(564, 301);
			this.Controls.Add(this.tlpLayout);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 1);
			this.Name = "PurchaseInfo";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "PurchaseInfo";
			this.tlpLayout.ResumeLayout(false);
			this.tlpLayout.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
        }

        internal virtual TableLayoutPanel tlpLayout
        {
            get
            {
                return _tlpLayout;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpLayout = value;
            }
        }

        internal virtual Label lblDongleInfo
        {
            get
            {
                return _lblDongleInfo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblDongleInfo = value;
            }
        }

        internal virtual Button cmdClose
        {
            get
            {
                return _cmdClose;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(cmdClose_Click);
                if (_cmdClose != null)
                {
                    _cmdClose.Click -= value_Click;
                }

                _cmdClose = value;
                if (_cmdClose != null)
                {
                    _cmdClose.Click += value_Click;
                }
            }
        }

        internal virtual Button cmdRegInfo
        {
            get
            {
                return _cmdRegInfo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(cmdRegInfo_Click);
                if (_cmdRegInfo != null)
                {
                    _cmdRegInfo.Click -= value_Click;
                }

                _cmdRegInfo = value;
                if (_cmdRegInfo != null)
                {
                    _cmdRegInfo.Click += value_Click;
                }
            }
        }

        internal virtual Timer tmrDongleCheck
        {
            get
            {
                return _tmrDongleCheck;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Tick = new EventHandler(tmrDongleCheck_Tick);
                if (_tmrDongleCheck != null)
                {
                    _tmrDongleCheck.Tick -= value_Tick;
                }

                _tmrDongleCheck = value;
                if (_tmrDongleCheck != null)
                {
                    _tmrDongleCheck.Tick += value_Tick;
                }
            }
        }

        internal virtual Label lblAdditionalMessage
        {
            get
            {
                return _lblAdditionalMessage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblAdditionalMessage = value;
            }
        }

        internal virtual LinkLabel lblMessage2
        {
            get
            {
                return _lblMessage2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler value_LinkClicked = new LinkLabelLinkClickedEventHandler(lblMessage_LinkClicked);
                if (_lblMessage2 != null)
                {
                    _lblMessage2.LinkClicked -= value_LinkClicked;
                }

                _lblMessage2 = value;
                if (_lblMessage2 != null)
                {
                    _lblMessage2.LinkClicked += value_LinkClicked;
                }
            }
        }

        internal virtual LinkLabel lblMessage1
        {
            get
            {
                return _lblMessage1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblMessage1 = value;
            }
        }

        internal virtual FeatureListDisable ctlFeaturesNotPurchased
        {
            get
            {
                return _ctlFeaturesNotPurchased;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ctlFeaturesNotPurchased = value;
            }
        }
    }
}
