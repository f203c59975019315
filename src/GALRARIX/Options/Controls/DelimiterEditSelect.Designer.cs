namespace GALRARIX.OptionsModularUI
{
    partial class DelimiterEditSelect
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbDelimiterTypeCommon = new System.Windows.Forms.RadioButton();
            this.cboCommon = new System.Windows.Forms.ComboBox();
            this.bsCommon = new System.Windows.Forms.BindingSource(this.components);
            this.rbDelimiterTypeText = new System.Windows.Forms.RadioButton();
            this.rbDelimiterTypeCodes = new System.Windows.Forms.RadioButton();
            this.lblCodesAdd = new System.Windows.Forms.LinkLabel();
            this.lblCodesRemove = new System.Windows.Forms.LinkLabel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tsText = new GALRARIX.Options.TextSelect();
            this.tlpCodes = new System.Windows.Forms.TableLayoutPanel();
            this.nsCodes1 = new GALRARIX.Options.NumberSelect();
            this.rbDelimiterTypeNone = new System.Windows.Forms.RadioButton();
            this.lblCodesRemoveHidden = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bsCommon)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.tlpCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nsCodes1)).BeginInit();
            this.SuspendLayout();
            // 
            // rbDelimiterTypeCommon
            // 
            this.rbDelimiterTypeCommon.AutoSize = true;
            this.rbDelimiterTypeCommon.Location = new System.Drawing.Point(0, 27);
            this.rbDelimiterTypeCommon.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.rbDelimiterTypeCommon.Name = "rbDelimiterTypeCommon";
            this.rbDelimiterTypeCommon.Size = new System.Drawing.Size(69, 17);
            this.rbDelimiterTypeCommon.TabIndex = 1;
            this.rbDelimiterTypeCommon.TabStop = true;
            this.rbDelimiterTypeCommon.Text = "Common:";
            this.rbDelimiterTypeCommon.UseVisualStyleBackColor = true;
            // 
            // cboCommon
            // 
            this.cboCommon.DataSource = this.bsCommon;
            this.cboCommon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommon.FormattingEnabled = true;
            this.cboCommon.Location = new System.Drawing.Point(99, 25);
            this.cboCommon.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.cboCommon.Name = "cboCommon";
            this.cboCommon.Size = new System.Drawing.Size(150, 21);
            this.cboCommon.TabIndex = 2;
            this.cboCommon.SelectedValueChanged += new System.EventHandler(this.cboCommon_SelectedValueChanged);
            // 
            // rbDelimiterTypeText
            // 
            this.rbDelimiterTypeText.AutoSize = true;
            this.rbDelimiterTypeText.Location = new System.Drawing.Point(0, 54);
            this.rbDelimiterTypeText.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.rbDelimiterTypeText.Name = "rbDelimiterTypeText";
            this.rbDelimiterTypeText.Size = new System.Drawing.Size(49, 17);
            this.rbDelimiterTypeText.TabIndex = 3;
            this.rbDelimiterTypeText.TabStop = true;
            this.rbDelimiterTypeText.Text = "Text:";
            this.rbDelimiterTypeText.UseVisualStyleBackColor = true;
            // 
            // rbDelimiterTypeCodes
            // 
            this.rbDelimiterTypeCodes.AutoSize = true;
            this.rbDelimiterTypeCodes.Location = new System.Drawing.Point(0, 80);
            this.rbDelimiterTypeCodes.Margin = new System.Windows.Forms.Padding(0, 5, 3, 0);
            this.rbDelimiterTypeCodes.Name = "rbDelimiterTypeCodes";
            this.rbDelimiterTypeCodes.Size = new System.Drawing.Size(93, 17);
            this.rbDelimiterTypeCodes.TabIndex = 5;
            this.rbDelimiterTypeCodes.TabStop = true;
            this.rbDelimiterTypeCodes.Text = "ASCII code(s):";
            this.rbDelimiterTypeCodes.UseVisualStyleBackColor = true;
            // 
            // lblCodesAdd
            // 
            this.lblCodesAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCodesAdd.AutoSize = true;
            this.lblCodesAdd.Location = new System.Drawing.Point(76, 6);
            this.lblCodesAdd.Margin = new System.Windows.Forms.Padding(0);
            this.lblCodesAdd.Name = "lblCodesAdd";
            this.lblCodesAdd.Size = new System.Drawing.Size(26, 13);
            this.lblCodesAdd.TabIndex = 1;
            this.lblCodesAdd.TabStop = true;
            this.lblCodesAdd.Text = "Add";
            this.lblCodesAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCodesAdd_LinkClicked);
            // 
            // lblCodesRemove
            // 
            this.lblCodesRemove.AutoSize = true;
            this.tlpCodes.SetColumnSpan(this.lblCodesRemove, 2);
            this.lblCodesRemove.ForeColor = System.Drawing.Color.Transparent;
            this.lblCodesRemove.LinkArea = new System.Windows.Forms.LinkArea(0, 6);
            this.lblCodesRemove.Location = new System.Drawing.Point(0, 26);
            this.lblCodesRemove.Margin = new System.Windows.Forms.Padding(0);
            this.lblCodesRemove.Name = "lblCodesRemove";
            this.lblCodesRemove.Size = new System.Drawing.Size(47, 13);
            this.lblCodesRemove.TabIndex = 2;
            this.lblCodesRemove.TabStop = true;
            this.lblCodesRemove.Text = "Remove";
            this.lblCodesRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCodesRemove_LinkClicked);
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.tsText, 1, 2);
            this.tlpMain.Controls.Add(this.rbDelimiterTypeCommon, 0, 1);
            this.tlpMain.Controls.Add(this.cboCommon, 1, 1);
            this.tlpMain.Controls.Add(this.rbDelimiterTypeText, 0, 2);
            this.tlpMain.Controls.Add(this.rbDelimiterTypeCodes, 0, 3);
            this.tlpMain.Controls.Add(this.tlpCodes, 1, 3);
            this.tlpMain.Controls.Add(this.rbDelimiterTypeNone, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(252, 114);
            this.tlpMain.TabIndex = 0;
            // 
            // tsText
            // 
            this.tsText.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.tsText.BackColor = System.Drawing.SystemColors.Control;
            this.tsText.BoxWidth = ((long)(150));
            this.tsText.LabelWidth = ((long)(0));
            this.tsText.Location = new System.Drawing.Point(99, 52);
            this.tsText.MaxLength = 32767;
            this.tsText.Name = "tsText";
            this.tsText.SelectionLength = 0;
            this.tsText.SelectionStart = 0;
            this.tsText.Size = new System.Drawing.Size(150, 20);
            this.tsText.TabIndex = 4;
            this.tsText.Text = null;
            this.tsText.TextLabel = "";
            this.tsText.UseSystemPasswordChar = false;
            // 
            // tlpCodes
            // 
            this.tlpCodes.AutoSize = true;
            this.tlpCodes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpCodes.ColumnCount = 2;
            this.tlpCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCodes.Controls.Add(this.nsCodes1, 0, 0);
            this.tlpCodes.Controls.Add(this.lblCodesAdd, 1, 0);
            this.tlpCodes.Controls.Add(this.lblCodesRemove, 0, 1);
            this.tlpCodes.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tlpCodes.Location = new System.Drawing.Point(96, 75);
            this.tlpCodes.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCodes.Name = "tlpCodes";
            this.tlpCodes.RowCount = 2;
            this.tlpCodes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCodes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCodes.Size = new System.Drawing.Size(102, 39);
            this.tlpCodes.TabIndex = 6;
            // 
            // nsCodes1
            // 
            this.nsCodes1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nsCodes1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nsCodes1.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nsCodes1.BoxWidth = 30;
            this.nsCodes1.CanClear = false;
            this.nsCodes1.DecimalPlaces = 0;
            this.nsCodes1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nsCodes1.InterceptArrowKeys = true;
            this.nsCodes1.IsEmpty = false;
            this.nsCodes1.Location = new System.Drawing.Point(3, 3);
            this.nsCodes1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nsCodes1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nsCodes1.Name = "nsCodes1";
            this.nsCodes1.ReadOnly = false;
            this.nsCodes1.ShowClearButton = false;
            this.nsCodes1.Size = new System.Drawing.Size(70, 20);
            this.nsCodes1.TabIndex = 12;
            this.nsCodes1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nsCodes1.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nsCodes1.ValueString = "255";
            // 
            // rbDelimiterTypeNone
            // 
            this.rbDelimiterTypeNone.AutoSize = true;
            this.rbDelimiterTypeNone.Location = new System.Drawing.Point(0, 0);
            this.rbDelimiterTypeNone.Margin = new System.Windows.Forms.Padding(0, 0, 3, 8);
            this.rbDelimiterTypeNone.Name = "rbDelimiterTypeNone";
            this.rbDelimiterTypeNone.Size = new System.Drawing.Size(51, 17);
            this.rbDelimiterTypeNone.TabIndex = 0;
            this.rbDelimiterTypeNone.TabStop = true;
            this.rbDelimiterTypeNone.Text = "None";
            this.rbDelimiterTypeNone.UseVisualStyleBackColor = true;
            // 
            // lblCodesRemoveHidden
            // 
            this.lblCodesRemoveHidden.AutoSize = true;
            this.lblCodesRemoveHidden.ForeColor = System.Drawing.Color.Transparent;
            this.lblCodesRemoveHidden.LinkArea = new System.Windows.Forms.LinkArea(0, 6);
            this.lblCodesRemoveHidden.Location = new System.Drawing.Point(-100, -100);
            this.lblCodesRemoveHidden.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblCodesRemoveHidden.Name = "lblCodesRemoveHidden";
            this.lblCodesRemoveHidden.Size = new System.Drawing.Size(47, 13);
            this.lblCodesRemoveHidden.TabIndex = 10;
            this.lblCodesRemoveHidden.TabStop = true;
            this.lblCodesRemoveHidden.Text = "Remove";
            this.lblCodesRemoveHidden.Visible = false;
            // 
            // DelimiterEditSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lblCodesRemoveHidden);
            this.Controls.Add(this.tlpMain);
            this.Name = "DelimiterEditSelect";
            this.Size = new System.Drawing.Size(252, 114);
            ((System.ComponentModel.ISupportInitialize)(this.bsCommon)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpCodes.ResumeLayout(false);
            this.tlpCodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nsCodes1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal System.Windows.Forms.RadioButton rbDelimiterTypeCommon;
        internal System.Windows.Forms.ComboBox cboCommon;
        internal System.Windows.Forms.RadioButton rbDelimiterTypeText;
        internal System.Windows.Forms.RadioButton rbDelimiterTypeCodes;
        internal System.Windows.Forms.LinkLabel lblCodesAdd;
        internal System.Windows.Forms.LinkLabel lblCodesRemove;
        internal System.Windows.Forms.TableLayoutPanel tlpMain;
        internal System.Windows.Forms.TableLayoutPanel tlpCodes;

        #endregion
        internal System.Windows.Forms.BindingSource bsCommon;
        internal GALRARIX.Options.TextSelect tsText;
        internal System.Windows.Forms.LinkLabel lblCodesRemoveHidden;
        internal System.Windows.Forms.RadioButton rbDelimiterTypeNone;
        internal GALRARIX.Options.NumberSelect nsCodes1;
    }
}
