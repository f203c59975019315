/*
 * Shows a list of video queue item controls inside a group box and scrolls them by hand. A
 * clipping panel holds an auto-sized one-column table, and the table's Top is set to the negative
 * of a separate vertical scroll bar's Value. UpdateVideoQueues rebuilds one item per queue in the
 * options and gives each item the shared controller, the stretched height and font, a margin in
 * proportion to that height and a width fitted to the panel. Size changes run through
 * UpdateSizeAndPositionOfControls, guarded by m_ResizingControls, and any table or panel size
 * change recomputes the scroll range in UpdateVideoQueuesScroll. Two 1 ms timers hold work back
 * until pending layout has run: one refits item widths after the scroll bar appears or disappears,
 * and the other restores the scroll position as a fraction after stretching or scaling resizes the
 * items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.Common
{
    [DesignerGenerated()]
    internal class VideoPlayerControl : UserControl, GALRARIX.CommonInterfaces.IStretchControlStandard, GALRARIX.CommonInterfaces.IStretchControlCustom
    {

        // UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // components owns both timers, because they are created with it as their
                // container, so disposing it also releases them.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Runs in finally so base disposal happens even if releasing the components
                // throws.
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gbVideoQueue = new System.Windows.Forms.GroupBox();
            lblConfigure = new System.Windows.Forms.LinkLabel();
            pnlVideoQueuesScroll = new System.Windows.Forms.Panel();
            vsbVideoQueuesScroll = new System.Windows.Forms.VScrollBar();
            tlpVideoQueues = new System.Windows.Forms.TableLayoutPanel();
            tmrRefreshWidth = new System.Windows.Forms.Timer(components);
            tmrRestoreScrollPercentage = new System.Windows.Forms.Timer(components);
            gbVideoQueue.SuspendLayout();
            pnlVideoQueuesScroll.SuspendLayout();
            SuspendLayout();
            // 
            // gbVideoQueue
            // 
            gbVideoQueue.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            gbVideoQueue.Controls.Add(lblConfigure);
            gbVideoQueue.Location = new System.Drawing.Point(3, 3);
            gbVideoQueue.Name = "gbVideoQueue";
            gbVideoQueue.Size = new System.Drawing.Size(271, 126);
            gbVideoQueue.TabIndex = 15;
            gbVideoQueue.TabStop = false;
            gbVideoQueue.Text = "Video queue:";
            // 
            // lblConfigure
            // 
            lblConfigure.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            lblConfigure.AutoSize = true;
            lblConfigure.Location = new System.Drawing.Point(213, 0);
            lblConfigure.Name = "lblConfigure";
            lblConfigure.Size = new System.Drawing.Size(52, 13);
            lblConfigure.TabIndex = 14;
            lblConfigure.TabStop = true;
            lblConfigure.Text = "Configure";
            // 
            // pnlVideoQueuesScroll
            // 
            pnlVideoQueuesScroll.Controls.Add(vsbVideoQueuesScroll);
            pnlVideoQueuesScroll.Controls.Add(tlpVideoQueues);
            pnlVideoQueuesScroll.Location = new System.Drawing.Point(12, 22);
            pnlVideoQueuesScroll.Name = "pnlVideoQueuesScroll";
            pnlVideoQueuesScroll.Size = new System.Drawing.Size(253, 98);
            pnlVideoQueuesScroll.TabIndex = 16;
            // 
            // vsbVideoQueuesScroll
            // 
            vsbVideoQueuesScroll.Dock = System.Windows.Forms.DockStyle.Right;
            vsbVideoQueuesScroll.Location = new System.Drawing.Point(236, 0);
            vsbVideoQueuesScroll.Name = "vsbVideoQueuesScroll";
            vsbVideoQueuesScroll.Size = new System.Drawing.Size(17, 98);
            vsbVideoQueuesScroll.TabIndex = 16;
            // 
            // tlpVideoQueues
            // 
            tlpVideoQueues.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpVideoQueues.ColumnCount = 1;
            tlpVideoQueues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpVideoQueues.Location = new System.Drawing.Point(0, 0);
            tlpVideoQueues.Name = "tlpVideoQueues";
            tlpVideoQueues.RowCount = 1;
            tlpVideoQueues.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpVideoQueues.Size = new System.Drawing.Size(216, 47);
            tlpVideoQueues.TabIndex = 15;
            // 
            // tmrRefreshWidth
            // 
            tmrRefreshWidth.Interval = 1;
            // 
            // tmrRestoreScrollPercentage
            // 
            tmrRestoreScrollPercentage.Interval = 1;
            // 
            // VideoPlayerControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pnlVideoQueuesScroll);
            Controls.Add(gbVideoQueue);
            Name = "VideoPlayerControl";
            Size = new System.Drawing.Size(277, 132);
            gbVideoQueue.ResumeLayout(false);
            gbVideoQueue.PerformLayout();
            pnlVideoQueuesScroll.ResumeLayout(false);
            ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.GroupBox gbVideoQueue
        {
            get
            {
                return _gbVideoQueue;
            }

            // Synchronized locks on the instance. The handlers are unhooked from the previous
            // group box before the new one is stored. Delegates built from the same method and
            // target compare equal, so -= removes the ones added earlier. Assigning null only
            // detaches.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var eh = new EventHandler(gbVideoQueue_LocationChanged);
                var eh1 = new EventHandler(gbVideoQueue_SizeChanged);
                if (_gbVideoQueue != null)
                {
                    _gbVideoQueue.LocationChanged -= eh;
                    _gbVideoQueue.SizeChanged -= eh1;
                }

                _gbVideoQueue = value;
                if (_gbVideoQueue != null)
                {
                    _gbVideoQueue.LocationChanged += eh;
                    _gbVideoQueue.SizeChanged += eh1;
                }
            }
        }

        private GroupBox _gbVideoQueue;
        internal virtual LinkLabel lblConfigure
        {
            get
            {
                return _lblConfigure;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same swap pattern as gbVideoQueue: LinkClicked follows whichever label is
                // assigned.
                var eh = new LinkLabelLinkClickedEventHandler(lblConfigure_LinkClicked);
                if (_lblConfigure != null)
                {
                    _lblConfigure.LinkClicked -= eh;
                }

                _lblConfigure = value;
                if (_lblConfigure != null)
                {
                    _lblConfigure.LinkClicked += eh;
                }
            }
        }

        private LinkLabel _lblConfigure;
        internal virtual TableLayoutPanel tlpVideoQueues
        {
            get
            {
                return _tlpVideoQueues;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Every size change of the auto-sized table, whether items are added, resized or
                // removed, recomputes the scroll range.
                var eh = new EventHandler(tlpVideoQueues_SizeChanged);
                if (_tlpVideoQueues != null)
                {
                    _tlpVideoQueues.SizeChanged -= eh;
                }

                _tlpVideoQueues = value;
                if (_tlpVideoQueues != null)
                {
                    _tlpVideoQueues.SizeChanged += eh;
                }
            }
        }

        private TableLayoutPanel _tlpVideoQueues;
        internal virtual Panel pnlVideoQueuesScroll
        {
            get
            {
                return _pnlVideoQueuesScroll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var eh = new EventHandler(pnlVideoQueuesScroll_SizeChanged);
                // Size and location changes of the panel rerun the layout, and the wheel scrolls
                // the table.
                var eh1 = new MouseEventHandler(pnlVideoQueuesScroll_MouseWheel);
                var eh2 = new EventHandler(pnlVideoQueuesScroll_LocationChanged);
                if (_pnlVideoQueuesScroll != null)
                {
                    _pnlVideoQueuesScroll.SizeChanged -= eh;
                    _pnlVideoQueuesScroll.MouseWheel -= eh1;
                    _pnlVideoQueuesScroll.LocationChanged -= eh2;
                }

                _pnlVideoQueuesScroll = value;
                if (_pnlVideoQueuesScroll != null)
                {
                    _pnlVideoQueuesScroll.SizeChanged += eh;
                    _pnlVideoQueuesScroll.MouseWheel += eh1;
                    _pnlVideoQueuesScroll.LocationChanged += eh2;
                }
            }
        }

        private Panel _pnlVideoQueuesScroll;
        internal virtual Timer tmrRefreshWidth
        {
            get
            {
                return _tmrRefreshWidth;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var eh = new EventHandler(tmrRefreshWidth_Tick);
                if (_tmrRefreshWidth != null)
                {
                    _tmrRefreshWidth.Tick -= eh;
                }

                _tmrRefreshWidth = value;
                if (_tmrRefreshWidth != null)
                {
                    _tmrRefreshWidth.Tick += eh;
                }
            }
        }

        private Timer _tmrRefreshWidth;
        internal virtual Timer tmrRestoreScrollPercentage
        {
            get
            {
                return _tmrRestoreScrollPercentage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var eh = new EventHandler(tmrRestoreScrollPercentage_Tick);
                if (_tmrRestoreScrollPercentage != null)
                {
                    _tmrRestoreScrollPercentage.Tick -= eh;
                }

                _tmrRestoreScrollPercentage = value;
                if (_tmrRestoreScrollPercentage != null)
                {
                    _tmrRestoreScrollPercentage.Tick += eh;
                }
            }
        }

        private Timer _tmrRestoreScrollPercentage;
        internal virtual VScrollBar vsbVideoQueuesScroll
        {
            get
            {
                return _vsbVideoQueuesScroll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Dragging or clicking the bar moves the table through
                // vsbVideoQueuesScroll_Scroll.
                var eh = new ScrollEventHandler(vsbVideoQueuesScroll_Scroll);
                if (_vsbVideoQueuesScroll != null)
                {
                    _vsbVideoQueuesScroll.Scroll -= eh;
                }

                _vsbVideoQueuesScroll = value;
                if (_vsbVideoQueuesScroll != null)
                {
                    _vsbVideoQueuesScroll.Scroll += eh;
                }
            }
        }

        private VScrollBar _vsbVideoQueuesScroll;
        public event ConfigureClickedEventHandler ConfigureClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Handlers are kept in the private ConfigureClickedEvent delegate. Both accessors
                // lock on the instance, so concurrent add and remove calls cannot lose a combine.
                ConfigureClickedEvent = (ConfigureClickedEventHandler)Delegate.Combine(ConfigureClickedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ConfigureClickedEvent = (ConfigureClickedEventHandler)Delegate.Remove(ConfigureClickedEvent, value);
            }
        }

        /// <summary>
        /// The sender is the control itself, so handlers need no cast.
        /// </summary>
        public delegate void ConfigureClickedEventHandler(VideoPlayerControl sender, EventArgs e);

        // Member variables
        private GALRARIX.OptionsModular.VideoPlayerOption m_oVideoPlayerOptions;
        /// <summary>
        /// Shared by every queue item. The setter pushes it to existing items, and
        /// UpdateVideoQueues gives it to new ones.
        /// </summary>
        private VideoPlayer.ExternalController m_oVideoPlayerController;
        private Color m_oLinkColor;
        private Color m_oActiveLinkColor;
        /// <summary>
        /// The items currently in tlpVideoQueues, in row order. UpdateVideoQueues keeps this list
        /// in step with the table.
        /// </summary>
        private List<VideoPlayerControlQueueItem> m_oVideoQueueControls;
        private bool m_UpdatingVideoQueuesTableWidth;
        private long m_lUpdatingVideoQueuesTableWidthRecursion;

        // Event declarations
        private ConfigureClickedEventHandler ConfigureClickedEvent;

        // Stretch variables
        private Font m_oOriginalButtonFont;
        /// <summary>
        /// Unstretched row height in pixels. It starts at 23 and is multiplied by the auto-scale
        /// height factor in ScaleControl. StretchProps derives m_iStretchedQueueHeight from it.
        /// </summary>
        private int m_iOriginalQueueHeight;
        private Font m_oStretchedButtonFont;
        private int m_iStretchedQueueHeight;
        /// <summary>
        /// Scroll position saved as a fraction from 0 to 1 of the scroll range, so it survives a
        /// change of range.
        /// </summary>
        private double m_dScrollPercentage;
        /// <summary>
        /// True only while the table is taller than the panel.
        /// </summary>
        private bool m_ScrollBarVisible;
        /// <summary>
        /// Written only by RecordProps. It stays 0 until that call.
        /// </summary>
        private int m_iOriginalScrollBarWidth;
        /// <summary>
        /// Re-entrancy guard: set while UpdateSizeAndPositionOfControls resizes children, so their
        /// size and location handlers don't start a nested pass.
        /// </summary>
        private bool m_ResizingControls;

        // Event Chaining variables
        private List<PreviewKeyDownEventHandler> m_oPreviewKeyDownHandlers;

        public GALRARIX.OptionsModular.VideoPlayerOption VideoPlayerOptions
        {
            get
            {
                return m_oVideoPlayerOptions;
            }

            set
            {
                // Assigning options, including null, rebuilds all items at once.
                m_oVideoPlayerOptions = value;
                UpdateVideoQueues();
            }
        }

        public VideoPlayer.ExternalController VideoPlayerController
        {
            get
            {
                return m_oVideoPlayerController;
            }

            set
            {
                // Existing items get the new controller right away.
                m_oVideoPlayerController = value;
                foreach (var CurVideoQueueControl in m_oVideoQueueControls)
                    CurVideoQueueControl.VideoPlayerController = m_oVideoPlayerController;
            }
        }

        public Color LinkColor
        {
            get
            {
                return lblConfigure.LinkColor;
            }

            set
            {
                // The getter reads the label's actual color. The field only records an explicit
                // value for ShouldSerializeLinkColor.
                m_oLinkColor = value;
                lblConfigure.LinkColor = value;
            }
        }

        internal bool ShouldSerializeLinkColor()
        {
            // The designer writes the color only after a non-empty value is set. ResetLinkColor
            // stores Color.Empty, which makes this false again.
            return !m_oLinkColor.IsEmpty;
        }

        internal void ResetLinkColor()
        {
            LinkColor = Color.Empty;
        }

        public Color ActiveLinkColor
        {
            get
            {
                return lblConfigure.ActiveLinkColor;
            }

            set
            {
                // Same arrangement as LinkColor, using m_oActiveLinkColor.
                m_oActiveLinkColor = value;
                lblConfigure.ActiveLinkColor = value;
            }
        }

        internal bool ShouldSerializeActiveLinkColor()
        {
            return !m_oActiveLinkColor.IsEmpty;
        }

        internal void ResetActiveLinkColor()
        {
            ActiveLinkColor = Color.Empty;
        }

        public void UpdateVideoQueues()
        {
            // Layout stays suspended for the whole rebuild, so the table lays out once at
            // ResumeLayout(true) instead of once per added item.
            tlpVideoQueues.SuspendLayout();
            foreach (var CurVideoQueueControl in m_oVideoQueueControls)
            {
                tlpVideoQueues.Controls.Remove(CurVideoQueueControl);
                // Unhooking Enter stops removed items from driving the scroll position.
                CurVideoQueueControl.Enter -= QueueItem_Enter;
            }

            m_oVideoQueueControls.Clear();
            // Null options leave the table empty, with RowCount 0.
            if (m_oVideoPlayerOptions is object)
            {
                foreach (var CurVideoQueue in m_oVideoPlayerOptions.VideoQueues)
                {
                    var NewVideoQueueControl = new VideoPlayerControlQueueItem();
                    NewVideoQueueControl.Enter += QueueItem_Enter;
                    // Handlers registered earlier through AddPreviewKeyDownHandlerToChildren are
                    // replayed onto each new item, because the item didn't exist when they were
                    // added.
                    foreach (var CurPreviewKeyDownHandler in m_oPreviewKeyDownHandlers)
                        NewVideoQueueControl.AddPreviewKeyDownHandlerToChildren(CurPreviewKeyDownHandler);
                    m_oVideoQueueControls.Add(NewVideoQueueControl);
                    tlpVideoQueues.Controls.Add(NewVideoQueueControl);
                    NewVideoQueueControl.VideoQueue = CurVideoQueue;
                    NewVideoQueueControl.VideoPlayerController = m_oVideoPlayerController;
                    NewVideoQueueControl.Height = m_iStretchedQueueHeight;
                    NewVideoQueueControl.ButtonFont = m_oStretchedButtonFont;
                    // The margin must be set before the width, because GetVideoQueueControlWidth
                    // subtracts Margin.Horizontal. At height 23 the margin is 3 on each side, so
                    // the width is the panel width less 6, and less the bar width when the bar is
                    // shown.
                    UpdateVideoQueueControlDependentSizes(NewVideoQueueControl);
                    NewVideoQueueControl.Width = GetVideoQueueControlWidth(NewVideoQueueControl);
                    tlpVideoQueues.RowCount = m_oVideoQueueControls.Count;
                    // RowStyles is never cleared, so existing styles are reused and set to
                    // AutoSize, and a style is added only when rows outnumber styles. For example,
                    // 2 leftover styles and 3 queues reuse two styles and add one.
                    if (tlpVideoQueues.RowStyles.Count < m_oVideoQueueControls.Count)
                        tlpVideoQueues.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    else
                        tlpVideoQueues.RowStyles[m_oVideoQueueControls.Count - 1].SizeType = SizeType.AutoSize;
                }
            }

            // Set again after the loop so that an empty or null queue list still drops RowCount to
            // 0.
            tlpVideoQueues.RowCount = m_oVideoQueueControls.Count;
            tlpVideoQueues.ResumeLayout(true);
        }

        /// <summary>
        /// When an item takes focus, the table is shifted just far enough to show that item whole.
        /// Item Bounds are relative to the table, so Bounds.Bottom plus the table Top gives the
        /// item's bottom inside the panel.
        /// </summary>
        private void QueueItem_Enter(object sender, EventArgs e)
        {
            // Make sure that the whole control is visible
            int NewScrollBarTop = tlpVideoQueues.Top;
            // Without overflow the table stays at Top 0, so no shift is needed.
            if (m_ScrollBarVisible)
            {
                if (sender is VideoPlayerControlQueueItem)
                {
                    var ThePlayerControl = (VideoPlayerControlQueueItem)sender;
                    var PlayerControlBounds = ThePlayerControl.Bounds;
                    // With a panel 98 high, table Top 0 and item Bottom 110, 110 is greater than
                    // 98, so Top becomes -12. The top check that follows wins only when the item
                    // is taller than the panel, and then the item's top edge is shown.
                    if (PlayerControlBounds.Bottom + NewScrollBarTop > pnlVideoQueuesScroll.Height)
                        NewScrollBarTop = pnlVideoQueuesScroll.Height - PlayerControlBounds.Bottom;
                    if (PlayerControlBounds.Top + NewScrollBarTop < 0)
                        NewScrollBarTop = -PlayerControlBounds.Top;
                    if (NewScrollBarTop != tlpVideoQueues.Top)
                    {
                        tlpVideoQueues.Top = NewScrollBarTop;
                        // The offset is clamped through the scroll bar and Top is reapplied from
                        // it, so the final position always matches a legal scroll value.
                        vsbVideoQueuesScroll.Value = ForceScrollBarValueInBounds(-tlpVideoQueues.Top);
                        UpdateForScrollBarValue(vsbVideoQueuesScroll.Value);
                    }
                }
            }
        }

        private void lblConfigure_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The delegate is copied first so a handler removed between the null test and the call
            // can't cause a null invocation.
            var ConfigureClickedEventCopy = ConfigureClickedEvent;
            if (ConfigureClickedEventCopy is object)
                ConfigureClickedEventCopy(this, EventArgs.Empty);
        }

        public VideoPlayerControl() : base()
        {
            // On disposal the control detaches its controller and options through their setters.
            Disposed += VideoPlayerControl_Disposed;

            // Initialize local member variables
            m_oLinkColor = Color.Empty;
            m_oActiveLinkColor = Color.Empty;
            // These fields are set before InitializeComponent because the size changes it makes
            // already fire the hooked handlers, and those handlers iterate m_oVideoQueueControls.
            m_oVideoQueueControls = new List<VideoPlayerControlQueueItem>();
            m_UpdatingVideoQueuesTableWidth = false;
            m_lUpdatingVideoQueuesTableWidthRecursion = 0L;
            // The button font starts as the control's own Font. All stretching scales from it.
            m_oOriginalButtonFont = Font;
            m_iOriginalQueueHeight = 23;
            m_oStretchedButtonFont = m_oOriginalButtonFont;
            m_iStretchedQueueHeight = m_iOriginalQueueHeight;
            m_dScrollPercentage = 0.0d;
            m_ScrollBarVisible = false;
            m_ResizingControls = false;
            m_oPreviewKeyDownHandlers = new List<PreviewKeyDownEventHandler>();

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // tlpVideoQueues.AutoSize doesn't want to apply in the Designer, so we have to set it here
            tlpVideoQueues.AutoSize = true;

            // Ensure proper control sizing
            UpdateSizeAndPositionOfControls();
            // Brings the panel, label and scroll bar in line with the designed size. With no items
            // yet the scroll bar is hidden.
            UpdateVideoQueuesScroll();
        }

        public GALRARIX.CommonInterfaces.StretchControlProperties AutomaticProperties
        {
            get
            {
                return GALRARIX.CommonInterfaces.StretchControlProperties.StandardContainer;
            }
        }

        public void RecordProps()
        {
            // Must run before StretchProps, because the stretched bar width is computed from this
            // recorded width.
            m_iOriginalScrollBarWidth = vsbVideoQueuesScroll.Width;
        }

        public void StretchProps(double SizeProportion)
        {
            // Both values scale from the originals and not the current ones, so repeated calls
            // don't compound. For example, proportion 1.5 turns height 23 into Math.Round(34.5) =
            // 34, because the default rounding is to even.
            m_oStretchedButtonFont = GetAdjustedFont(m_oOriginalButtonFont, m_oOriginalButtonFont.Size, SizeProportion);
            m_iStretchedQueueHeight = (int)Math.Round(m_iOriginalQueueHeight * SizeProportion);
            UpdateVideoQueueControlsHeightAndFont();
            vsbVideoQueuesScroll.Width = (int)Math.Round(m_iOriginalScrollBarWidth * SizeProportion);
            // Widths are set last, after the bar width has changed, because each item's width
            // subtracts the bar width.
            UpdateVideoQueuesTableWidth();
        }

        private void UpdateVideoQueueControlsHeightAndFont()
        {
            // Update Scroll Percentage (when resizing, we only want to update this if the timer is not enabled - meaning this procedure has not run recently)
            if (!tmrRestoreScrollPercentage.Enabled)
            {
                // The fraction is taken only when no restore is pending, so a burst of resizes
                // keeps the position from before the first one. A hidden bar or a zero range gives
                // 0, which avoids division by zero. For example, Value 26 over a range of 52 gives
                // 0.5.
                if (!m_ScrollBarVisible || vsbVideoQueuesScroll.Maximum + 1 - vsbVideoQueuesScroll.LargeChange == 0)
                    m_dScrollPercentage = 0.0d;
                else
                    // Some values may end up just out of range
                    m_dScrollPercentage = Math.Min(Math.Max(0.0d, vsbVideoQueuesScroll.Value / (double)(vsbVideoQueuesScroll.Maximum + 1 - vsbVideoQueuesScroll.LargeChange)), 1.0d);
            }

            tlpVideoQueues.SuspendLayout();
            // We also want to update VideoQueueControl.Margin
            foreach (var CurVideoQueueControl in m_oVideoQueueControls)
            {
                var NewVideoQueueControl = CurVideoQueueControl;
                NewVideoQueueControl.ButtonFont = m_oStretchedButtonFont;
                NewVideoQueueControl.Height = m_iStretchedQueueHeight;
                UpdateVideoQueueControlDependentSizes(CurVideoQueueControl);
            }

            tlpVideoQueues.ResumeLayout();
            // The 1 ms timer holds the restore back until the queued layout has resized the table
            // and UpdateVideoQueuesScroll has set the new range.
            tmrRestoreScrollPercentage.Enabled = true;
        }

        private void tmrRestoreScrollPercentage_Tick(object sender, EventArgs e)
        {
            tmrRestoreScrollPercentage.Enabled = false;
            // Some values may end up just out of range
            vsbVideoQueuesScroll.Value = ForceScrollBarValueInBounds((int)Math.Round(m_dScrollPercentage * (vsbVideoQueuesScroll.Maximum + 1 - vsbVideoQueuesScroll.LargeChange)));
            UpdateForScrollBarValue(vsbVideoQueuesScroll.Value);
        }

        private void UpdateVideoQueuesScroll()
        {
            bool LastScrollBarVisible = m_ScrollBarVisible;
            int LastVideoQueuesScrollWidth;
            // Despite its name, this holds the vertical overflow: how many pixels of the table lie
            // below the panel's visible height.
            LastVideoQueuesScrollWidth = tlpVideoQueues.Height - pnlVideoQueuesScroll.Height;
            int LastVideoQueuesScrollHeight;
            LastVideoQueuesScrollHeight = pnlVideoQueuesScroll.Height;
            if (LastVideoQueuesScrollWidth > 0)
            {
                // There is extra data that won't fit in the scroll viewer
                vsbVideoQueuesScroll.LargeChange = LastVideoQueuesScrollHeight;
                // One row pitch, the height plus the top and bottom margin: 23 + 6 = 29 at the
                // default size. An arrow click or a wheel notch therefore moves one row.
                vsbVideoQueuesScroll.SmallChange = m_iStretchedQueueHeight + GetVideoQueueControlMargin(m_iStretchedQueueHeight).Vertical;
                // With a table 150 high and a panel 98 high, the overflow is 52, LargeChange is 98
                // and Maximum is 150, so the thumb is sized to the visible share.
                vsbVideoQueuesScroll.Maximum = LastVideoQueuesScrollWidth + LastVideoQueuesScrollHeight; // Maximum + 1 - LargeChange = The max value
                // The current offset is kept but clamped into the new range, so a smaller overflow
                // pulls the table back down.
                vsbVideoQueuesScroll.Value = ForceScrollBarValueInBounds(-tlpVideoQueues.Top);
                UpdateForScrollBarValue(vsbVideoQueuesScroll.Value);
                m_ScrollBarVisible = true;
            }
            else
            {
                // Blank the data
                UpdateForScrollBarValue(0);
                m_ScrollBarVisible = false;
            }

            vsbVideoQueuesScroll.Visible = m_ScrollBarVisible;
            // Widths are refit on the next timer tick and not here. Changing them resizes the
            // auto-sized table, which raises this path again from its SizeChanged.
            if (m_ScrollBarVisible != LastScrollBarVisible)
            {
                // Need to resize table according to whether the scroll bar is visible
                tmrRefreshWidth.Enabled = true;
            }
        }

        private void tmrRefreshWidth_Tick(object sender, System.EventArgs e)
        {
            tmrRefreshWidth.Enabled = false;
            UpdateVideoQueuesTableWidth();
        }

        private void UpdateVideoQueueControlDependentSizes(VideoPlayerControlQueueItem TheVideoQueueControl)
        {
            var TheVideoQueueControlCopy = TheVideoQueueControl;
            // The margin follows the item's current height, so callers must set the height first.
            TheVideoQueueControlCopy.Margin = GetVideoQueueControlMargin(TheVideoQueueControlCopy.Height);
        }

        private Padding GetVideoQueueControlMargin(int TheVideoQueueControlHeight)
        {
            // Puts the spaces about in proportion with the original height
            // 23 is the default height
            // 3 is the default margin
            // 3 / 23 = 0.13043478260869565
            var ReturnValue = new Padding((int)Math.Round(TheVideoQueueControlHeight * 0.13043478260869565d));
            return ReturnValue;
        }

        private Font GetAdjustedFont(Font FontToAdjust, float RecordedFontSize, double SizeProportion)
        {
            // Copies family, style, unit and GDI settings and sizes the font from RecordedFontSize
            // times the proportion, with a floor of 1. For example, 8.25 at 1.5 gives 12.375, and
            // 8.25 at 0.05 gives 1.
            return new Font(FontToAdjust.FontFamily, (float)Math.Max(RecordedFontSize * SizeProportion, 1.0d), FontToAdjust.Style, FontToAdjust.Unit, FontToAdjust.GdiCharSet, FontToAdjust.GdiVerticalFont);
        }

        private void VideoPlayerControl_Disposed(object sender, EventArgs e)
        {
            // Clear objects from memory
            VideoPlayerController = null;
            // Going through the setters pushes a null controller to the items, and null options
            // make UpdateVideoQueues remove every item from the table.
            VideoPlayerOptions = null;
        }

        protected override bool ScaleChildren
        {
            get
            {
                // Returning false keeps base scaling from resizing child controls. ScaleControl
                // scales the row height and scroll bar width itself instead.
                return false;
            }
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Set New Control Size
            m_iOriginalQueueHeight = (int)Math.Round(m_iOriginalQueueHeight * AutoScaleFactor.Height);
            m_iStretchedQueueHeight = m_iOriginalQueueHeight;
            UpdateVideoQueueControlsHeightAndFont();
            vsbVideoQueuesScroll.Width = (int)Math.Round(vsbVideoQueuesScroll.Width * AutoScaleFactor.Width);

            base.ScaleControl(factor, specified);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The base runs first so Size already holds the new value when children are fitted.
            base.OnSizeChanged(e);
            UpdateSizeAndPositionOfControls();
        }

        private void UpdateSizeAndPositionOfControls()
        {
            // Ensure that the containing control doesn't fire its resize event as we're setting the control sizes
            if (m_ResizingControls)
                return;
            // Setting the group box and panel sizes fires their SizeChanged handlers, which see
            // this flag and skip the nested pass.
            m_ResizingControls = true;
            // Ensure proper GroupBox Size
            gbVideoQueue.Size = Size - new Size(gbVideoQueue.Left * 2, gbVideoQueue.Top * 2);
            // Ensure proper Panel Size
            pnlVideoQueuesScroll.Size = gbVideoQueue.Size - new Size((pnlVideoQueuesScroll.Left - gbVideoQueue.Left) * 2, (pnlVideoQueuesScroll.Top - gbVideoQueue.Top) + (pnlVideoQueuesScroll.Left - gbVideoQueue.Left));
            // Video Queue Table Panel width should not be based directly upon panel width, since the user may not want a horizontal scroll bar
            UpdateVideoQueuesTableWidth();
            // Align the Configure button
            lblConfigure.Left = pnlVideoQueuesScroll.Right - gbVideoQueue.Left - lblConfigure.Width;
            m_ResizingControls = false;
        }

        // This function will update all the table's items to the natural width
        private void UpdateVideoQueuesTableWidth()
        {
            // Update children
            foreach (var CurVideoQueueControl in m_oVideoQueueControls)
                CurVideoQueueControl.Width = GetVideoQueueControlWidth(CurVideoQueueControl);
        }

        private int GetVideoQueueControlWidth(VideoPlayerControlQueueItem TheVideoQueueControl)
        {
            // With a 253-wide panel and a margin of 3 the width is 247, or 230 once a 17-wide
            // scroll bar is shown.
            int NewVideoQueueControlWidth = pnlVideoQueuesScroll.Width - TheVideoQueueControl.Margin.Horizontal;
            if (m_ScrollBarVisible)
            {
                NewVideoQueueControlWidth -= vsbVideoQueuesScroll.Width;
            }

            return NewVideoQueueControlWidth;
        }

        public void AddPreviewKeyDownHandlerToChildren(PreviewKeyDownEventHandler TheHandler)
        {
            // Attaches the handler through CommonFunctions to this control and its children, with
            // LinkLabel in the type list, and then to each current item. The handler is also
            // recorded so items built later get it. A handler added twice is attached and recorded
            // twice.
            CommonFunctions.AddPreviewKeyDownHandlerToContainerAndChildren(TheHandler, this, new Type[] { typeof(LinkLabel) }, null);
            foreach (var CurVideoQueueControl in m_oVideoQueueControls)
                CurVideoQueueControl.AddPreviewKeyDownHandlerToChildren(TheHandler);
            m_oPreviewKeyDownHandlers.Add(TheHandler);
        }

        private void tlpVideoQueues_SizeChanged(object sender, EventArgs e)
        {
            UpdateVideoQueuesScroll();
        }

        private void pnlVideoQueuesScroll_LocationChanged(object sender, EventArgs e)
        {
            if (!m_ResizingControls)
                UpdateSizeAndPositionOfControls();
        }

        private void pnlVideoQueuesScroll_MouseWheel(object sender, MouseEventArgs e)
        {
            if (m_ScrollBarVisible)
            {
                // One standard notch is a Delta of 120. Rolling up gives -1 line, which lowers
                // Value and reveals earlier rows.
                double Lines = -e.Delta / 120d;
                ScrollByLines(Lines);
            }
        }

        private void ScrollByLines(double Lines)
        {
            // Moves Lines times SmallChange pixels, rounded and then clamped.
            vsbVideoQueuesScroll.Value = ForceScrollBarValueInBounds((int)Math.Round(vsbVideoQueuesScroll.Value + (Lines * vsbVideoQueuesScroll.SmallChange)));
            UpdateForScrollBarValue(vsbVideoQueuesScroll.Value);
        }

        private int ForceScrollBarValueInBounds(int TheValue)
        {
            // Clamps to the reachable range. With Minimum 0, Maximum 150 and LargeChange 98, -5
            // becomes 0 and 80 becomes 53.
            return Math.Min(Math.Max(vsbVideoQueuesScroll.Minimum, TheValue), vsbVideoQueuesScroll.Maximum + 1 - vsbVideoQueuesScroll.LargeChange);
        }

        private void pnlVideoQueuesScroll_SizeChanged(object sender, EventArgs e)
        {
            // The scroll range is recomputed even when this change comes from inside a layout
            // pass.
            if (!m_ResizingControls)
                UpdateSizeAndPositionOfControls();
            // Resize Scroll Bars
            UpdateVideoQueuesScroll();
        }

        private void vsbVideoQueuesScroll_Scroll(object sender, ScrollEventArgs e)
        {
            // Uses e.NewValue, the position the bar is moving to.
            UpdateForScrollBarValue(e.NewValue);
        }

        private void UpdateForScrollBarValue(int TheValue)
        {
            // A Value of 29 sets Top to -29, which slides the table up inside the clipping panel.
            tlpVideoQueues.Top = -TheValue;
        }

        private void gbVideoQueue_LocationChanged(object sender, EventArgs e)
        {
            // Moving the group box refits everything around its new position unless a layout pass
            // is already running.
            if (!m_ResizingControls)
                UpdateSizeAndPositionOfControls();
        }

        private void gbVideoQueue_SizeChanged(object sender, EventArgs e)
        {
            if (!m_ResizingControls)
                UpdateSizeAndPositionOfControls();
        }
    }
}
