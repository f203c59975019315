using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GALRARIX.CommonInterfaces;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.Common
{
    [DesignerGenerated]
    internal partial class VideoPlayerControlQueueItem : UserControl, ISkipChildControls
    {
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("btnTriggerQueue")]
        private Button _btnTriggerQueue;

        [AccessedThroughProperty("ttTooltip")]
        private ToolTip _ttTooltip;

        [AccessedThroughProperty("tlpMain")]
        private TableLayoutPanel _tlpMain;

        [AccessedThroughProperty("pnlCurrent")]
        private Panel _pnlCurrent;

        [AccessedThroughProperty("picCurrent")]
        private PictureBox _picCurrent;

        [AccessedThroughProperty("m_oVideoPlayerController")]
        private VideoPlayer.ExternalController _m_oVideoPlayerController;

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

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ttTooltip = new ToolTip(components);
            btnTriggerQueue = new Button();
            tlpMain = new TableLayoutPanel();
            pnlCurrent = new Panel();
            picCurrent = new PictureBox();
            tlpMain.SuspendLayout();
            pnlCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picCurrent).BeginInit();
            SuspendLayout();
            // 
            // btnTriggerQueue
            // 
            btnTriggerQueue.AutoEllipsis = true;
            btnTriggerQueue.Image = My.Resources.Resources.arrow_run_16xLG;
            btnTriggerQueue.ImageAlign = ContentAlignment.TopLeft;
            btnTriggerQueue.Location = new Point(23, 0);
            btnTriggerQueue.Margin = new Padding(0);
            btnTriggerQueue.Name = "btnTriggerQueue";
            btnTriggerQueue.Size = new Size(144, 23);
            btnTriggerQueue.TabIndex = 0;
            btnTriggerQueue.Text = "Queue Name";
            btnTriggerQueue.TextAlign = ContentAlignment.MiddleLeft;
            btnTriggerQueue.TextImageRelation = TextImageRelation.ImageBeforeText;
            ttTooltip.SetToolTip(btnTriggerQueue, "Play Video Queue");
            btnTriggerQueue.UseVisualStyleBackColor = true;
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.Controls.Add(btnTriggerQueue, 1, 0);
            tlpMain.Controls.Add(pnlCurrent, 0, 0);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 1;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f));
            tlpMain.Size = new Size(167, 23);
            tlpMain.TabIndex = 1;
            // 
            // pnlCurrent
            // 
            pnlCurrent.Controls.Add(picCurrent);
            pnlCurrent.Location = new Point(0, 0);
            pnlCurrent.Margin = new Padding(0);
            pnlCurrent.Name = "pnlCurrent";
            pnlCurrent.Size = new Size(23, 23);
            pnlCurrent.TabIndex = 1;
            // 
            // picCurrent
            // 
            picCurrent.Dock = DockStyle.Fill;
            picCurrent.Image = My.Resources.Resources.pane_camera_HighRes;
            picCurrent.Location = new Point(0, 0);
            picCurrent.Margin = new Padding(0);
            picCurrent.Name = "picCurrent";
            picCurrent.Size = new Size(23, 23);
            picCurrent.SizeMode = PictureBoxSizeMode.Zoom;
            picCurrent.TabIndex = 2;
            picCurrent.TabStop = false;
            // 
            // VideoPlayerControlQueueItem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Name = "VideoPlayerControlQueueItem";
            Size = new Size(167, 23);
            tlpMain.ResumeLayout(false);
            pnlCurrent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picCurrent).EndInit();
            ResumeLayout(false);
        }

        internal virtual Button btnTriggerQueue
        {
            get => _btnTriggerQueue;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = btnTriggerQueue_Click;
                if (_btnTriggerQueue != null)
                {
                    _btnTriggerQueue.Click -= value2;
                }

                _btnTriggerQueue = value;
                if (_btnTriggerQueue != null)
                {
                    _btnTriggerQueue.Click += value2;
                }
            }
        }

        internal virtual ToolTip ttTooltip
        {
            get => _ttTooltip;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _ttTooltip = value;
        }

        internal virtual TableLayoutPanel tlpMain
        {
            get => _tlpMain;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = tlpMain_SizeChanged;
                if (_tlpMain != null)
                {
                    _tlpMain.SizeChanged -= value2;
                }

                _tlpMain = value;
                if (_tlpMain != null)
                {
                    _tlpMain.SizeChanged += value2;
                }
            }
        }

        internal virtual Panel pnlCurrent
        {
            get => _pnlCurrent;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _pnlCurrent = value;
        }

        internal virtual PictureBox picCurrent
        {
            get => _picCurrent;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _picCurrent = value;
        }

        private VideoPlayer.ExternalController m_oVideoPlayerController
        {
            get => _m_oVideoPlayerController;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                VideoPlayer.ExternalController.CurrentVideoQueueChangedEventHandler value2 = m_oVideoPlayerController_CurrentVideoQueueChanged;
                if (_m_oVideoPlayerController != null)
                {
                    _m_oVideoPlayerController.CurrentVideoQueueChanged -= value2;
                }

                _m_oVideoPlayerController = value;
                if (_m_oVideoPlayerController != null)
                {
                    _m_oVideoPlayerController.CurrentVideoQueueChanged += value2;
                }
            }
        }
    }
}
