/*
 * Shows one queue entry: a button that asks the assigned external controller to play this video
 * queue, and a camera icon shown only while the controller's current queue is this same queue
 * object. Setting either the controller or the queue re-evaluates the icon, and the controller's
 * queue-changed event keeps it current as the controller switches queues. Layout is recomputed
 * whenever the table panel is resized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.CommonInterfaces;
using GALRARIX.OptionsModular;

namespace GALRARIX.Common
{
    internal partial class VideoPlayerControlQueueItem : UserControl, ISkipChildControls
    {
        private VideoPlayerOptionVideoQueue m_oVideoQueue;
        private ButtonImageResizer m_oTriggerQueueButtonImageResizer;

        public VideoPlayer.ExternalController VideoPlayerController
        {
            get => m_oVideoPlayerController;

            set
            {
                m_oVideoPlayerController = value;
                UpdateCurrentIconVisible();
            }
        }

        public VideoPlayerOptionVideoQueue VideoQueue
        {
            get => m_oVideoQueue;

            set
            {
                m_oVideoQueue = value;

                // A null queue restores the designer's placeholder text.
                if (m_oVideoQueue is null)
                    btnTriggerQueue.Text = "Queue Name";
                else
                    btnTriggerQueue.Text = m_oVideoQueue.Name.Value;

                UpdateCurrentIconVisible();
            }
        }

        public Font ButtonFont
        {
            get => btnTriggerQueue.Font;
            set => btnTriggerQueue.Font = value;
        }

        public VideoPlayerControlQueueItem()
        {
            Disposed += VideoPlayerControlQueueItem_Disposed;
            m_oTriggerQueueButtonImageResizer = new ButtonImageResizer(My.Resources.Resources.arrow_run_HighRes);

            // Required for Windows Form Designer support
            InitializeComponent();

            // Must run after InitializeComponent, because it reads and sizes the controls that
            // call creates.
            UpdateMainItemSizes();

            m_oTriggerQueueButtonImageResizer.Button = btnTriggerQueue;
            UpdateCurrentIconVisible();
        }

        void btnTriggerQueue_Click(object sender, EventArgs e)
        {
            // The click does nothing unless both a queue and a controller are set.
            if (m_oVideoQueue is object && m_oVideoPlayerController is object)
                m_oVideoPlayerController.TriggerQueue(m_oVideoQueue);
        }

        void tlpMain_SizeChanged(object sender, EventArgs e)
        {
            UpdateMainItemSizes();
        }

        void UpdateMainItemSizes()
        {
            pnlCurrent.Size = new Size(tlpMain.Height, tlpMain.Height);
            // The gap after the icon scales with the height: at the designer height of 23, 23 *
            // 0.1304... rounds to 3 pixels.
            pnlCurrent.Margin = new Padding(0, 0, (int)Math.Round(tlpMain.Height * 0.13043478260869565d), 0);

            // Example: at width 167 and height 23, the 23-pixel icon panel plus its 3-pixel margin
            // leaves a button 141 pixels wide.
            btnTriggerQueue.Size = new Size(tlpMain.Width - (pnlCurrent.Width + pnlCurrent.Margin.Horizontal), tlpMain.Height);
        }

        void UpdateCurrentIconVisible()
        {
            // Compares by reference, so a distinct queue object with equal values does not show
            // the icon.
            picCurrent.Visible = m_oVideoPlayerController is object && m_oVideoQueue is object && ReferenceEquals(m_oVideoPlayerController.CurrentVideoQueue, m_oVideoQueue);
        }

        void m_oVideoPlayerController_CurrentVideoQueueChanged(VideoPlayer.ExternalController sender, VideoPlayerOptionVideoQueue NewVideoQueue)
        {
            UpdateCurrentIconVisible();
        }

        void VideoPlayerControlQueueItem_Disposed(object sender, EventArgs e)
        {
            // Assigning null through the property also unhooks the queue-changed handler from the
            // old controller.
            m_oVideoPlayerController = null;
            m_oVideoQueue = null;
        }

        public void AddPreviewKeyDownHandlerToChildren(PreviewKeyDownEventHandler TheHandler)
        {
            CommonFunctions.AddPreviewKeyDownHandlerToContainerAndChildren(TheHandler, this, new[] { typeof(Button) }, null);
        }
    }
}
