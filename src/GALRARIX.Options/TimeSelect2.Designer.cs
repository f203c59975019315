namespace GALRARIX.Options {
[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
[System.ComponentModel.Designer(typeof(GALRARIX.Options.General.NonResizeableDesigner))]
partial class TimeSelect2 : System.Windows.Forms.UserControl
{
    //UserControl overrides dispose to clean up the component list.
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

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    //NOTE: The following procedure is required by the Windows Form Designer
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this._lblName = new System.Windows.Forms.Label();
        this._lblColonHM = new System.Windows.Forms.Label();
        this._lblColonMS = new System.Windows.Forms.Label();
        this.btnClear = new System.Windows.Forms.Button();
        this.nsSeconds = new GALRARIX.Options.NumberSelect();
        this.nsMinutes = new GALRARIX.Options.NumberSelect();
        this.nsHours = new GALRARIX.Options.NumberSelect();
        this._ttTooltip = new System.Windows.Forms.ToolTip(this.components);
        ((System.ComponentModel.ISupportInitialize)this._nsSeconds).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this._nsMinutes).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this._nsHours).BeginInit();
        this.SuspendLayout();
        //
        //lblName
        //
        this._lblName.AutoSize = true;
        this._lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this._lblName.Location = new System.Drawing.Point(0, 2);
        this._lblName.Name = "lblName";
        this._lblName.Size = new System.Drawing.Size(45, 13);
        this._lblName.TabIndex = 0;
        this._lblName.Text = "Label1";
        this._lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        //lblColonHM
        //
        this._lblColonHM.AutoSize = true;
        this._lblColonHM.Location = new System.Drawing.Point(143, 2);
        this._lblColonHM.Name = "lblColonHM";
        this._lblColonHM.Size = new System.Drawing.Size(10, 13);
        this._lblColonHM.TabIndex = 2;
        this._lblColonHM.Text = ":";
        //
        //lblColonMS
        //
        this._lblColonMS.AutoSize = true;
        this._lblColonMS.Location = new System.Drawing.Point(229, 2);
        this._lblColonMS.Name = "lblColonMS";
        this._lblColonMS.Size = new System.Drawing.Size(10, 13);
        this._lblColonMS.TabIndex = 4;
        this._lblColonMS.Text = ":";
        //
        //btnClear
        //
        this._btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this._btnClear.Image = My.Resources.Resources.action_Cancel_16xMD;
        this._btnClear.Location = new System.Drawing.Point(325, 0);
        this._btnClear.Margin = new System.Windows.Forms.Padding(0);
        this._btnClear.Name = "btnClear";
        this._btnClear.Size = new System.Drawing.Size(20, 20);
        this._btnClear.TabIndex = 9;
        this._ttTooltip.SetToolTip(this._btnClear, "Clear");
        this._btnClear.UseVisualStyleBackColor = true;
        //
        //nsSeconds
        //
        this._nsSeconds.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this._nsSeconds.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this._nsSeconds.BoxWidth = 30;
        this._nsSeconds.ButtonWidth = 20;
        this._nsSeconds.ButtonWidthAutoSize = true;
        this._nsSeconds.CanClear = false;
        this._nsSeconds.DecimalPlaces = 0;
        this._nsSeconds.Increment = new decimal(new int[] { 1, 0, 0, 0 });
        this._nsSeconds.InterceptArrowKeys = true;
        this._nsSeconds.IsEmpty = false;
        this._nsSeconds.Location = new System.Drawing.Point(245, 0);
        this._nsSeconds.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
        this._nsSeconds.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
        this._nsSeconds.Name = "nsSeconds";
        this._nsSeconds.ReadOnly = false;
        this._nsSeconds.ShowClearButton = false;
        this._nsSeconds.Size = new System.Drawing.Size(70, 20);
        this._nsSeconds.TabIndex = 8;
        this._nsSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this._nsSeconds.Value = new decimal(new int[] { 0, 0, 0, 0 });
        this._nsSeconds.ValueString = "0";
        //
        //nsMinutes
        //
        this._nsMinutes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this._nsMinutes.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this._nsMinutes.BoxWidth = 30;
        this._nsMinutes.ButtonWidth = 20;
        this._nsMinutes.ButtonWidthAutoSize = true;
        this._nsMinutes.CanClear = false;
        this._nsMinutes.DecimalPlaces = 0;
        this._nsMinutes.Increment = new decimal(new int[] { 1, 0, 0, 0 });
        this._nsMinutes.InterceptArrowKeys = true;
        this._nsMinutes.IsEmpty = false;
        this._nsMinutes.Location = new System.Drawing.Point(155, 0);
        this._nsMinutes.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
        this._nsMinutes.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
        this._nsMinutes.Name = "nsMinutes";
        this._nsMinutes.ReadOnly = false;
        this._nsMinutes.ShowClearButton = false;
        this._nsMinutes.Size = new System.Drawing.Size(70, 20);
        this._nsMinutes.TabIndex = 7;
        this._nsMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this._nsMinutes.Value = new decimal(new int[] { 0, 0, 0, 0 });
        this._nsMinutes.ValueString = "0";
        //
        //nsHours
        //
        this._nsHours.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this._nsHours.BoxFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this._nsHours.BoxWidth = 30;
        this._nsHours.ButtonWidth = 20;
        this._nsHours.ButtonWidthAutoSize = true;
        this._nsHours.CanClear = false;
        this._nsHours.DecimalPlaces = 0;
        this._nsHours.Increment = new decimal(new int[] { 1, 0, 0, 0 });
        this._nsHours.InterceptArrowKeys = true;
        this._nsHours.IsEmpty = false;
        this._nsHours.Location = new System.Drawing.Point(68, 0);
        this._nsHours.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
        this._nsHours.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
        this._nsHours.Name = "nsHours";
        this._nsHours.ReadOnly = false;
        this._nsHours.ShowClearButton = false;
        this._nsHours.Size = new System.Drawing.Size(70, 20);
        this._nsHours.TabIndex = 6;
        this._nsHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this._nsHours.Value = new decimal(new int[] { 0, 0, 0, 0 });
        this._nsHours.ValueString = "0";
        //
        //TimeSelect2
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this._btnClear);
        this.Controls.Add(this._nsSeconds);
        this.Controls.Add(this._nsMinutes);
        this.Controls.Add(this._nsHours);
        this.Controls.Add(this._lblColonMS);
        this.Controls.Add(this._lblColonHM);
        this.Controls.Add(this._lblName);
        this.Name = "TimeSelect2";
        this.Size = new System.Drawing.Size(357, 28);
        ((System.ComponentModel.ISupportInitialize)this._nsSeconds).EndInit();
        ((System.ComponentModel.ISupportInitialize)this._nsMinutes).EndInit();
        ((System.ComponentModel.ISupportInitialize)this._nsHours).EndInit();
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
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _lblName = value;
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
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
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
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _lblColonMS = value;
        }
    }

    private NumberSelect _nsHours;

    internal virtual NumberSelect nsHours
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _nsHours;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            var withEventsField__nsHours_KeyUp = new System.Windows.Forms.KeyEventHandler(NumberSelects_KeyUp);
            var withEventsField__nsHours_KeyPress = new System.Windows.Forms.KeyPressEventHandler(NumberSelects_KeyPress);
            var withEventsField__nsHours_KeyDown = new System.Windows.Forms.KeyEventHandler(NumberSelects_KeyDown);
            var withEventsField__nsHours_IsEmptyChanged = new NumberSelect.IsEmptyChangedEventHandler(NumberSelects_IsEmptyChanged);
            var withEventsField__nsHours_ValueChanged = new NumberSelect.ValueChangedEventHandler(nsHours_ValueChanged);
            var withEventsField__nsHours_BoxEnter = new NumberSelect.BoxEnterEventHandler(NumberSelects_BoxEnter);
            if (_nsHours != null)
            {
                _nsHours.KeyUp -= withEventsField__nsHours_KeyUp;
                _nsHours.KeyPress -= withEventsField__nsHours_KeyPress;
                _nsHours.KeyDown -= withEventsField__nsHours_KeyDown;
                _nsHours.IsEmptyChanged -= withEventsField__nsHours_IsEmptyChanged;
                _nsHours.ValueChanged -= withEventsField__nsHours_ValueChanged;
                _nsHours.BoxEnter -= withEventsField__nsHours_BoxEnter;
            }

            _nsHours = value;
            if (_nsHours != null)
            {
                _nsHours.KeyUp += withEventsField__nsHours_KeyUp;
                _nsHours.KeyPress += withEventsField__nsHours_KeyPress;
                _nsHours.KeyDown += withEventsField__nsHours_KeyDown;
                _nsHours.IsEmptyChanged += withEventsField__nsHours_IsEmptyChanged;
                _nsHours.ValueChanged += withEventsField__nsHours_ValueChanged;
                _nsHours.BoxEnter += withEventsField__nsHours_BoxEnter;
            }
        }
    }

    private NumberSelect _nsMinutes;

    internal virtual NumberSelect nsMinutes
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _nsMinutes;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            var withEventsField__nsMinutes_KeyUp = new System.Windows.Forms.KeyEventHandler(NumberSelects_KeyUp);
            var withEventsField__nsMinutes_KeyPress = new System.Windows.Forms.KeyPressEventHandler(NumberSelects_KeyPress);
            var withEventsField__nsMinutes_KeyDown = new System.Windows.Forms.KeyEventHandler(NumberSelects_KeyDown);
            var withEventsField__nsMinutes_IsEmptyChanged = new NumberSelect.IsEmptyChangedEventHandler(NumberSelects_IsEmptyChanged);
            var withEventsField__nsMinutes_ValueChanged = new NumberSelect.ValueChangedEventHandler(nsMinutes_ValueChanged);
            var withEventsField__nsMinutes_BoxEnter = new NumberSelect.BoxEnterEventHandler(NumberSelects_BoxEnter);
            if (_nsMinutes != null)
            {
                _nsMinutes.KeyUp -= withEventsField__nsMinutes_KeyUp;
                _nsMinutes.KeyPress -= withEventsField__nsMinutes_KeyPress;
                _nsMinutes.KeyDown -= withEventsField__nsMinutes_KeyDown;
                _nsMinutes.IsEmptyChanged -= withEventsField__nsMinutes_IsEmptyChanged;
                _nsMinutes.ValueChanged -= withEventsField__nsMinutes_ValueChanged;
                _nsMinutes.BoxEnter -= withEventsField__nsMinutes_BoxEnter;
            }

            _nsMinutes = value;
            if (_nsMinutes != null)
            {
                _nsMinutes.KeyUp += withEventsField__nsMinutes_KeyUp;
                _nsMinutes.KeyPress += withEventsField__nsMinutes_KeyPress;
                _nsMinutes.KeyDown += withEventsField__nsMinutes_KeyDown;
                _nsMinutes.IsEmptyChanged += withEventsField__nsMinutes_IsEmptyChanged;
                _nsMinutes.ValueChanged += withEventsField__nsMinutes_ValueChanged;
                _nsMinutes.BoxEnter += withEventsField__nsMinutes_BoxEnter;
            }
        }
    }

    private NumberSelect _nsSeconds;

    internal virtual NumberSelect nsSeconds
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _nsSeconds;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            var withEventsField__nsSeconds_KeyUp = new System.Windows.Forms.KeyEventHandler(NumberSelects_KeyUp);
            var withEventsField__nsSeconds_KeyPress = new System.Windows.Forms.KeyPressEventHandler(NumberSelects_KeyPress);
            var withEventsField__nsSeconds_KeyDown = new System.Windows.Forms.KeyEventHandler(NumberSelects_KeyDown);
            var withEventsField__nsSeconds_IsEmptyChanged = new NumberSelect.IsEmptyChangedEventHandler(NumberSelects_IsEmptyChanged);
            var withEventsField__nsSeconds_ValueChanged = new NumberSelect.ValueChangedEventHandler(nsSeconds_ValueChanged);
            var withEventsField__nsSeconds_BoxEnter = new NumberSelect.BoxEnterEventHandler(NumberSelects_BoxEnter);
            if (_nsSeconds != null)
            {
                _nsSeconds.KeyUp -= withEventsField__nsSeconds_KeyUp;
                _nsSeconds.KeyPress -= withEventsField__nsSeconds_KeyPress;
                _nsSeconds.KeyDown -= withEventsField__nsSeconds_KeyDown;
                _nsSeconds.IsEmptyChanged -= withEventsField__nsSeconds_IsEmptyChanged;
                _nsSeconds.ValueChanged -= withEventsField__nsSeconds_ValueChanged;
                _nsSeconds.BoxEnter -= withEventsField__nsSeconds_BoxEnter;
            }

            _nsSeconds = value;
            if (_nsSeconds != null)
            {
                _nsSeconds.KeyUp += withEventsField__nsSeconds_KeyUp;
                _nsSeconds.KeyPress += withEventsField__nsSeconds_KeyPress;
                _nsSeconds.KeyDown += withEventsField__nsSeconds_KeyDown;
                _nsSeconds.IsEmptyChanged += withEventsField__nsSeconds_IsEmptyChanged;
                _nsSeconds.ValueChanged += withEventsField__nsSeconds_ValueChanged;
                _nsSeconds.BoxEnter += withEventsField__nsSeconds_BoxEnter;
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
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            var withEventsField__btnClear_Click = new System.EventHandler(btnClear_Click);
            if (_btnClear != null)
            {
                _btnClear.Click -= withEventsField__btnClear_Click;
            }

            _btnClear = value;
            if (_btnClear != null)
            {
                _btnClear.Click += withEventsField__btnClear_Click;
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
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _ttTooltip = value;
        }
    }
}
}
