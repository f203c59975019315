namespace GALRARIX.PenaltyComponents
{
    partial class CommonPenaltyLengthSelect
    {
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode()]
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

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlScroll = new System.Windows.Forms.Panel();
            this.tlpItems = new System.Windows.Forms.TableLayoutPanel();
            this.tlpHeaderAndItems = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHeaders = new System.Windows.Forms.Panel();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHeaderAndItems = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.ttToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlScroll.SuspendLayout();
            this.tlpHeaderAndItems.SuspendLayout();
            this.pnlHeaders.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.pnlHeaderAndItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScroll
            // 
            this.pnlScroll.AutoScroll = true;
            this.pnlScroll.Controls.Add(this.tlpItems);
            this.pnlScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScroll.Location = new System.Drawing.Point(0, 19);
            this.pnlScroll.Margin = new System.Windows.Forms.Padding(0);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.Size = new System.Drawing.Size(141, 108);
            this.pnlScroll.TabIndex = 1;
            // 
            // tlpItems
            // 
            this.tlpItems.AutoSize = true;
            this.tlpItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpItems.ColumnCount = 2;
            this.tlpItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpItems.Location = new System.Drawing.Point(0, 0);
            this.tlpItems.Margin = new System.Windows.Forms.Padding(0);
            this.tlpItems.Name = "tlpItems";
            this.tlpItems.RowCount = 1;
            this.tlpItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItems.Size = new System.Drawing.Size(93, 64);
            this.tlpItems.TabIndex = 0;
            // 
            // tlpHeaderAndItems
            // 
            this.tlpHeaderAndItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpHeaderAndItems.ColumnCount = 1;
            this.tlpHeaderAndItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tlpHeaderAndItems.Controls.Add(this.pnlScroll, 0, 1);
            this.tlpHeaderAndItems.Controls.Add(this.pnlHeaders, 0, 0);
            this.tlpHeaderAndItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeaderAndItems.Location = new System.Drawing.Point(0, 0);
            this.tlpHeaderAndItems.Margin = new System.Windows.Forms.Padding(0);
            this.tlpHeaderAndItems.Name = "tlpHeaderAndItems";
            this.tlpHeaderAndItems.RowCount = 2;
            this.tlpHeaderAndItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpHeaderAndItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tlpHeaderAndItems.Size = new System.Drawing.Size(141, 127);
            this.tlpHeaderAndItems.TabIndex = 0;
            // 
            // pnlHeaders
            // 
            this.pnlHeaders.AutoSize = true;
            this.pnlHeaders.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlHeaders.Controls.Add(this.lblSeconds);
            this.pnlHeaders.Controls.Add(this.lblMinutes);
            this.pnlHeaders.Location = new System.Drawing.Point(0, 0);
            this.pnlHeaders.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeaders.Name = "pnlHeaders";
            this.pnlHeaders.Size = new System.Drawing.Size(122, 19);
            this.pnlHeaders.TabIndex = 0;
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeconds.Location = new System.Drawing.Point(63, 3);
            this.lblSeconds.Margin = new System.Windows.Forms.Padding(3);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(56, 13);
            this.lblSeconds.TabIndex = 0;
            this.lblSeconds.Text = "Seconds";
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinutes.Location = new System.Drawing.Point(0, 3);
            this.lblMinutes.Margin = new System.Windows.Forms.Padding(3);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(51, 13);
            this.lblMinutes.TabIndex = 1;
            this.lblMinutes.Text = "Minutes";
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.pnlHeaderAndItems, 0, 0);
            this.tlpMain.Controls.Add(this.btnAdd, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tlpMain.Size = new System.Drawing.Size(172, 129);
            this.tlpMain.TabIndex = 0;
            // 
            // pnlHeaderAndItems
            // 
            this.pnlHeaderAndItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeaderAndItems.Controls.Add(this.tlpHeaderAndItems);
            this.pnlHeaderAndItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeaderAndItems.Location = new System.Drawing.Point(0, 0);
            this.pnlHeaderAndItems.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeaderAndItems.Name = "pnlHeaderAndItems";
            this.pnlHeaderAndItems.Size = new System.Drawing.Size(143, 129);
            this.pnlHeaderAndItems.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::GALRARIX.PenaltyComponents.My.Resources.Resources.action_add_16xLG;
            this.btnAdd.Location = new System.Drawing.Point(149, 0);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(23, 23);
            this.btnAdd.TabIndex = 1;
            this.ttToolTip.SetToolTip(this.btnAdd, "Add");
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // DefaultPenaltyLengthSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "DefaultPenaltyLengthSelect";
            this.Size = new System.Drawing.Size(172, 129);
            this.pnlScroll.ResumeLayout(false);
            this.tlpHeaderAndItems.ResumeLayout(false);
            this.tlpHeaderAndItems.PerformLayout();
            this.pnlHeaders.ResumeLayout(false);
            this.pnlHeaders.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.pnlHeaderAndItems.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        internal virtual System.Windows.Forms.Panel pnlScroll { get; set; }
        internal virtual System.Windows.Forms.TableLayoutPanel tlpMain { get; set; }
        private System.Windows.Forms.Button _btnAdd;

        internal virtual System.Windows.Forms.Button btnAdd
        {
            get
            {
                return _btnAdd;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(btnAdd_Click);
                if (_btnAdd != null)
                {
                    _btnAdd.Click -= value_Click;
                }

                _btnAdd = value;
                if (_btnAdd != null)
                {
                    _btnAdd.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolTip ttToolTip { get; set; }
        internal virtual System.Windows.Forms.TableLayoutPanel tlpItems { get; set; }
        internal virtual System.Windows.Forms.TableLayoutPanel tlpHeaderAndItems { get; set; }
        internal virtual System.Windows.Forms.Panel pnlHeaders { get; set; }
        internal virtual System.Windows.Forms.Label lblSeconds { get; set; }
        internal virtual System.Windows.Forms.Label lblMinutes { get; set; }
        internal virtual System.Windows.Forms.Panel pnlHeaderAndItems { get; set; }
    }
}
