using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.Registration
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class StartUp : global::System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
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
        private global::System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            lblRun = new global::System.Windows.Forms.Label();
            cmdRun = new global::System.Windows.Forms.Button();
            lblRegInfo = new global::System.Windows.Forms.Label();
            tmrDongleCheck = new global::System.Windows.Forms.Timer(components);
            tlpStartUp = new global::System.Windows.Forms.TableLayoutPanel();
            lblDongleInfo = new global::System.Windows.Forms.Label();
            cmdRegInfo = new global::System.Windows.Forms.Button();
            lblWebsite = new global::System.Windows.Forms.LinkLabel();
            cmdExit = new global::System.Windows.Forms.Button();
            lblMessage = new global::System.Windows.Forms.LinkLabel();
            tlpStartUp.SuspendLayout();
            SuspendLayout();
            // 
            // lblRun
            // 
            lblRun.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            lblRun.AutoSize = true;
            tlpStartUp.SetColumnSpan(lblRun, 2);
            lblRun.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            lblRun.Location = new global::System.Drawing.Point(204, 127);
            lblRun.Margin = new global::System.Windows.Forms.Padding(6, 6, 3, 6);
            lblRun.MaximumSize = new global::System.Drawing.Size(437, 1000);
            lblRun.Name = "lblRun";
            lblRun.Size = new global::System.Drawing.Size(412, 16);
            lblRun.TabIndex = 3;
            lblRun.Text = "I want to try Test Program With Very Long Product Name";
            lblRun.UseMnemonic = false;
            // 
            // cmdRun
            // 
            cmdRun.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            cmdRun.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmdRun.Location = new global::System.Drawing.Point(18, 114);
            cmdRun.Margin = new global::System.Windows.Forms.Padding(3, 6, 6, 6);
            cmdRun.Name = "cmdRun";
            cmdRun.Size = new global::System.Drawing.Size(174, 42);
            cmdRun.TabIndex = 2;
            cmdRun.Text = "&Continue";
            cmdRun.UseVisualStyleBackColor = true;
            // 
            // lblRegInfo
            // 
            lblRegInfo.Anchor = global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            lblRegInfo.AutoSize = true;
            tlpStartUp.SetColumnSpan(lblRegInfo, 2);
            lblRegInfo.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            lblRegInfo.Location = new global::System.Drawing.Point(204, 181);
            lblRegInfo.Margin = new global::System.Windows.Forms.Padding(6, 6, 3, 6);
            lblRegInfo.MaximumSize = new global::System.Drawing.Size(437, 1000);
            lblRegInfo.Name = "lblRegInfo";
            lblRegInfo.Size = new global::System.Drawing.Size(412, 16);
            lblRegInfo.TabIndex = 5;
            lblRegInfo.Text = "Purchase a license or enter my password";
            lblRegInfo.UseMnemonic = false;
            // 
            // tmrDongleCheck
            // 
            tmrDongleCheck.Interval = 1000;
            // 
            // tlpStartUp
            // 
            tlpStartUp.AutoSize = true;
            tlpStartUp.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpStartUp.ColumnCount = 3;
            tlpStartUp.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            tlpStartUp.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            tlpStartUp.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            tlpStartUp.Controls.Add(lblDongleInfo, 0, 1);
            tlpStartUp.Controls.Add(cmdRun, 0, 3);
            tlpStartUp.Controls.Add(lblRun, 1, 3);
            tlpStartUp.Controls.Add(lblRegInfo, 1, 4);
            tlpStartUp.Controls.Add(cmdRegInfo, 0, 4);
            tlpStartUp.Controls.Add(lblWebsite, 0, 6);
            tlpStartUp.Controls.Add(cmdExit, 2, 6);
            tlpStartUp.Controls.Add(lblMessage, 0, 0);
            tlpStartUp.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tlpStartUp.Location = new global::System.Drawing.Point(0, 0);
            tlpStartUp.Name = "tlpStartUp";
            tlpStartUp.Padding = new global::System.Windows.Forms.Padding(15);
            tlpStartUp.RowCount = 7;
            tlpStartUp.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            tlpStartUp.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            tlpStartUp.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 25.0f));
            tlpStartUp.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            tlpStartUp.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            tlpStartUp.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 25.0f));
            tlpStartUp.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            tlpStartUp.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20.0f));
            tlpStartUp.Size = new global::System.Drawing.Size(634, 338);
            tlpStartUp.TabIndex = 0;
            // 
            // lblDongleInfo
            // 
            lblDongleInfo.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            lblDongleInfo.AutoSize = true;
            lblDongleInfo.BackColor = global::System.Drawing.SystemColors.Control;
            tlpStartUp.SetColumnSpan(lblDongleInfo, 3);
            lblDongleInfo.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            lblDongleInfo.Location = new global::System.Drawing.Point(18, 61);
            lblDongleInfo.Margin = new global::System.Windows.Forms.Padding(3, 18, 3, 6);
            lblDongleInfo.MaximumSize = new global::System.Drawing.Size(623, 1000);
            lblDongleInfo.Name = "lblDongleInfo";
            lblDongleInfo.Size = new global::System.Drawing.Size(598, 16);
            lblDongleInfo.TabIndex = 1;
            lblDongleInfo.Text = "If you have a USB license key, please insert it now.";
            lblDongleInfo.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            lblDongleInfo.UseMnemonic = false;
            // 
            // cmdRegInfo
            // 
            cmdRegInfo.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            cmdRegInfo.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmdRegInfo.Location = new global::System.Drawing.Point(18, 168);
            cmdRegInfo.Margin = new global::System.Windows.Forms.Padding(3, 6, 6, 6);
            cmdRegInfo.Name = "cmdRegInfo";
            cmdRegInfo.Size = new global::System.Drawing.Size(174, 42);
            cmdRegInfo.TabIndex = 4;
            cmdRegInfo.Text = "Purchase / License";
            cmdRegInfo.UseVisualStyleBackColor = true;
            // 
            // lblWebsite
            // 
            lblWebsite.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            lblWebsite.AutoSize = true;
            lblWebsite.BackColor = global::System.Drawing.SystemColors.Control;
            tlpStartUp.SetColumnSpan(lblWebsite, 2);
            lblWebsite.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            lblWebsite.Location = new global::System.Drawing.Point(18, 274);
            lblWebsite.Name = "lblWebsite";
            lblWebsite.Size = new global::System.Drawing.Size(58, 16);
            lblWebsite.TabIndex = 8;
            lblWebsite.TabStop = true;
            lblWebsite.Text = "Website";
            lblWebsite.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            lblWebsite.VisitedLinkColor = global::System.Drawing.Color.Blue;
            // 
            // cmdExit
            // 
            cmdExit.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            cmdExit.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmdExit.Location = new global::System.Drawing.Point(541, 269);
            cmdExit.Name = "cmdExit";
            cmdExit.Size = new global::System.Drawing.Size(75, 25);
            cmdExit.TabIndex = 9;
            cmdExit.Text = "&Exit";
            cmdExit.UseVisualStyleBackColor = true;
            // 
            // lblMessage
            // 
            lblMessage.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            lblMessage.AutoSize = true;
            tlpStartUp.SetColumnSpan(lblMessage, 3);
            lblMessage.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            lblMessage.LinkArea = new global::System.Windows.Forms.LinkArea(0, 0);
            lblMessage.Location = new global::System.Drawing.Point(19, 21);
            lblMessage.Margin = new global::System.Windows.Forms.Padding(4, 6, 4, 6);
            lblMessage.MaximumSize = new global::System.Drawing.Size(621, 1000);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new global::System.Drawing.Size(596, 16);
            lblMessage.TabIndex = 0;
            lblMessage.Text = "You have been using Test Program With Very Long Product Name for 27 days.";
            lblMessage.UseMnemonic = false;
            // 
            // StartUp
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ClientSize = new global::System.Drawing.Size(634, 338);
            Controls.Add(tlpStartUp);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            Margin = new global::System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StartUp";
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Test Program With Very Long Product Name - Unlicensed";
            tlpStartUp.ResumeLayout(false);
            tlpStartUp.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual global::System.Windows.Forms.Label lblRun
        {
            get
            {
                return _lblRun;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblRun = value;
            }
        }

        private global::System.Windows.Forms.Label _lblRun;

        internal virtual global::System.Windows.Forms.Button cmdRun
        {
            get
            {
                return _cmdRun;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__cmdRun = _cmdRun;
                if (withEventsField__cmdRun is not null)
                {
                    withEventsField__cmdRun.Click -= cmdRun_Click;
                }

                _cmdRun = value;
                if (_cmdRun is not null)
                {
                    _cmdRun.Click += cmdRun_Click;
                }
            }
        }

        private global::System.Windows.Forms.Button _cmdRun;

        internal virtual global::System.Windows.Forms.Label lblRegInfo
        {
            get
            {
                return _lblRegInfo;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblRegInfo = value;
            }
        }

        private global::System.Windows.Forms.Label _lblRegInfo;

        internal virtual global::System.Windows.Forms.Timer tmrDongleCheck
        {
            get
            {
                return _tmrDongleCheck;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__tmrDongleCheck = _tmrDongleCheck;
                if (withEventsField__tmrDongleCheck is not null)
                {
                    withEventsField__tmrDongleCheck.Tick -= tmrDongleCheck_Tick;
                }

                _tmrDongleCheck = value;
                if (_tmrDongleCheck is not null)
                {
                    _tmrDongleCheck.Tick += tmrDongleCheck_Tick;
                }
            }
        }

        private global::System.Windows.Forms.Timer _tmrDongleCheck;

        internal virtual global::System.Windows.Forms.TableLayoutPanel tlpStartUp
        {
            get
            {
                return _tlpStartUp;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tlpStartUp = value;
            }
        }

        private global::System.Windows.Forms.TableLayoutPanel _tlpStartUp;

        internal virtual global::System.Windows.Forms.Label lblDongleInfo
        {
            get
            {
                return _lblDongleInfo;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDongleInfo = value;
            }
        }

        private global::System.Windows.Forms.Label _lblDongleInfo;

        internal virtual global::System.Windows.Forms.Button cmdRegInfo
        {
            get
            {
                return _cmdRegInfo;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__cmdRegInfo = _cmdRegInfo;
                if (withEventsField__cmdRegInfo is not null)
                {
                    withEventsField__cmdRegInfo.Click -= cmdRegInfo_Click;
                }

                _cmdRegInfo = value;
                if (_cmdRegInfo is not null)
                {
                    _cmdRegInfo.Click += cmdRegInfo_Click;
                }
            }
        }

        private global::System.Windows.Forms.Button _cmdRegInfo;

        internal virtual global::System.Windows.Forms.LinkLabel lblWebsite
        {
            get
            {
                return _lblWebsite;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__lblWebsite = _lblWebsite;
                if (withEventsField__lblWebsite is not null)
                {
                    withEventsField__lblWebsite.LinkClicked -= lblWebsite_LinkClicked;
                }

                _lblWebsite = value;
                if (_lblWebsite is not null)
                {
                    _lblWebsite.LinkClicked += lblWebsite_LinkClicked;
                }
            }
        }

        private global::System.Windows.Forms.LinkLabel _lblWebsite;

        internal virtual global::System.Windows.Forms.Button cmdExit
        {
            get
            {
                return _cmdExit;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__cmdExit = _cmdExit;
                if (withEventsField__cmdExit is not null)
                {
                    withEventsField__cmdExit.Click -= cmdExit_Click;
                }

                _cmdExit = value;
                if (_cmdExit is not null)
                {
                    _cmdExit.Click += cmdExit_Click;
                }
            }
        }

        private global::System.Windows.Forms.Button _cmdExit;

        internal virtual global::System.Windows.Forms.LinkLabel lblMessage
        {
            get
            {
                return _lblMessage;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__lblMessage = _lblMessage;
                if (withEventsField__lblMessage is not null)
                {
                    withEventsField__lblMessage.LinkClicked -= lblMessage_LinkClicked;
                }

                _lblMessage = value;
                if (_lblMessage is not null)
                {
                    _lblMessage.LinkClicked += lblMessage_LinkClicked;
                }
            }
        }

        private global::System.Windows.Forms.LinkLabel _lblMessage;
    }
}
