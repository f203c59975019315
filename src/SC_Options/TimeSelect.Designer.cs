using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.CommonInterfaces;

namespace GALRARIX.Options
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class TimeSelect : System.Windows.Forms.UserControl, GALRARIX.CommonInterfaces.ISkipChildControls
    {
        // UserControl overrides dispose to clean up the component list.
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.nudHours = new System.Windows.Forms.NumericUpDown();
            this.nudMinutes = new System.Windows.Forms.NumericUpDown();
            this.nudSeconds = new System.Windows.Forms.NumericUpDown();
            this.lblColonHM = new System.Windows.Forms.Label();
            this.lblColonMS = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._nudHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudSeconds)).BeginInit();
            this.SuspendLayout();
            //
            //lblName
            //
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.lblName.Location = new System.Drawing.Point(0, 2);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(45, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Label1";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //nudHours
            //
            this.nudHours.Location = new System.Drawing.Point(71, 0);
            this.nudHours.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.nudHours.Name = "nudHours";
            this.nudHours.Size = new System.Drawing.Size(40, 20);
            this.nudHours.TabIndex = 1;
            this.nudHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudHours.Value = new decimal(new int[] { 100, 0, 0, 0 });
            //
            //nudMinutes
            //
            this.nudMinutes.Location = new System.Drawing.Point(128, 0);
            this.nudMinutes.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.nudMinutes.Name = "nudMinutes";
            this.nudMinutes.Size = new System.Drawing.Size(40, 20);
            this.nudMinutes.TabIndex = 3;
            this.nudMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //nudSeconds
            //
            this.nudSeconds.Location = new System.Drawing.Point(183, 0);
            this.nudSeconds.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.nudSeconds.Name = "nudSeconds";
            this.nudSeconds.Size = new System.Drawing.Size(40, 20);
            this.nudSeconds.TabIndex = 5;
            this.nudSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //lblColonHM
            //
            this.lblColonHM.AutoSize = true;
            this.lblColonHM.Location = new System.Drawing.Point(115, 2);
            this.lblColonHM.Name = "lblColonHM";
            this.lblColonHM.Size = new System.Drawing.Size(10, 13);
            this.lblColonHM.TabIndex = 2;
            this.lblColonHM.Text = ":";
            //
            //lblColonMS
            //
            this.lblColonMS.AutoSize = true;
            this.lblColonMS.Location = new System.Drawing.Point(171, 2);
            this.lblColonMS.Name = "lblColonMS";
            this.lblColonMS.Size = new System.Drawing.Size(10, 13);
            this.lblColonMS.TabIndex = 4;
            this.lblColonMS.Text = ":";
            //
            //TimeSelect
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._lblColonMS);
            this.Controls.Add(this._lblColonHM);
            this.Controls.Add(this._nudSeconds);
            this.Controls.Add(this._nudMinutes);
            this.Controls.Add(this._nudHours);
            this.Controls.Add(this._lblName);
            this.Name = "TimeSelect";
            this.Size = new System.Drawing.Size(235, 27);
            ((System.ComponentModel.ISupportInitialize)(this._nudHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudSeconds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.Label _lblName;
        internal virtual System.Windows.Forms.Label lblName
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblName;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblName = value;
            }
        }
        private System.Windows.Forms.NumericUpDown _nudHours;
        internal virtual System.Windows.Forms.NumericUpDown nudHours
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _nudHours;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.CancelEventHandler value_Validating = nudHours_Validating;
                System.Windows.Forms.KeyEventHandler value_KeyUp = Nuds_KeyUp;
                System.Windows.Forms.KeyPressEventHandler value_KeyPress = Nuds_KeyPress;
                System.Windows.Forms.KeyEventHandler value_KeyDown = Nuds_KeyDown;
                EventHandler value_ValueChanged = nudHours_ValueChanged;
                EventHandler value_Enter = nudHours_Enter;
                if (_nudHours != null)
                {
                    _nudHours.Validating -= value_Validating;
                    _nudHours.KeyUp -= value_KeyUp;
                    _nudHours.KeyPress -= value_KeyPress;
                    _nudHours.KeyDown -= value_KeyDown;
                    _nudHours.ValueChanged -= value_ValueChanged;
                    _nudHours.Enter -= value_Enter;
                }
                _nudHours = value;
                if (_nudHours != null)
                {
                    _nudHours.Validating += value_Validating;
                    _nudHours.KeyUp += value_KeyUp;
                    _nudHours.KeyPress += value_KeyPress;
                    _nudHours.KeyDown += value_KeyDown;
                    _nudHours.ValueChanged += value_ValueChanged;
                    _nudHours.Enter += value_Enter;
                }
            }
        }
        private System.Windows.Forms.NumericUpDown _nudMinutes;
        internal virtual System.Windows.Forms.NumericUpDown nudMinutes
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _nudMinutes;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.CancelEventHandler value_Validating = nudMinutes_Validating;
                System.Windows.Forms.KeyEventHandler value_KeyUp = Nuds_KeyUp;
                System.Windows.Forms.KeyPressEventHandler value_KeyPress = Nuds_KeyPress;
                System.Windows.Forms.KeyEventHandler value_KeyDown = Nuds_KeyDown;
                EventHandler value_ValueChanged = nudMinutes_ValueChanged;
                EventHandler value_Enter = nudMinutes_Enter;
                if (_nudMinutes != null)
                {
                    _nudMinutes.Validating -= value_Validating;
                    _nudMinutes.KeyUp -= value_KeyUp;
                    _nudMinutes.KeyPress -= value_KeyPress;
                    _nudMinutes.KeyDown -= value_KeyDown;
                    _nudMinutes.ValueChanged -= value_ValueChanged;
                    _nudMinutes.Enter -= value_Enter;
                }
                _nudMinutes = value;
                if (_nudMinutes != null)
                {
                    _nudMinutes.Validating += value_Validating;
                    _nudMinutes.KeyUp += value_KeyUp;
                    _nudMinutes.KeyPress += value_KeyPress;
                    _nudMinutes.KeyDown += value_KeyDown;
                    _nudMinutes.ValueChanged += value_ValueChanged;
                    _nudMinutes.Enter += value_Enter;
                }
            }
        }
        private System.Windows.Forms.NumericUpDown _nudSeconds;
        internal virtual System.Windows.Forms.NumericUpDown nudSeconds
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _nudSeconds;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.CancelEventHandler value_Validating = nudSeconds_Validating;
                System.Windows.Forms.KeyEventHandler value_KeyUp = Nuds_KeyUp;
                System.Windows.Forms.KeyPressEventHandler value_KeyPress = Nuds_KeyPress;
                System.Windows.Forms.KeyEventHandler value_KeyDown = Nuds_KeyDown;
                EventHandler value_ValueChanged = nudSeconds_ValueChanged;
                EventHandler value_Enter = nudSeconds_Enter;
                if (_nudSeconds != null)
                {
                    _nudSeconds.Validating -= value_Validating;
                    _nudSeconds.KeyUp -= value_KeyUp;
                    _nudSeconds.KeyPress -= value_KeyPress;
                    _nudSeconds.KeyDown -= value_KeyDown;
                    _nudSeconds.ValueChanged -= value_ValueChanged;
                    _nudSeconds.Enter -= value_Enter;
                }
                _nudSeconds = value;
                if (_nudSeconds != null)
                {
                    _nudSeconds.Validating += value_Validating;
                    _nudSeconds.KeyUp += value_KeyUp;
                    _nudSeconds.KeyPress += value_KeyPress;
                    _nudSeconds.KeyDown += value_KeyDown;
                    _nudSeconds.ValueChanged += value_ValueChanged;
                    _nudSeconds.Enter += value_Enter;
                }
            }
        }
        private System.Windows.Forms.Label _lblColonHM;
        internal virtual System.Windows.Forms.Label lblColonHM
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblColonHM;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblColonHM = value;
            }
        }
        private System.Windows.Forms.Label _lblColonMS;
        internal virtual System.Windows.Forms.Label lblColonMS
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblColonMS;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblColonMS = value;
            }
        }
    }
}
