using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace GALRARIX.OptionsModularUI
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    partial class frmListRepresentationEdit : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.RadioButton _rbOutputFormatCsvListRepresentationColumn;
        private System.Windows.Forms.RadioButton _rbOutputFormatCsvListRepresentationRow;
        private System.Windows.Forms.Label _lblOutputFormatCsvListRepresentation;
        private System.Windows.Forms.TableLayoutPanel _tlpMain;
        private System.Windows.Forms.PictureBox _picColumn;
        private System.Windows.Forms.PictureBox _picRow;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
                {
                if (disposing && components != null) {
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
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rbOutputFormatCsvListRepresentationColumn = new System.Windows.Forms.RadioButton();
            this.rbOutputFormatCsvListRepresentationRow = new System.Windows.Forms.RadioButton();
            this.lblOutputFormatCsvListRepresentation = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.picColumn = new System.Windows.Forms.PictureBox();
            this.picRow = new System.Windows.Forms.PictureBox();
            this._tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._picColumn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._picRow).BeginInit();
            this.SuspendLayout();
            //
            //_btnOk
            //
            this._btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this._btnOk.Location = new System.Drawing.Point(500, 190);
            this._btnOk.Name = "btnOk";
            this._btnOk.Size = new System.Drawing.Size(75, 23);
            this._btnOk.TabIndex = 2;
            this._btnOk.Text = "OK";
            this._btnOk.UseVisualStyleBackColor = true;
            //
            //_btnCancel
            //
            this._btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this._btnCancel.Location = new System.Drawing.Point(581, 190);
            this._btnCancel.Name = "btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            //
            //_rbOutputFormatCsvListRepresentationColumn
            //
            this._rbOutputFormatCsvListRepresentationColumn.Anchor = AnchorStyles.Top;
            this._rbOutputFormatCsvListRepresentationColumn.AutoSize = true;
            this._rbOutputFormatCsvListRepresentationColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this._rbOutputFormatCsvListRepresentationColumn.Location = new System.Drawing.Point(135, 3);
            this._rbOutputFormatCsvListRepresentationColumn.Name = "rbOutputFormatCsvListRepresentationColumn";
            this._rbOutputFormatCsvListRepresentationColumn.Size = new System.Drawing.Size(146, 21);
            this._rbOutputFormatCsvListRepresentationColumn.TabIndex = 0;
            this._rbOutputFormatCsvListRepresentationColumn.TabStop = true;
            this._rbOutputFormatCsvListRepresentationColumn.Text = "A set of columns";
            this._rbOutputFormatCsvListRepresentationColumn.UseVisualStyleBackColor = true;
            //
            //_rbOutputFormatCsvListRepresentationRow
            //
            this._rbOutputFormatCsvListRepresentationRow.Anchor = AnchorStyles.Top;
            this._rbOutputFormatCsvListRepresentationRow.AutoSize = true;
            this._rbOutputFormatCsvListRepresentationRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this._rbOutputFormatCsvListRepresentationRow.Location = new System.Drawing.Point(467, 3);
            this._rbOutputFormatCsvListRepresentationRow.Name = "rbOutputFormatCsvListRepresentationRow";
            this._rbOutputFormatCsvListRepresentationRow.Size = new System.Drawing.Size(152, 21);
            this._rbOutputFormatCsvListRepresentationRow.TabIndex = 1;
            this._rbOutputFormatCsvListRepresentationRow.TabStop = true;
            this._rbOutputFormatCsvListRepresentationRow.Text = "Consecutive rows";
            this._rbOutputFormatCsvListRepresentationRow.UseVisualStyleBackColor = true;
            //
            //_lblOutputFormatCsvListRepresentation
            //
            this._lblOutputFormatCsvListRepresentation.Anchor = AnchorStyles.Top;
            this._lblOutputFormatCsvListRepresentation.AutoSize = true;
            this._lblOutputFormatCsvListRepresentation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this._lblOutputFormatCsvListRepresentation.Location = new System.Drawing.Point(243, 16);
            this._lblOutputFormatCsvListRepresentation.Margin = new Padding(3);
            this._lblOutputFormatCsvListRepresentation.Name = "lblOutputFormatCsvListRepresentation";
            this._lblOutputFormatCsvListRepresentation.Size = new System.Drawing.Size(187, 17);
            this._lblOutputFormatCsvListRepresentation.TabIndex = 0;
            this._lblOutputFormatCsvListRepresentation.Text = "Items in a list appear as:";
            //
            //_tlpMain
            //
            this._tlpMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._tlpMain.AutoSize = true;
            this._tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._tlpMain.ColumnCount = 3;
            this._tlpMain.ColumnStyles.Add(new ColumnStyle());
            this._tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
            this._tlpMain.ColumnStyles.Add(new ColumnStyle());
            this._tlpMain.Controls.Add(this._rbOutputFormatCsvListRepresentationColumn, 0, 0);
            this._tlpMain.Controls.Add(this._rbOutputFormatCsvListRepresentationRow, 2, 0);
            this._tlpMain.Controls.Add(this._picColumn, 0, 2);
            this._tlpMain.Controls.Add(this._picRow, 2, 2);
            this._tlpMain.Location = new System.Drawing.Point(17, 55);
            this._tlpMain.Name = "tlpMain";
            this._tlpMain.RowCount = 3;
            this._tlpMain.RowStyles.Add(new RowStyle());
            this._tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
            this._tlpMain.RowStyles.Add(new RowStyle());
            this._tlpMain.Size = new System.Drawing.Size(639, 103);
            this._tlpMain.TabIndex = 1;
            //
            //_picColumn
            //
            this._picColumn.Anchor = AnchorStyles.Top;
            this._picColumn.Image = global::GALRARIX.OptionsModularUI.My.Resources.Resources.ListRepresentationColumn;
            this._picColumn.Location = new System.Drawing.Point(0, 35);
            this._picColumn.Margin = new Padding(0, 3, 0, 3);
            this._picColumn.Name = "picColumn";
            this._picColumn.Size = new System.Drawing.Size(417, 44);
            this._picColumn.SizeMode = PictureBoxSizeMode.Zoom;
            this._picColumn.TabIndex = 12;
            this._picColumn.TabStop = false;
            //
            //_picRow
            //
            this._picRow.Anchor = AnchorStyles.Top;
            this._picRow.Image = global::GALRARIX.OptionsModularUI.My.Resources.Resources.ListRepresentationRow;
            this._picRow.Location = new System.Drawing.Point(447, 35);
            this._picRow.Margin = new Padding(0, 3, 0, 3);
            this._picRow.Name = "picRow";
            this._picRow.Size = new System.Drawing.Size(192, 65);
            this._picRow.SizeMode = PictureBoxSizeMode.Zoom;
            this._picRow.TabIndex = 13;
            this._picRow.TabStop = false;
            //
            //frmListRepresentationEdit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 230);
            this.Controls.Add(this._tlpMain);
            this.Controls.Add(this._lblOutputFormatCsvListRepresentation);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmListRepresentationEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "List Items";
            this._tlpMain.ResumeLayout(false);
            this._tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._picColumn).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._picRow).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual System.Windows.Forms.Button btnOk
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return this._btnOk; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = this.btnOk_Click;
                if (this._btnOk != null)
                {
                    this._btnOk.Click -= obj;
                }
                this._btnOk = value;
                if (this._btnOk != null)
                {
                    this._btnOk.Click += obj;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnCancel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return this._btnCancel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = this.btnCancel_Click;
                if (this._btnCancel != null)
                {
                    this._btnCancel.Click -= obj;
                }
                this._btnCancel = value;
                if (this._btnCancel != null)
                {
                    this._btnCancel.Click += obj;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton rbOutputFormatCsvListRepresentationColumn
        {
            get { return this._rbOutputFormatCsvListRepresentationColumn; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._rbOutputFormatCsvListRepresentationColumn = value; }
        }

        internal virtual System.Windows.Forms.RadioButton rbOutputFormatCsvListRepresentationRow
        {
            get { return this._rbOutputFormatCsvListRepresentationRow; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._rbOutputFormatCsvListRepresentationRow = value; }
        }

        internal virtual System.Windows.Forms.Label lblOutputFormatCsvListRepresentation
        {
            get { return this._lblOutputFormatCsvListRepresentation; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._lblOutputFormatCsvListRepresentation = value; }
        }

        internal virtual System.Windows.Forms.TableLayoutPanel tlpMain
        {
            get { return this._tlpMain; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { this._tlpMain = value; }
        }

        internal virtual System.Windows.Forms.PictureBox picColumn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return this._picColumn; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = this.picColumn_Click;
                if (this._picColumn != null)
                {
                    this._picColumn.Click -= obj;
                }

                this._picColumn = value;
                if (this._picColumn != null)
                {
                    this._picColumn.Click += obj;
                }
            }
        }

        internal virtual System.Windows.Forms.PictureBox picRow
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return this._picRow; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = this.picRow_Click;
                if (this._picRow != null)
                {
                    this._picRow.Click -= obj;
                }

                this._picRow = value;
                if (this._picRow != null)
                {
                    this._picRow.Click += obj;
                }
            }
        }
    }
}
