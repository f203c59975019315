using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace GALRARIX.Options
{
    [DesignerGenerated, Designer(typeof(General.NonResizeableDesigner))]
    internal partial class PictureSelect : UserControl, GALRARIX.CommonInterfaces.ISkipChildControls
    {
        private IContainer components;

        [AccessedThroughProperty("picPicture")]
        private PictureBox _picPicture;

        [AccessedThroughProperty("ofdPicture")]
        private OpenFileDialog _ofdPicture;

        [AccessedThroughProperty("lblName")]
        private Label _lblName;

        [AccessedThroughProperty("cmdChange")]
        private Button _cmdChange;

        [AccessedThroughProperty("cmdClear")]
        private Button _cmdClear;

        [AccessedThroughProperty("ttToolTip")]
        private ToolTip _ttToolTip;
         
        [DebuggerNonUserCode]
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
 //Do not modify it using the code editor.
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.picPicture = new PictureBox();
            this.ofdPicture = new OpenFileDialog();
            this.lblName = new Label();
            this.cmdChange = new Button();
            this.cmdClear = new Button();
            this.ttToolTip = new ToolTip(this.components);
            ((global::System.ComponentModel.ISupportInitialize)this.picPicture).BeginInit();
            base.SuspendLayout();
            this.picPicture.BorderStyle = BorderStyle.Fixed3D;
            this.picPicture.Location = new Point(3, 0x10);
            this.picPicture.Name = "picPicture";
            this.picPicture.Size = new Size(0x4b, 0x4b);
            this.picPicture.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPicture.TabIndex = 0;
            this.picPicture.TabStop = false;
            this.ofdPicture.Filter = "Image Files (*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png)|*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png|All files (*.*)|*.*";
            this.ofdPicture.Title = "Select Picture";
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblName.Location = new Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(0x2d, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Label1";
            this.cmdChange.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cmdChange.Location = new Point(0x54, 0x10);
            this.cmdChange.Name = "cmdChange";
            this.cmdChange.Size = new Size(0x4b, 0x17);
            this.cmdChange.TabIndex = 1;
            this.cmdChange.Text = "Change";
            this.cmdChange.UseVisualStyleBackColor = true;
            this.cmdClear.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cmdClear.Location = new Point(0x54, 0x2d);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new Size(0x4b, 0x17);
            this.cmdClear.TabIndex = 2;
            this.cmdClear.Text = "Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.cmdClear);
            base.Controls.Add(this.cmdChange);
            base.Controls.Add(this.lblName);
            base.Controls.Add(this.picPicture);
            base.Name = "PictureSelect";
            base.Size = new Size(0xb2, 100);
            ((global::System.ComponentModel.ISupportInitialize)this.picPicture).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        internal virtual PictureBox picPicture
        {
            [DebuggerNonUserCode]
            get
            {
                return this._picPicture;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._picPicture = value;
            }
        }

        internal virtual OpenFileDialog ofdPicture
        {
            [DebuggerNonUserCode]
            get
            {
                return this._ofdPicture;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._ofdPicture = value;
            }
        }

        internal virtual Label lblName
        {
            [DebuggerNonUserCode]
            get
            {
                return this._lblName;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._lblName = value;
            }
        }

        internal virtual Button cmdChange
        {
            [DebuggerNonUserCode]
            get
            {
                return this._cmdChange;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                EventHandler handler = new EventHandler(this.cmdChange_Click);
                if (this._cmdChange != null)
                {
                    this._cmdChange.Click -= handler;
                }
                this._cmdChange = value;
                if (this._cmdChange != null)
                {
                    this._cmdChange.Click += handler;
                }
            }
        }

        internal virtual Button cmdClear
        {
            [DebuggerNonUserCode]
            get
            {
                return this._cmdClear;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                EventHandler handler = new EventHandler(this.cmdClear_Click);
                if (this._cmdClear != null)
                {
                    this._cmdClear.Click -= handler;
                }
                this._cmdClear = value;
                if (this._cmdClear != null)
                {
                    this._cmdClear.Click += handler;
                }
            }
        }

        internal virtual ToolTip ttToolTip
        {
            [DebuggerNonUserCode]
            get
            {
                return this._ttToolTip;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._ttToolTip = value;
            }
        }
    }
}
