/*
 * Shows the video queues of a VideoPlayerOption in a data-bound grid and lets the user add, edit,
 * copy, remove, reorder and sort them. Setting Options rebinds the grid and selects the first
 * queue, and every selection path ends in VideoQueueSelected, which stores the current queue and
 * enables the move buttons from its list index. Add and copy put a new queue into the list before
 * showing frmVideoQueueEdit and take it out again if the dialog is cancelled. Edit keeps a
 * snapshot of the queue and copies it back on cancel. The control also sizes itself to its grid
 * and move-up button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using GALRARIX.CommonInterfaces;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI {
    internal partial class VideoPlayerSelect : ISkipChildControls
    {
        /// <summary>
        /// The options whose VideoQueues list is the grid's data source; every action changes that
        /// list in place, so the grid and the options always share one list.
        /// </summary>
        private VideoPlayerOption m_oOptions;

        public VideoPlayerOption Options {

            get
            {
                return this.m_oOptions;
            }
            // Assigning reloads the grid at once, so callers see the new queues without any
            // further call.
            set {
                this.m_oOptions = value;
                this.LoadOptions();
            }
        }

        /// <summary>
        /// Used as the title of the confirmation boxes and handed to every edit dialog.
        /// </summary>
        private string m_sProgramName;

        public string ProgramName {
            get { return this.m_sProgramName; }
            set {
                this.m_sProgramName = value;
            }
        }


        /// <summary>
        /// The queue the move buttons act on; it is set only through VideoQueueSelected and is null
        /// when nothing is selected.
        /// </summary>
        private VideoPlayerOptionVideoQueue m_oCurrentVideoQueue;
        /// <summary>
        /// Starts at zero and is raised by one for the length of each LoadOptions call, so it stays
        /// above zero until the outermost load finishes.
        /// </summary>
        private long m_lLoadingOptions;

        /// <summary>
        /// A null options object or null list clears the grid and the selection; an empty list
        /// binds the grid but selects nothing.
        /// </summary>
        private void LoadOptions() {
            this.m_lLoadingOptions += 1;
            if ((this.m_oOptions == null) || (this.m_oOptions.VideoQueues == null))
            {
                this.dgvVideoQueues.DataSource = null;
                this.SelectVideoQueue(null);
            }
            else {
                // Columns are not generated from the queue's properties, so only the designer's
                // name and button columns appear.
                this.dgvVideoQueues.AutoGenerateColumns = false;
                this.dgvVideoQueues.DataSource = this.m_oOptions.VideoQueues;
                if (this.m_oOptions.VideoQueues.Count > 0) {
                    this.SelectVideoQueue(this.m_oOptions.VideoQueues[0]);
                } else {
                    this.SelectVideoQueue(null);
                }
            }
            this.m_lLoadingOptions -= 1;
        }

        /// <summary>
        /// With a queue given, only its row is marked and other rows are left as they are; with
        /// null, every row is cleared. VideoQueueSelected is called directly, so the current queue
        /// and buttons update even when the grid raises no SelectionChanged.
        /// </summary>
        private void SelectVideoQueue(VideoPlayerOptionVideoQueue TheVideoQueue) {
            foreach (DataGridViewRow TheRow in this.dgvVideoQueues.Rows) {
                // Rows are matched by reference, so a copy with equal values does not match.
                if (TheRow.DataBoundItem == TheVideoQueue)
                {
                    TheRow.Selected = true;
                }
                else if (TheVideoQueue == null)
                {
                    TheRow.Selected = false;
                }
            }
            this.VideoQueueSelected(TheVideoQueue);
        }

        private void VideoQueueSelected(VideoPlayerOptionVideoQueue TheVideoQueue) {
            this.m_oCurrentVideoQueue = TheVideoQueue;
            this.UpdateVideoQueueControls();
        }

        /// <summary>
        /// For a list of three, index 0 enables only Down, index 2 enables only Up, and a queue not
        /// found (-1) disables both.
        /// </summary>
        private void UpdateVideoQueueControls() {
            int lCurrentIndex = -1;
            bool bAllowMoveUp = false;
            bool bAllowMoveDown = false;

            bool bItemSelected = (this.m_oCurrentVideoQueue != null);

            if (bItemSelected && (this.m_oOptions != null) && (this.m_oOptions.VideoQueues != null))
            {
                lCurrentIndex = this.m_oOptions.VideoQueues.IndexOf(this.m_oCurrentVideoQueue);
                bAllowMoveUp = (lCurrentIndex > 0);
                bAllowMoveDown = ((lCurrentIndex >= 0) && (lCurrentIndex < (this.m_oOptions.VideoQueues.Count - 1)));
            }

            this.btnVideoQueueMoveUp.Enabled = bAllowMoveUp;
            this.btnVideoQueueMoveDown.Enabled = bAllowMoveDown;

        }
        /// <summary>
        /// Grid appearance and size are set after InitializeComponent because both read controls
        /// created there.
        /// </summary>
        public VideoPlayerSelect()
        {
            this.SizeChanged += this.VideoPlayerSelect_SizeChanged;
            this.m_lLoadingOptions = 0;
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
            this.UpdateVideoQueuesGridAppearance();
            this.UpdateControlSize();
        }

        private void btnVideoQueueAdd_Click(System.Object sender, System.EventArgs e)
        {
            this.VideoQueueAdd();
        }


        /// <summary>
        /// The new queue goes into the list before the dialog opens, so the dialog works on it as
        /// part of Options. OK selects it, and any other result removes it again, leaving the list
        /// as it was.
        /// </summary>
        private void VideoQueueAdd() {
            if ((this.m_oOptions == null) || (this.m_oOptions.VideoQueues == null))
            {
                return;
            }

            frmVideoQueueEdit RuleEdit = new frmVideoQueueEdit();
            VideoPlayerOptionVideoQueue TheVideoQueue = new VideoPlayerOptionVideoQueue ();
            this.m_oOptions.VideoQueues.Add(TheVideoQueue);
            RuleEdit.Options = this.m_oOptions;
            RuleEdit.VideoQueue = TheVideoQueue;
            RuleEdit.Mode = frmVideoQueueEdit.ModeEnum.Add;
            RuleEdit.ProgramName = this.m_sProgramName;

            if (RuleEdit.ShowDialog(this) == DialogResult.OK)
            {
                this.SelectVideoQueue(TheVideoQueue);
            }
            else
            {
                this.m_oOptions.VideoQueues.Remove(TheVideoQueue);
            }
            RuleEdit.Dispose();
            RuleEdit = null;
        }


        /// <summary>
        /// The dialog edits the queue in place. OK repaints the grid to show the changed values,
        /// and cancel copies the snapshot back to undo every change the dialog made.
        /// </summary>
        private void VideoQueueEdit(VideoPlayerOptionVideoQueue TheVideoQueue) {
            if (TheVideoQueue == null)
            {
                return;
            }
            VideoPlayerOptionVideoQueue TheVideoQueueBeforeEdit = new VideoPlayerOptionVideoQueue();
            TheVideoQueueBeforeEdit.Copy(TheVideoQueue);
            frmVideoQueueEdit VideoQueueEdit = new frmVideoQueueEdit();
            VideoQueueEdit.Options = this.m_oOptions;
            VideoQueueEdit.VideoQueue = TheVideoQueue;
            VideoQueueEdit.Mode = frmVideoQueueEdit.ModeEnum.Edit;
            VideoQueueEdit.ProgramName = this.m_sProgramName;

            if (VideoQueueEdit.ShowDialog(this) == DialogResult.OK) {
                this.dgvVideoQueues.Refresh();
            } else {
                TheVideoQueue.Copy(TheVideoQueueBeforeEdit);
            }
            VideoQueueEdit.Dispose();
            VideoQueueEdit = null;
        }

        /// <summary>
        /// The clone gets a new ID and an empty trigger key, so it shares neither with its source.
        /// Like an add, it is removed again if the dialog is not confirmed.
        /// </summary>
        private void VideoQueueCopy(VideoPlayerOptionVideoQueue SourceVideoQueue) {
            if ((this.m_oOptions == null) || (this.m_oOptions.VideoQueues == null))
            {
                return;
            }
            if (SourceVideoQueue == null) {
                return;
            }

            VideoPlayerOptionVideoQueue TheVideoQueue = new VideoPlayerOptionVideoQueue ();
            TheVideoQueue.Copy(SourceVideoQueue);
            TheVideoQueue.UseNewID();
            TheVideoQueue.TriggerKey.Value = Keys.None;
            this.m_oOptions.VideoQueues.Add(TheVideoQueue);

            frmVideoQueueEdit VideoQueueEdit = new frmVideoQueueEdit();
            VideoQueueEdit.Options = this.m_oOptions;
            VideoQueueEdit.VideoQueue = TheVideoQueue;
            VideoQueueEdit.Mode = frmVideoQueueEdit.ModeEnum.Copy;
            VideoQueueEdit.ProgramName = this.m_sProgramName;

            if (VideoQueueEdit.ShowDialog(this) == DialogResult.OK) {
                this.SelectVideoQueue(TheVideoQueue);
            } else {
                this.m_oOptions.VideoQueues.Remove(TheVideoQueue);
            }

            VideoQueueEdit.Dispose();
            VideoQueueEdit = null;
        }

        /// <summary>
        /// Nothing is removed unless the user answers Yes. Afterwards the current queue is taken
        /// again from whatever row the grid now has selected.
        /// </summary>
        private void VideoQueueRemove(VideoPlayerOptionVideoQueue TheVideoQueue) {
            if (TheVideoQueue == null)
            {
                return;
            }

            if (Interaction.MsgBox("Are you sure you want to remove the video queue \"" + TheVideoQueue.Name.Value + "\"?", MsgBoxStyle.YesNo, this.m_sProgramName) != MsgBoxResult.Yes) {
                return;
            }

            if ((this.m_oOptions != null) && (this.m_oOptions.VideoQueues != null))
            {
                this.m_oOptions.VideoQueues.Remove(TheVideoQueue);
                this.VideoQueueSelected(this.SelectedVideoQueue());
            }
        }

        /// <summary>
        /// Returns the first selected row's bound queue, or null when no row is selected.
        /// </summary>
        private VideoPlayerOptionVideoQueue SelectedVideoQueue() {
            if (this.dgvVideoQueues.SelectedRows.Count == 0)
            {
                return null;
            }
            return (VideoPlayerOptionVideoQueue)this.dgvVideoQueues.SelectedRows[0].DataBoundItem;
        }

        /// <summary>
        /// The selected queue is kept as an object and selected again after Sort, so the selection
        /// follows it to its new position. The order comes from the list's own Sort.
        /// </summary>
        private void SortVideoQueues() {
            if ((this.m_oOptions == null) || (this.m_oOptions.VideoQueues == null))
            {
                return;
            }

            VideoPlayerOptionVideoQueue TheVideoQueue = this.SelectedVideoQueue();

            this.m_oOptions.VideoQueues.Sort();

            this.SelectVideoQueue(TheVideoQueue);

        }

        /// <summary>
        /// True only while UpdateControlSize sets Size, so the SizeChanged it raises is not handled
        /// again.
        /// </summary>
        private bool m_ChangingSize;

        private void UpdateControlSize() {
            this.m_ChangingSize = true;
            // Width reaches the move-up button's right edge and height the grid's bottom, so the
            // control always fits exactly around these controls.
            this.Size = new Size(this.btnVideoQueueMoveUp.Right, this.dgvVideoQueues.Bottom);
            this.m_ChangingSize = false;
        }

        /// <summary>
        /// Any outside resize is snapped back to the fitted size; the flag stops the control's own
        /// resize from recursing.
        /// </summary>
        private void VideoPlayerSelect_SizeChanged(object sender, EventArgs e) {
            if (this.m_ChangingSize) {
                return;
            }
            this.UpdateControlSize();
        }

        /// <summary>
        /// A disabled grid gets control colours and gray text and loses its selection. Header
        /// visual styles are turned off because otherwise the header fore colour set here would not
        /// be shown.
        /// </summary>
        private void UpdateVideoQueuesGridAppearance() {

            DataGridView Grid = this.dgvVideoQueues;

            if (Grid.Enabled)
            {
                Grid.DefaultCellStyle.BackColor = SystemColors.Window;
                Grid.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                Grid.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
                Grid.EnableHeadersVisualStyles = true;
            }
            else
            {
                Grid.DefaultCellStyle.BackColor = SystemColors.Control;
                Grid.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                Grid.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.GrayText;
                Grid.EnableHeadersVisualStyles = false  ;
                Grid.ClearSelection();
            }
            Grid = null;
        }

        /// <summary>
        /// Negative indexes mean a header cell was clicked, which has no bound queue. Otherwise the
        /// column name picks the action for the row's queue.
        /// </summary>
        private void dgvVideoQueues_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e.ColumnIndex  < 0)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }

            string sColumnName = this.dgvVideoQueues.Columns[e.ColumnIndex].Name;

            switch (sColumnName)
            {
                case "colVideoQueueEdit":
                    this.VideoQueueEdit((VideoPlayerOptionVideoQueue)this.dgvVideoQueues.Rows[e.RowIndex].DataBoundItem);
                break;
                case "colVideoQueueCopy":
                    this.VideoQueueCopy((VideoPlayerOptionVideoQueue)this.dgvVideoQueues.Rows[e.RowIndex].DataBoundItem);
                break;
                case "colVideoQueueRemove":
                    this.VideoQueueRemove((VideoPlayerOptionVideoQueue)this.dgvVideoQueues.Rows[e.RowIndex].DataBoundItem);
                break;
            }
        }

        /// <summary>
        /// The name column shows the queue's DisplayName, and the button columns show a fixed
        /// action label.
        /// </summary>
        private void dgvVideoQueues_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.ColumnIndex < 0)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }

            string sColumnName = this.dgvVideoQueues.Columns[e.ColumnIndex].Name;

            switch (sColumnName)
            {
                case "colVideoQueueName":
                e.ToolTipText = ((VideoPlayerOptionVideoQueue)this.dgvVideoQueues.Rows[e.RowIndex].DataBoundItem).DisplayName;
                break;
                case "colVideoQueueEdit":
                e.ToolTipText = "Edit Video Queue";
                break;
                case "colVideoQueueCopy":
                e.ToolTipText = "Copy Video Queue";
                break;
                case "colVideoQueueRemove":
                e.ToolTipText = "Remove Video Queue";
                break;
            }

        }

        private void dgvVideoQueues_EnabledChanged(object sender, EventArgs e)
        {
            this.UpdateVideoQueuesGridAppearance();
        }

        private void dgvVideoQueues_SelectionChanged(object sender, EventArgs e)
        {
            this.CheckVideoQueueListSelection();
        }

        /// <summary>
        /// A disabled grid clears any selection after updating. That selection change runs this
        /// method again and leaves no current queue.
        /// </summary>
        private void CheckVideoQueueListSelection() {
            VideoPlayerOptionVideoQueue SelectedVideoQueue = this.SelectedVideoQueue();

            this.VideoQueueSelected(SelectedVideoQueue);

            if (!this.dgvVideoQueues.Enabled)
            {
                this.dgvVideoQueues.ClearSelection();
            }
        }

        /// <summary>
        /// An index below 1 covers both a queue that is not in the list and one already first. For
        /// index 2, the queue is removed and reinserted at 1, then reselected because its row has
        /// moved.
        /// </summary>
        private void btnVideoQueueMoveUp_Click(object sender, EventArgs e)
        {
            if (this.m_oOptions == null)
            {
                return;
            }
            if (this.m_oOptions.VideoQueues == null)
            {
                return;
            }
            if (this.m_oCurrentVideoQueue == null)
            {
                return;
            }

            VideoPlayerOptionVideoQueue TheVideoQueue = this.m_oCurrentVideoQueue;

            int lCurrentIndex = this.m_oOptions.VideoQueues.IndexOf(TheVideoQueue);

            if (lCurrentIndex < 1)
            {
                return;
            }

            this.m_oOptions.VideoQueues.RemoveAt(lCurrentIndex);
            this.m_oOptions.VideoQueues.Insert(lCurrentIndex - 1, TheVideoQueue);
            this.SelectVideoQueue(TheVideoQueue);
        }

        /// <summary>
        /// Rejects a queue that is missing or last. In a list of four at index 1, removal leaves
        /// three and inserting at 2 puts it after its old neighbour.
        /// </summary>
        private void btnVideoQueueMoveDown_Click(object sender, EventArgs e)
        {
            if (this.m_oOptions == null)
            {
                return;
            }
            if (this.m_oOptions.VideoQueues == null)
            {
                return;
            }
            if (this.m_oCurrentVideoQueue == null)
            {
                return;
            }

            VideoPlayerOptionVideoQueue TheVideoQueue = this.m_oCurrentVideoQueue;

            int lCurrentIndex = this.m_oOptions.VideoQueues.IndexOf(TheVideoQueue);

            if (lCurrentIndex < 0)
            {
                return;
            }
            if (lCurrentIndex >= (this.m_oOptions.VideoQueues.Count - 1))
            {
                return;
            }

            this.m_oOptions.VideoQueues.RemoveAt(lCurrentIndex);
            this.m_oOptions.VideoQueues.Insert(lCurrentIndex + 1, TheVideoQueue);
            this.SelectVideoQueue(TheVideoQueue);
        }

        /// <summary>
        /// When the width is scaled, the three button columns are widened by the form's width scale
        /// factor before the base scaling, so a 24-pixel column at factor 1.5 becomes 36.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
            if ((specified & BoundsSpecified.Width) != 0) {
                DataGridViewColumn c = this.dgvVideoQueues.Columns["colVideoQueueEdit"];
                c.Width = (int)System.Math.Round(c.Width * this.AutoScaleFactor.Width);
                c = this.dgvVideoQueues.Columns["colVideoQueueCopy"];
                c.Width = (int)System.Math.Round(c.Width * this.AutoScaleFactor.Width);
                c = this.dgvVideoQueues.Columns["colVideoQueueRemove"];
                c.Width = (int)System.Math.Round(c.Width * this.AutoScaleFactor.Width);
            }
            base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// Sorting only runs after a Yes answer, since it replaces the user's manual order.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            if (Interaction.MsgBox("Are you sure you want to sort the video queues by name?", MsgBoxStyle.YesNo, this.m_sProgramName) != MsgBoxResult.Yes)
            {
                return;
            }

            this.SortVideoQueues();
        }
    }
}
