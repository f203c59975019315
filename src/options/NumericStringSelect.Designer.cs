using System;
using System.Runtime.CompilerServices;

namespace GALRARIX.Options
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    [System.ComponentModel.Designer(typeof(General.NonResizeableDesigner))]
    partial class NumericStringSelect
    {
        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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
        private System.ComponentModel.IContainer components;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            txtValue = new System.Windows.Forms.TextBox();
            ttTooltip = new System.Windows.Forms.ToolTip(components);
            btnClear = new System.Windows.Forms.Button();
            tmrButtonRepeat = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // txtValue
            // 
            txtValue.Location = new System.Drawing.Point(0, 0);
            txtValue.Margin = new System.Windows.Forms.Padding(0);
            txtValue.Name = "txtValue";
            txtValue.Size = new System.Drawing.Size(50, 20);
            txtValue.TabIndex = 0;
            // 
            // btnClear
            // 
            btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnClear.Image = global::GALRARIX.Options.My.Resources.Resources.action_Cancel_16xMD;
            btnClear.Location = new System.Drawing.Point(119, -1);
            btnClear.Margin = new System.Windows.Forms.Padding(0);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(20, 20);
            btnClear.TabIndex = 3;
            ttTooltip.SetToolTip(btnClear, "Clear");
            btnClear.UseVisualStyleBackColor = true;
            // 
            // NumericStringSelect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(btnClear);
            Controls.Add(txtValue);
            Name = "NumericStringSelect";
            Size = new System.Drawing.Size(150, 30);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.TextBox _txtValue;

        internal virtual System.Windows.Forms.TextBox txtValue
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtValue;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.CancelEventHandler Validating = txtValue_Validating;
                EventHandler SizeChanged = txtValue_SizeChanged;
                System.Windows.Forms.KeyEventHandler KeyUp = txtValue_KeyUp;
                System.Windows.Forms.KeyPressEventHandler KeyPress = txtValue_KeyPress;
                System.Windows.Forms.KeyEventHandler KeyDown = txtValue_KeyDown;
                EventHandler Enter = txtValue_Enter;
                if (_txtValue is not null)
                {
                    _txtValue.Validating -= Validating;
                    _txtValue.SizeChanged -= SizeChanged;
                    _txtValue.KeyUp -= KeyUp;
                    _txtValue.KeyPress -= KeyPress;
                    _txtValue.KeyDown -= KeyDown;
                    _txtValue.Enter -= Enter;
                }

                _txtValue = value;
                if (_txtValue is not null)
                {
                    _txtValue.Validating += Validating;
                    _txtValue.SizeChanged += SizeChanged;
                    _txtValue.KeyUp += KeyUp;
                    _txtValue.KeyPress += KeyPress;
                    _txtValue.KeyDown += KeyDown;
                    _txtValue.Enter += Enter;
                }
            }
        }

        private System.Windows.Forms.Button _btnClear;

        internal virtual System.Windows.Forms.Button btnClear
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnClear;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.KeyEventHandler KeyUp = btnClear_KeyUp;
                System.Windows.Forms.KeyPressEventHandler KeyPress = btnClear_KeyPress;
                System.Windows.Forms.KeyEventHandler KeyDown = btnClear_KeyDown;
                EventHandler Click = btnClear_Click;
                if (_btnClear is not null)
                {
                    _btnClear.KeyUp -= KeyUp;
                    _btnClear.KeyPress -= KeyPress;
                    _btnClear.KeyDown -= KeyDown;
                    _btnClear.Click -= Click;
                }

                _btnClear = value;
                if (_btnClear is not null)
                {
                    _btnClear.KeyUp += KeyUp;
                    _btnClear.KeyPress += KeyPress;
                    _btnClear.KeyDown += KeyDown;
                    _btnClear.Click += Click;
                }
            }
        }

        private System.Windows.Forms.ToolTip _ttTooltip;

        internal virtual System.Windows.Forms.ToolTip ttTooltip
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ttTooltip;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ttTooltip = value;
            }
        }

        private System.Windows.Forms.Timer _tmrButtonRepeat;

        internal virtual System.Windows.Forms.Timer tmrButtonRepeat
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _tmrButtonRepeat;
            }
            [System.Diagnostics.DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tmrButtonRepeat = value;
            }
        }
    }
}
