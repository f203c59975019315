using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GALRARIX.Common;

namespace GALRARIX.OptionsModularUI {
    [System.ComponentModel.Designer(typeof(GALRARIX.Options.General.NonResizeableDesigner))]
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class VideoPlayerSelect : System.Windows.Forms.UserControl
    {

        //UserControl1 overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try {
                if ((disposing && components != null)) {
                    components.Dispose();
                }
            } finally {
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
            this.components = new System.ComponentModel.Container();
            this.btnSort = new System.Windows.Forms.Button();
            this.lblVideoQueues = new System.Windows.Forms.Label();
            this.dgvVideoQueues = new System.Windows.Forms.DataGridView();
            this.btnVideoQueueMoveDown = new System.Windows.Forms.Button();
            this.btnVideoQueueMoveUp = new System.Windows.Forms.Button();
            this.btnVideoQueueAdd = new System.Windows.Forms.Button();
            this.ttTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.DataGridViewImageButtonColumn1 = new GALRARIX.Common.DataGridViewImageButtonColumn();
            this.DataGridViewImageButtonColumn2 = new GALRARIX.Common.DataGridViewImageButtonColumn();
            this.DataGridViewImageButtonColumn3 = new GALRARIX.Common.DataGridViewImageButtonColumn();
            this.colVideoQueueName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVideoQueueEdit = new GALRARIX.Common.DataGridViewImageButtonColumn();
            this.colVideoQueueCopy = new GALRARIX.Common.DataGridViewImageButtonColumn();
            this.colVideoQueueRemove = new GALRARIX.Common.DataGridViewImageButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVideoQueues)).BeginInit();
            this.SuspendLayout();
            //
            //btnSort
            //
            this.btnSort.Image = global::GALRARIX.OptionsModularUI.My.Resources.Resources.SortAscending_275;
            this.btnSort.Location = new System.Drawing.Point(255, 0);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(23, 23);
            this.btnSort.TabIndex = 2;
            this.ttTooltip.SetToolTip(this.btnSort, "Sort Video Queues By Name");
            this.btnSort.UseVisualStyleBackColor = true;
            //
            //lblVideoQueues
            //
            this.lblVideoQueues.AutoSize = true;
            this.lblVideoQueues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoQueues.Location = new System.Drawing.Point(0, 13);
            this.lblVideoQueues.Name = "lblVideoQueues";
            this.lblVideoQueues.Size = new System.Drawing.Size(88, 13);
            this.lblVideoQueues.TabIndex = 0;
            this.lblVideoQueues.Text = "Video queues:";
            //
            //dgvVideoQueues
            //
            this.dgvVideoQueues.AllowUserToAddRows = false;
            this.dgvVideoQueues.AllowUserToDeleteRows = false;
            this.dgvVideoQueues.AllowUserToResizeColumns = false;
            this.dgvVideoQueues.AllowUserToResizeRows = false;
            this.dgvVideoQueues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVideoQueues.ColumnHeadersVisible = false;
            this.dgvVideoQueues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVideoQueueName,
            this.colVideoQueueEdit,
            this.colVideoQueueCopy,
            this.colVideoQueueRemove});
            this.dgvVideoQueues.Location = new System.Drawing.Point(3, 29);
            this.dgvVideoQueues.MultiSelect = false;
            this.dgvVideoQueues.Name = "dgvVideoQueues";
            this.dgvVideoQueues.RowHeadersVisible = false;
            this.dgvVideoQueues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVideoQueues.Size = new System.Drawing.Size(275, 340);
            this.dgvVideoQueues.TabIndex = 3;
            //
            //btnVideoQueueMoveDown
            //
            this.btnVideoQueueMoveDown.Location = new System.Drawing.Point(284, 202);
            this.btnVideoQueueMoveDown.Name = "btnVideoQueueMoveDown";
            this.btnVideoQueueMoveDown.Size = new System.Drawing.Size(30, 30);
            this.btnVideoQueueMoveDown.TabIndex = 5;
            this.btnVideoQueueMoveDown.Text = "\\/";
            this.ttTooltip.SetToolTip(this.btnVideoQueueMoveDown, "Move Selected Video Queue Down");
            this.btnVideoQueueMoveDown.UseVisualStyleBackColor = true;
            //
            //btnVideoQueueMoveUp
            //
            this.btnVideoQueueMoveUp.Location = new System.Drawing.Point(284, 166);
            this.btnVideoQueueMoveUp.Name = "btnVideoQueueMoveUp";
            this.btnVideoQueueMoveUp.Size = new System.Drawing.Size(30, 30);
            this.btnVideoQueueMoveUp.TabIndex = 4;
            this.btnVideoQueueMoveUp.Text = "/\\";
            this.ttTooltip.SetToolTip(this.btnVideoQueueMoveUp, "Move Selected Video Queue Up");
            this.btnVideoQueueMoveUp.UseVisualStyleBackColor = true;
            //
            //btnVideoQueueAdd
            //
            this.btnVideoQueueAdd.Image = global::GALRARIX.OptionsModularUI.My.Resources.Resources.action_add_16xLG;
            this.btnVideoQueueAdd.Location = new System.Drawing.Point(226, 0);
            this.btnVideoQueueAdd.Name = "btnVideoQueueAdd";
            this.btnVideoQueueAdd.Size = new System.Drawing.Size(23, 23);
            this.btnVideoQueueAdd.TabIndex = 1;
            this.ttTooltip.SetToolTip(this.btnVideoQueueAdd, "Add New Video Queue");
            this.btnVideoQueueAdd.UseVisualStyleBackColor = true;
            //
            //DataGridViewImageButtonColumn1
            //
            this.DataGridViewImageButtonColumn1.HeaderText = "Edit";
            this.DataGridViewImageButtonColumn1.Image = GALRARIX.OptionsModularUI.My.Resources.Resources.PencilAngled_16xLG;
            this.DataGridViewImageButtonColumn1.ImageSizeMode = GALRARIX.Common.DataGridViewImageButtonColumn.ImageSizeModeEnum.Normal;
            this.DataGridViewImageButtonColumn1.Name = "DataGridViewImageButtonColumn1";
            this.DataGridViewImageButtonColumn1.ReadOnly = true;
            this.DataGridViewImageButtonColumn1.Width = 25;
            //
            //DataGridViewImageButtonColumn2
            //
            this.DataGridViewImageButtonColumn2.HeaderText = "Copy";
            this.DataGridViewImageButtonColumn2.Image = GALRARIX.OptionsModularUI.My.Resources.Resources.Copy_6524;
            this.DataGridViewImageButtonColumn2.ImageSizeMode = GALRARIX.Common.DataGridViewImageButtonColumn.ImageSizeModeEnum.Normal;
            this.DataGridViewImageButtonColumn2.Name = "DataGridViewImageButtonColumn2";
            this.DataGridViewImageButtonColumn2.ReadOnly = true;
            this.DataGridViewImageButtonColumn2.Width = 25;
            //
            //DataGridViewImageButtonColumn3
            //
            this.DataGridViewImageButtonColumn3.HeaderText = "Remove";
            this.DataGridViewImageButtonColumn3.Image = GALRARIX.OptionsModularUI.My.Resources.Resources.action_Cancel_16xMD;
            this.DataGridViewImageButtonColumn3.ImageSizeMode = GALRARIX.Common.DataGridViewImageButtonColumn.ImageSizeModeEnum.Normal;
            this.DataGridViewImageButtonColumn3.Name = "DataGridViewImageButtonColumn3";
            this.DataGridViewImageButtonColumn3.ReadOnly = true;
            this.DataGridViewImageButtonColumn3.Width = 25;
            //
            //colVideoQueueName
            //
            this.colVideoQueueName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVideoQueueName.DataPropertyName = "DisplayName";
            this.colVideoQueueName.HeaderText = "Video Queue Name";
            this.colVideoQueueName.Name = "colVideoQueueName";
            this.colVideoQueueName.ReadOnly = true;
            //
            //colVideoQueueEdit
            //
            this.colVideoQueueEdit.HeaderText = "Edit";
            this.colVideoQueueEdit.Image = GALRARIX.OptionsModularUI.My.Resources.Resources.PencilAngled_16xLG;
            this.colVideoQueueEdit.ImageSizeMode = GALRARIX.Common.DataGridViewImageButtonColumn.ImageSizeModeEnum.Normal;
            this.colVideoQueueEdit.Name = "colVideoQueueEdit";
            this.colVideoQueueEdit.ReadOnly = true;
            this.colVideoQueueEdit.Width = 25;
            //
            //colVideoQueueCopy
            //
            this.colVideoQueueCopy.HeaderText = "Copy";
            this.colVideoQueueCopy.Image = GALRARIX.OptionsModularUI.My.Resources.Resources.Copy_6524;
            this.colVideoQueueCopy.ImageSizeMode = GALRARIX.Common.DataGridViewImageButtonColumn.ImageSizeModeEnum.Normal;
            this.colVideoQueueCopy.Name = "colVideoQueueCopy";
            this.colVideoQueueCopy.ReadOnly = true;
            this.colVideoQueueCopy.Width = 25;
            //
            //colVideoQueueRemove
            //
            this.colVideoQueueRemove.HeaderText = "Remove";
            this.colVideoQueueRemove.Image = GALRARIX.OptionsModularUI.My.Resources.Resources.action_Cancel_16xMD;
            this.colVideoQueueRemove.ImageSizeMode = GALRARIX.Common.DataGridViewImageButtonColumn.ImageSizeModeEnum.Normal;
            this.colVideoQueueRemove.Name = "colVideoQueueRemove";
            this.colVideoQueueRemove.ReadOnly = true;
            this.colVideoQueueRemove.Width = 25;
            //
            //VideoPlayerSelect
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnSort);
            this.Controls.Add(this.lblVideoQueues);
            this.Controls.Add(this.dgvVideoQueues);
            this.Controls.Add(this.btnVideoQueueAdd);
            this.Controls.Add(this.btnVideoQueueMoveDown);
            this.Controls.Add(this.btnVideoQueueMoveUp);
            this.Name = "VideoPlayerSelect";
            this.Size = new System.Drawing.Size(325, 383);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVideoQueues)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button _btnVideoQueueAdd;

        internal virtual Button btnVideoQueueAdd {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _btnVideoQueueAdd; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler eventHandler = this.btnVideoQueueAdd_Click;
                if (_btnVideoQueueAdd != null) {
                    _btnVideoQueueAdd.Click -= eventHandler;
                }

                _btnVideoQueueAdd = value;
                if (_btnVideoQueueAdd != null) {
                    _btnVideoQueueAdd.Click += eventHandler;
                }
            }
        }

        private ToolTip _ttTooltip;

        internal virtual ToolTip ttTooltip {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _ttTooltip; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ttTooltip = value; }
        }

        private Label _lblVideoQueues;

        internal virtual Label lblVideoQueues {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _lblVideoQueues; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblVideoQueues = value; }
        }

        private DataGridView _dgvVideoQueues;

        internal virtual DataGridView dgvVideoQueues {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _dgvVideoQueues; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler eventHandler = this.dgvVideoQueues_SelectionChanged;
                EventHandler eventHandler1 = this.dgvVideoQueues_EnabledChanged;
                DataGridViewCellToolTipTextNeededEventHandler eventHandler2 = this.dgvVideoQueues_CellToolTipTextNeeded;
                DataGridViewCellEventHandler eventHandler3 = this.dgvVideoQueues_CellContentClick;
                if (_dgvVideoQueues != null) {
                    _dgvVideoQueues.SelectionChanged -= eventHandler;
                    _dgvVideoQueues.EnabledChanged -= eventHandler1;
                    _dgvVideoQueues.CellToolTipTextNeeded -= eventHandler2;
                    _dgvVideoQueues.CellContentClick -= eventHandler3;
                }

                _dgvVideoQueues = value;
                if (_dgvVideoQueues != null) {
                    _dgvVideoQueues.SelectionChanged += eventHandler;
                    _dgvVideoQueues.EnabledChanged += eventHandler1;
                    _dgvVideoQueues.CellToolTipTextNeeded += eventHandler2;
                    _dgvVideoQueues.CellContentClick += eventHandler3;
                }
            }
        }

        private Button _btnVideoQueueMoveDown;

        internal virtual Button btnVideoQueueMoveDown {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _btnVideoQueueMoveDown; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler eventHandler = this.btnVideoQueueMoveDown_Click;
                if (_btnVideoQueueMoveDown != null) {
                    _btnVideoQueueMoveDown.Click -= eventHandler;
                }

                _btnVideoQueueMoveDown = value;
                if (_btnVideoQueueMoveDown != null) {
                    _btnVideoQueueMoveDown.Click += eventHandler;
                }
            }
        }

        private Button _btnVideoQueueMoveUp;

        internal virtual Button btnVideoQueueMoveUp {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _btnVideoQueueMoveUp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler eventHandler = this.btnVideoQueueMoveUp_Click;
                if (_btnVideoQueueMoveUp != null) {
                    _btnVideoQueueMoveUp.Click -= eventHandler;
                }

                _btnVideoQueueMoveUp = value;
                if (_btnVideoQueueMoveUp != null) {
                    _btnVideoQueueMoveUp.Click += eventHandler;
                }
            }
        }

        private Button _btnSort;

        internal virtual Button btnSort {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _btnSort; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler eventHandler = this.btnSort_Click;
                if (_btnSort != null) {
                    _btnSort.Click -= eventHandler;
                }

                _btnSort = value;
                if (_btnSort != null) {
                    _btnSort.Click += eventHandler;
                }
            }
        }

        private DataGridViewImageButtonColumn _DataGridViewImageButtonColumn1;

        internal virtual DataGridViewImageButtonColumn DataGridViewImageButtonColumn1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _DataGridViewImageButtonColumn1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _DataGridViewImageButtonColumn1 = value; }
        }

        private DataGridViewImageButtonColumn _DataGridViewImageButtonColumn2;

        internal virtual DataGridViewImageButtonColumn DataGridViewImageButtonColumn2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _DataGridViewImageButtonColumn2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _DataGridViewImageButtonColumn2 = value; }
        }

        private DataGridViewImageButtonColumn _DataGridViewImageButtonColumn3;

        internal virtual DataGridViewImageButtonColumn DataGridViewImageButtonColumn3 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _DataGridViewImageButtonColumn3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _DataGridViewImageButtonColumn3 = value; }
        }

        private DataGridViewTextBoxColumn _colVideoQueueName;

        internal virtual DataGridViewTextBoxColumn colVideoQueueName {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _colVideoQueueName; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _colVideoQueueName = value; }
        }

        private DataGridViewImageButtonColumn _colVideoQueueEdit;

        internal virtual DataGridViewImageButtonColumn colVideoQueueEdit {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _colVideoQueueEdit; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _colVideoQueueEdit = value; }
        }

        private DataGridViewImageButtonColumn _colVideoQueueCopy;

        internal virtual DataGridViewImageButtonColumn colVideoQueueCopy {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _colVideoQueueCopy; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _colVideoQueueCopy = value; }
        }

        private DataGridViewImageButtonColumn _colVideoQueueRemove;

        internal virtual DataGridViewImageButtonColumn colVideoQueueRemove {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _colVideoQueueRemove; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _colVideoQueueRemove = value; }
        }

    }
}
