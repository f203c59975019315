/*
 * Edits the list of penalty lengths held by a CommonPenaltyLengthOption, showing one TimeSelect2
 * and one remove button per list entry in the rows of a table. Setting Options calls UpdateList,
 * which trims surplus rows from the end, appends missing rows, then rebinds every row to the list
 * entry with the same index, so rows are reused by position rather than rebuilt. The add and
 * remove buttons change the options list first and then call UpdateList to bring the rows back in
 * step. The maximum minutes, seconds and decimals are pushed to every row, where they size the
 * boxes, and the header labels are realigned over the first row after each change.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using GALRARIX.Options;
using GALRARIX.OptionsModularUI;

namespace GALRARIX.PenaltyComponents
{
    [DesignerGenerated()]
    internal partial class CommonPenaltyLengthSelect : UserControl
    {
        #region Fields

        /// <summary>
        /// Options being edited; while it or its list is null, UpdateList does nothing and any
        /// existing rows stay as they are.
        /// </summary>
        private CommonPenaltyLengthOption m_oOptions;
        private long m_lPenaltyLengthMaxMinutes;
        private decimal m_dPenaltyLengthMaxSeconds;
        private int m_iPenaltyLengthSecondsDecimals;
        /// <summary>
        /// One entry per table row; after UpdateList, entry i sits in row i and is bound to
        /// PenaltyLengths[i], and the count equals the list count.
        /// </summary>
        private List<ItemData> m_oItemDatas;
        /// <summary>
        /// Scale factor accumulated by ScaleControl, starting at 1 by 1; only its width is used, to
        /// scale box widths.
        /// </summary>
        private SizeF m_oScaleFactor;

        /// <summary>
        /// Together these let ScaleControl apply scaling exactly once, and only after the
        /// constructor has finished.
        /// </summary>
        private bool m_Constructed;
        private bool m_Scaled;

        #endregion Fields

        #region Constructors

        public CommonPenaltyLengthSelect()
        {
            Disposed += CommonPenaltyLengthSelect_Disposed;
            ParentChanged += CommonPenaltyLengthSelect_ParentChanged;

            // Defaults are set before InitializeComponent so that any row created later picks them
            // up in AddItem.
            m_lPenaltyLengthMaxMinutes = 19L;
            m_dPenaltyLengthMaxSeconds = 59M;
            m_oItemDatas = new List<ItemData>();
            m_oScaleFactor = new SizeF(1F, 1F);

            m_Constructed = false;
            m_Scaled = false;
            // m_Constructed is still false here, so ScaleControl calls made during designer setup
            // are ignored, including the base call.
            InitializeComponent();

            m_Constructed = true;
        }

        #endregion Constructors

        #region Properties

        public CommonPenaltyLengthOption Options
        {
            get
            {
                return m_oOptions;
            }
            set
            {
                m_oOptions = value;
                // Setting the same or a changed list both rebuild and rebind all rows from scratch
                // against the current entries.
                UpdateList();
            }
        }

        public long PenaltyLengthMaxMinutes
        {
            get
            {
                return m_lPenaltyLengthMaxMinutes;
            }
            set
            {
                m_lPenaltyLengthMaxMinutes = value;
                // Existing rows get the new maximum and a resized minutes box; rows created later
                // read the field in AddItem.
                m_oItemDatas.ForEach(TheItemData =>
                    {
                        TheItemData.PenaltyLengthControl.MaxMinutes = m_lPenaltyLengthMaxMinutes;
                        UpdateBoxWidthMinutes(TheItemData.PenaltyLengthControl);
                    }
                );
                SetupHeaderLabels();
            }
        }

        public decimal PenaltyLengthMaxSeconds
        {
            get
            {
                return m_dPenaltyLengthMaxSeconds;
            }
            set
            {
                m_dPenaltyLengthMaxSeconds = value;
                // Seconds width depends on both the maximum and the decimals, so this setter and
                // the decimals setter both resize the seconds box.
                m_oItemDatas.ForEach(TheItemData =>
                    {
                        TheItemData.PenaltyLengthControl.MaxSeconds = m_dPenaltyLengthMaxSeconds;
                        UpdateBoxWidthSeconds(TheItemData.PenaltyLengthControl);
                    }
                );
                SetupHeaderLabels();
            }
        }

        public int PenaltyLengthSecondsDecimals
        {
            get
            {
                return m_iPenaltyLengthSecondsDecimals;
            }
            set
            {
                m_iPenaltyLengthSecondsDecimals = value;
                m_oItemDatas.ForEach(TheItemData =>
                    {
                        TheItemData.PenaltyLengthControl.SecondsDecimals = m_iPenaltyLengthSecondsDecimals;
                        UpdateBoxWidthSeconds(TheItemData.PenaltyLengthControl);
                    }
                );
                SetupHeaderLabels();
            }
        }

        #endregion Properties

        #region Procedures

        /// <summary>
        /// Creates/destroys control(s) to reflect current data.
        /// </summary>
        private void UpdateList()
        {
            if (m_oOptions == null || m_oOptions.PenaltyLengths == null)
            {
                return;
            }

            // Layout is suspended so the row removals, additions and rebinds are laid out in one
            // pass.
            tlpItems.SuspendLayout();

            // Order matters: surplus rows are unbound before removal, new rows are appended, then
            // every row is rebound, because after a removal in the middle a surviving row must
            // show the entry that moved into its index.
            RemoveItems();
            AddItems();
            BindItems();

            tlpItems.ResumeLayout();

            SetupHeaderLabels();
        }

        /// <summary>
        /// Adds new controls to reflect current data.
        /// </summary>
        private void AddItems()
        {
            int StartIndex;
            int EndIndex;

            // Example: 3 rows and 5 list entries give I = 3 and 4, so two rows are appended; with
            // no more entries than rows the loop does not run.
            StartIndex = m_oItemDatas.Count;
            EndIndex = m_oOptions.PenaltyLengths.Count - 1;

            for (int I = StartIndex; I <= EndIndex; I++)
            {
                var NewItemData = new ItemData();
                NewItemData.Index = I;
                m_oItemDatas.Add(NewItemData);
                // RowCount is raised before AddItem so the controls can be placed in row Index and
                // the row-style check in AddItem sees the new count.
                tlpItems.RowCount = m_oItemDatas.Count;
                AddItem(NewItemData);
            }
        }

        /// <summary>
        /// Removes old controls not needed.
        /// </summary>
        private void RemoveItems()
        {
            int StartIndex;
            int EndIndex;

            // Example: 5 rows and 3 entries give I = 4, then 3; walking down keeps RemoveAt from
            // shifting rows not yet visited.
            StartIndex = m_oItemDatas.Count - 1;
            EndIndex = m_oOptions.PenaltyLengths.Count;

            for (int I = StartIndex; I >= EndIndex; I -= 1)
            {
                var OldItemData = m_oItemDatas[I];
                UnbindItem(OldItemData);
                RemoveItem(OldItemData);
                m_oItemDatas.RemoveAt(I);
                tlpItems.RowCount = m_oItemDatas.Count;
            }
        }

        /// <summary>
        /// Creates/adds control(s) for one item.
        /// </summary>
        private void AddItem(ItemData TheItemData)
        {
            var oItemData = TheItemData;
            // Back reference that the row's remove button uses to reach UserRemoveItem.
            oItemData.SelectControl = this;

            oItemData.PenaltyLengthControl = new TimeSelect2();
            var oPenaltyLengthControl = oItemData.PenaltyLengthControl;
            // The time control is set up with an empty label, zero label width and zero max hours,
            // and takes its other maximums from this control's fields.
            oPenaltyLengthControl.TimeLabel = "";
            oPenaltyLengthControl.LabelWidth = 0L;
            oPenaltyLengthControl.MaxHours = 0L;
            oPenaltyLengthControl.MaxMinutes = m_lPenaltyLengthMaxMinutes;
            oPenaltyLengthControl.MaxSeconds = m_dPenaltyLengthMaxSeconds;
            oPenaltyLengthControl.SecondsDecimals = m_iPenaltyLengthSecondsDecimals;
            tlpItems.Controls.Add(TheItemData.PenaltyLengthControl, 0, TheItemData.Index);
            UpdateBoxWidthMinutes(TheItemData.PenaltyLengthControl);
            UpdateBoxWidthSeconds(TheItemData.PenaltyLengthControl);

            // A new ItemData has no binding yet, so one is created here; a binding that already
            // exists is reused.
            if (oItemData.PenaltyLengthBinding == null)
            {
                oItemData.PenaltyLengthBinding = new TimeSelect2TimespanBinding();
            }
            oItemData.PenaltyLengthBinding.TimeSelect2 = oItemData.PenaltyLengthControl;

            oItemData.RemoveButton = new Button();
            var oRemoveButton = oItemData.RemoveButton;
            // Square button, as tall as the time control, placed in column 1 of the same row.
            oRemoveButton.Size = new Size(TheItemData.PenaltyLengthControl.Height, TheItemData.PenaltyLengthControl.Height);
            oRemoveButton.Image = My.Resources.Resources.action_Cancel_16xMD;
            oRemoveButton.Text = "";
            ttToolTip.SetToolTip(TheItemData.RemoveButton, "Remove");
            tlpItems.Controls.Add(oItemData.RemoveButton, 1, oItemData.Index);

            // Row styles are never removed when rows go, so there may already be one for this row.
            // Example: the first row finds the single designer style (1 < 1 is false) and switches
            // it to AutoSize, while the second row finds 1 < 2 and adds one.
            if (tlpItems.RowStyles.Count < tlpItems.RowCount)
            {
                tlpItems.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            else
            {
                tlpItems.RowStyles[tlpItems.RowCount - 1].SizeType = SizeType.AutoSize;
            }
        }

        /// <summary>
        /// Updates the TimeSelect2 control so that Minutes box is sized correctly.
        /// </summary>
        private void UpdateBoxWidthMinutes(TimeSelect2 ThePenaltyLengthControl)
        {
            var oControl = ThePenaltyLengthControl;
            // Width from the digit count of the maximum minutes, e.g. 19 gives "19", 2 characters,
            // so 24 px at scale 1.
            oControl.BoxWidthMinutes = BoxWidthForCharLength(Conversions.ToString(oControl.MaxMinutes).Length);
        }

        /// <summary>
        /// Updates the TimeSelect2 control so that Seconds box is sized correctly.
        /// </summary>
        private void UpdateBoxWidthSeconds(TimeSelect2 ThePenaltyLengthControl)
        {
            var oControl = ThePenaltyLengthControl;
            // The maximum is formatted with the row's decimals, a leading digit and no grouping,
            // e.g. 59 with 1 decimal gives "59.0", 4 characters, so 36 px at scale 1.
            oControl.BoxWidthSeconds = BoxWidthForCharLength(Strings.FormatNumber(oControl.MaxSeconds, oControl.SecondsDecimals, TriState.True, TriState.False, TriState.False).Length);
        }

        /// <summary>
        /// Removes/destroys control(s) for one item.
        /// </summary>
        private void RemoveItem(ItemData TheItemData)
        {
            var oItemData = TheItemData;

            // The binding is detached from the control before the controls leave the table.
            if (oItemData.PenaltyLengthBinding != null)
            {
                oItemData.PenaltyLengthBinding.TimeSelect2 = null;
            }
            oItemData.SelectControl = null;

            tlpItems.Controls.Remove(oItemData.RemoveButton);
            tlpItems.Controls.Remove(oItemData.PenaltyLengthControl);
        }

        /// <summary>
        /// Ensures headers are in line with items Minutes and Seconds controls.
        /// </summary>
        private void SetupHeaderLabels()
        {
            // The first row is the layout reference; every row shares the same maximums, so their
            // boxes line up under one header.
            TimeSelect2 ExampleControl = null;
            if (m_oItemDatas.Count > 0)
            {
                ExampleControl = m_oItemDatas[0].PenaltyLengthControl;
            }
            if ((ExampleControl != null) && ExampleControl.MaxMinutes > 0L)
            {
                var oMinutesExample = ExampleControl;
                // Centres the label over the minutes box, e.g. margin 3, box X 40, box width 36
                // and label width 56 give 3 + 40 + (36 - 56) / 2 = 33.
                lblMinutes.Location = new Point((int)Math.Round(oMinutesExample.Margin.Left + oMinutesExample.BoundsMinutes.X + (oMinutesExample.BoundsMinutes.Width - lblMinutes.Width) / 2D), oMinutesExample.Margin.Top);
                lblMinutes.Visible = true;
            }
            else
            {
                // Hidden when there are no rows or when max minutes is zero; the seconds label
                // follows the same rule.
                lblMinutes.Visible = false;
            }
            if ((ExampleControl != null) && ExampleControl.MaxSeconds > 0M)
            {
                var oSecondsExample = ExampleControl;
                lblSeconds.Location = new Point((int)Math.Round(oSecondsExample.Margin.Left + oSecondsExample.BoundsSeconds.X + (oSecondsExample.BoundsSeconds.Width - lblSeconds.Width) / 2D), oSecondsExample.Margin.Top);
                lblSeconds.Visible = true;
            }
            else
            {
                lblSeconds.Visible = false;
            }
        }

        /// <summary>
        /// Ensures all item controls data match the game options data.
        /// </summary>
        private void BindItems()
        {
            int StartIndex;
            int EndIndex;

            StartIndex = 0;
            EndIndex = m_oItemDatas.Count - 1;

            for (int I = StartIndex; I <= EndIndex; I++)
            {
                var oItemData = m_oItemDatas[I];
                BindItem(oItemData);
            }
        }

        /// <summary>
        /// Ensures one item control matches its game options counterpart.
        /// </summary>
        private void BindItem(ItemData TheItemData)
        {
            var oItemData = TheItemData;
            // Item is refreshed on every rebind, because removing from the middle of the list
            // shifts the entry at this index.
            oItemData.Item = m_oOptions.PenaltyLengths[TheItemData.Index];
            oItemData.PenaltyLengthBinding.Option = oItemData.Item.PenaltyLength;
        }

        /// <summary>
        /// Reverses BindItem.
        /// </summary>
        private void UnbindItem(ItemData TheItemData)
        {
            var oItemData = TheItemData;

            if (oItemData.PenaltyLengthBinding != null)
            {
                // Clearing the option first, then Item, mirrors BindItem in reverse order.
                oItemData.PenaltyLengthBinding.Option = null;
            }

            oItemData.Item = null;
        }

        /// <summary>
        /// Takes the specified character length and returns a pixel width for one control.
        /// </summary>
        private int BoxWidthForCharLength(int CharLength)
        {
            // 12 px of padding plus 6 px per character, times the accumulated width factor, e.g. 2
            // characters at 1.25 give 24 × 1.25 = 30.
            return (int)Math.Round((12 + 6 * CharLength) * m_oScaleFactor.Width);
        }

        #endregion Procedures

        #region Event Handlers

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new entry is appended at the end of the list, so after UpdateList it is the last
            // row.
            var oCommonOptionItemData = new CommonPenaltyLengthOptionListItem();
            if (m_oOptions == null || m_oOptions.PenaltyLengths == null)
            {
                return;
            }
            m_oOptions.PenaltyLengths.Add(oCommonOptionItemData);
            UpdateList();

            if (m_oItemDatas.Count > 0)
            {
                // Focus goes to the last row's time control, which shows the entry just added.
                m_oItemDatas[m_oItemDatas.Count - 1].PenaltyLengthControl.Focus();
            }
        }

        /// <summary>
        /// Takes user request to remove the given row from edit options.
        /// </summary>
        private void UserRemoveItem(int ItemIndex)
        {
            // Rejects indexes outside the current list, e.g. one held by a row from before the
            // list was changed.
            if (!ItemIndexValid(ItemIndex))
            {
                return;
            }

            // Later entries shift down by one; UpdateList then drops the last row and rebinds the
            // rest, so each row shows the entry now at its index.
            m_oOptions.PenaltyLengths.RemoveAt(ItemIndex);

            UpdateList();
        }

        /// <summary>
        /// Holds everything for one row: owner, bound list entry, row index, time control, its
        /// binding and the remove button.
        /// </summary>
        private class ItemData
        {

            private CommonPenaltyLengthSelect _SelectControl;
            private CommonPenaltyLengthOptionListItem _Item;
            private int _Index;
            private TimeSelect2 _PenaltyLengthControl;
            private TimeSelect2TimespanBinding _PenaltyLengthBinding;
            private Button _RemoveButton;

            public CommonPenaltyLengthSelect SelectControl
            {
                get
                {
                    return _SelectControl;
                }
                set
                {
                    _SelectControl = value;
                }
            }
            public CommonPenaltyLengthOptionListItem Item
            {
                get
                {
                    return _Item;
                }
                set
                {
                    _Item = value;
                }
            }
            public int Index
            {
                get
                {
                    return _Index;
                }
                set
                {
                    _Index = value;
                }
            }
            public TimeSelect2 PenaltyLengthControl
            {
                get
                {
                    return _PenaltyLengthControl;
                }
                set
                {
                    _PenaltyLengthControl = value;
                }
            }
            public TimeSelect2TimespanBinding PenaltyLengthBinding
            {
                get
                {
                    return _PenaltyLengthBinding;
                }
                set
                {
                    _PenaltyLengthBinding = value;
                }
            }
            public virtual Button RemoveButton
            {
                get
                {
                    return _RemoveButton;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                set
                {
                    // A fresh delegate for the same instance and method compares equal, so -=
                    // removes the handler added by the earlier set.
                    EventHandler value_Click = new System.EventHandler(RemoveButton_Click);
                    if (_RemoveButton != null)
                    {
                        _RemoveButton.Click -= value_Click;
                    }

                    _RemoveButton = value;
                    if (_RemoveButton != null)
                    {
                        _RemoveButton.Click += value_Click;
                    }
                }
            }

            private void RemoveButton_Click(object sender, EventArgs e)
            {
                // RemoveItem clears SelectControl, so a click on a row that has already been
                // removed does nothing.
                if (SelectControl != null)
                {
                    // Index stays fixed for the row's life; this is correct because rows are
                    // reused by position, not by entry.
                    SelectControl.UserRemoveItem(Index);
                }
            }
        }

        private void CommonPenaltyLengthSelect_Disposed(object sender, EventArgs e)
        {
            // UpdateList returns early on null, so this drops the options reference without
            // removing rows.
            this.Options = null;
        }

        #endregion Event Handlers

        #region Ancillary Procedures

        /// <summary>
        /// Returns whether the given item index is valid.
        /// </summary>
        private bool ItemIndexValid(int ItemIndex)
        {
            if (m_oOptions == null || m_oOptions.PenaltyLengths == null)
            {
                return false;
            }
            else if (ItemIndex < 0 || ItemIndex >= m_oOptions.PenaltyLengths.Count)
            {
                return false;
            }
            return true;
        }

        #endregion Ancillary Procedures

        #region Hooked Building Interface

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Only the first scale request after construction is applied; later ones skip even the
            // base scaling.
            if (m_Constructed && !m_Scaled)
            {
                base.ScaleControl(factor, specified);

                // Multiplied into the stored factor, so box widths computed afterwards grow with
                // the form's scaling.
                m_oScaleFactor.Width = m_oScaleFactor.Width * factor.Width;
                m_oScaleFactor.Height = m_oScaleFactor.Height * factor.Height;

                m_Scaled = true;
            }
        }

        private void CommonPenaltyLengthSelect_ParentChanged(object sender, EventArgs e)
        {
            // In design mode the control is given a sample options object with one entry, so that
            // a row and the headers show.
            var oCommonOptions = new CommonPenaltyLengthOption();
            if (this.DesignMode)
            {
                oCommonOptions.PenaltyLengths.Add(new CommonPenaltyLengthOptionListItem());
                this.Options = oCommonOptions;
            }
        }

        #endregion Hooked Building Interface
    }
}
