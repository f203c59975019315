/*
 * Shows a dialog for entering a player number and a penalty time, and returns them through
 * PenaltyData. Configure copies a SetupInfo into the controls: header texts, player box visibility
 * and length, time limits, box widths sized by the accumulated scale factor, and the centred
 * min/sec labels. It also rebuilds a column of quick-pick buttons, each backed by a
 * CommonPenaltyLengthInfo that holds its row index, its bound option item and a reference back to
 * the form; clicking one pushes that length into the time selector. On Load the buttons are made
 * the same size and the scroll panel is fitted to at most three of them, so Configure must run
 * before the form is shown. PenaltyData should be set after Configure, because its rounding
 * depends on the configured seconds settings.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX;
using GALRARIX.Options;
using GALRARIX.PenaltyComponents;
using GALRARIX.TimeComponents;
using GALRARIX.Timing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web.UI;
using System.Windows.Forms;

namespace GALRARIX.PenaltyComponents
{
    // Remarks:
    // -- This Form is designed to be used independently of all the controls and classes associated with it.
    // 
    // -- To use this form, set the PenaltyData of frmAddEditPenalty and then call the ShowDialog method to show the form.
    //      The ShowDialog method will return DialogResult.OK if the user clicked the OK button and
    //      DialogResult.Cancel if the user clicked the Cancel button.  Otherwise, the user closed the form using another
    //      method so no action needs to be taken (the appropriate action is most likely to cancel).
    //
    //      After the OK button is clicked, the PenaltyData property may be read to determine what the player number
    //          and penalty time is.
    //
    //      For design / generality reasons, this form does NOT know what time may be considered valid for a penalty.
    //          In particular, no information is given to this form as to what the maximum time for a penalty can be,
    //          so the user may enter a penalty value the caller may not want to accept.  It is up to the caller to be
    //          sure enough information is configured in this form in advance to let the user enter valid penalties,
    //          and checking to be sure a valid value exists if desired.
    //
    //      This means the form calling frmAddEditPenalty must perform its own validation on all data entered to be
    //          sure what was entered was valid for the purpose intended.  If the data is not valid, the caller can
    //          just call ShowDialog again and the user can correct the data.  This class will then use the correct
    //          initial data.  Remember that if the caller calls Dispose on the form, the PenaltyData will no longer
    //          be available.
    internal partial class frmAddEditPenalty : Form
    {
        private bool m_PlayerNumberVisible;
        /// <summary>
        /// One entry per quick-pick button; list position, Index and table row always match, and
        /// the list is grown or shrunk to the option count on each Configure.
        /// </summary>
        private List<CommonPenaltyLengthInfo> m_oCommonPenaltyLengthInfo = new List<CommonPenaltyLengthInfo>();
        /// <summary>
        /// Running product of every factor passed to ScaleControl, starting at 1; for example
        /// factors 1.25 and then 1.2 leave 1.5.
        /// </summary>
        private SizeF m_oScaleFactor = new SizeF(1f, 1f);

        public frmAddEditPenalty()
        {
            // The handler is attached before InitializeComponent; it runs only when the form is
            // first shown, after Configure has built the buttons.
            Load += frmAddEditPenalty_Load;

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Settings read once by Configure. The constructor defaults (19 minutes, 59 seconds, 0
        /// decimals) match the designer values of the time selector; unset fields stay null, false
        /// or 0, so a PlayerNumberMaxLength of 0 hides nothing but gives a box 14 pixels wide
        /// before scaling.
        /// </summary>
        internal class SetupInfo
        {

            public SetupInfo()
            {
                _TimeSelectMaxMinutes = 19L;
                _TimeSelectMaxSeconds = new decimal(59L);
                _TimeSelectSecondsDecimals = 0;
            }

            private System.Drawing.Icon _Icon;
            public System.Drawing.Icon Icon
            {
                get
                {
                    return _Icon;
                }

                set
                {
                    _Icon = value;
                }
            }

            private string _PlayerNumberHeaderText;
            public string PlayerNumberHeaderText
            {
                get
                {
                    return _PlayerNumberHeaderText;
                }

                set
                {
                    _PlayerNumberHeaderText = value;
                }
            }

            private string _PenaltyTimeHeaderText;
            public string PenaltyTimeHeaderText
            {
                get
                {
                    return _PenaltyTimeHeaderText;
                }

                set
                {
                    _PenaltyTimeHeaderText = value;
                }
            }

            private bool _PlayerNumberVisible;
            public bool PlayerNumberVisible
            {
                get
                {
                    return _PlayerNumberVisible;
                }

                set
                {
                    _PlayerNumberVisible = value;
                }
            }

            private int _PlayerNumberMaxLength;
            public int PlayerNumberMaxLength
            {
                get
                {
                    return _PlayerNumberMaxLength;
                }

                set
                {
                    _PlayerNumberMaxLength = value;
                }
            }

            private long _TimeSelectMaxMinutes;
            public long TimeSelectMaxMinutes
            {
                get
                {
                    return _TimeSelectMaxMinutes;
                }

                set
                {
                    _TimeSelectMaxMinutes = value;
                }
            }

            private decimal _TimeSelectMaxSeconds;
            public decimal TimeSelectMaxSeconds
            {
                get
                {
                    return _TimeSelectMaxSeconds;
                }

                set
                {
                    _TimeSelectMaxSeconds = value;
                }
            }

            private int _TimeSelectSecondsDecimals;
            public int TimeSelectSecondsDecimals
            {
                get
                {
                    return _TimeSelectSecondsDecimals;
                }

                set
                {
                    _TimeSelectSecondsDecimals = value;
                }
            }

            private CommonPenaltyLengthOption _CommonPenaltyLengthOptions;
            public CommonPenaltyLengthOption CommonPenaltyLengthOptions
            {
                get
                {
                    return _CommonPenaltyLengthOptions;
                }

                set
                {
                    _CommonPenaltyLengthOptions = value;
                }
            }

            private PenaltyList.ExternalController _PenaltyListController;

            public PenaltyList.ExternalController PenaltyListController
            {
                get
                {
                    return _PenaltyListController;
                }

                set
                {
                    _PenaltyListController = value;
                }
            }

            /// <summary>
            /// Null when no controller is set; quick-pick buttons created then show empty text.
            /// </summary>
            internal GALRARIX.TimeComponents.ITimeFormatter PenaltyTimeFormatter
            {
                get
                {
                    if (PenaltyListController is null)
                    {
                        return null;
                    }

                    return PenaltyListController.PenaltyTimeFormatter;
                }
            }
        }      

            /// <summary>
            /// Null setup is ignored and leaves the existing buttons in place.
            /// </summary>
            private void ConfigureCommonPenaltyLengths(SetupInfo TheSetupInfo)
            {
                if (TheSetupInfo is null)
                {
                    return;
                }

                // Note: Suspending layout is important for efficiency such that the control layout does not update on
                // each row add or remove.
                tlpCommonPenaltyTimeLengths.SuspendLayout();
                // Note: RemoveCommonPenaltyLengths must be first to force a shrink
                // Note: AddCommonPenaltyLengths must occur before BindCommonPenaltyLengths to ensure enough rows available.
                RemoveCommonPenaltyLengths(TheSetupInfo);
                AddCommonPenaltyLengths(TheSetupInfo);
                BindCommonPenaltyLengths(TheSetupInfo);

                // Note: ResumeLayout is required as otherwise the layout would only update after form resize, etc.
                tlpCommonPenaltyTimeLengths.ResumeLayout();
            }


            /// <summary>
            /// Returns 0 when the options or their list are null, which makes Configure remove
            /// every quick-pick button.
            /// </summary>
            private int GetCommonPenaltyLengthCount(SetupInfo TheSetupInfo)
            {
                if (TheSetupInfo.CommonPenaltyLengthOptions is null)
                {
                    return 0;
                }

                if (TheSetupInfo.CommonPenaltyLengthOptions.PenaltyLengths is null)
                {
                    return 0;
                }

                return TheSetupInfo.CommonPenaltyLengthOptions.PenaltyLengths.Count;
            }

            /// <summary>
            /// Builds only the missing entries, from the current count up to the option count; for
            /// example 2 existing items and 5 options create indices 2, 3 and 4, and nothing
            /// happens when the list is already long enough. Items kept from an earlier Configure
            /// keep the formatter they were created with.
            /// </summary>
            private void AddCommonPenaltyLengths(SetupInfo TheSetupInfo)
            {
                // Add an item at currentIndex until currentIndex matches the item count
                var currentIndex = m_oCommonPenaltyLengthInfo.Count;
                var lastIndex = GetCommonPenaltyLengthCount(TheSetupInfo) - 1;
                for (int index = currentIndex, loopTo = lastIndex; index <= loopTo; index++)
                {
                    // -- Common penalty info
                    var oCommonPenaltyLengthInfo = new CommonPenaltyLengthInfo();
                    oCommonPenaltyLengthInfo.Index = index;
                    oCommonPenaltyLengthInfo.PenaltyTimeFormatter = TheSetupInfo.PenaltyTimeFormatter;

                    m_oCommonPenaltyLengthInfo.Add(oCommonPenaltyLengthInfo);

                    // -- Controls
                    tlpCommonPenaltyTimeLengths.RowCount = m_oCommonPenaltyLengthInfo.Count;

                    // Controls
                    AddCommonPenaltyLength(oCommonPenaltyLengthInfo);
                }
            }

            /// <summary>
            /// Deletes entries from the last down to the option count; for example 5 items and 2
            /// options remove indices 4, 3 and 2. When the option count is at least the current
            /// count, the loop does not run.
            /// </summary>
            private void RemoveCommonPenaltyLengths(SetupInfo TheSetupInfo)
            {
                // Clear out items
                // -- Work in reverse to avoid messing up sorting.
                var currentIndex = m_oCommonPenaltyLengthInfo.Count - 1;
                var countTo = GetCommonPenaltyLengthCount(TheSetupInfo);
                for (int index = currentIndex, loopTo = countTo; index >= loopTo; index -= 1)
                {
                    CommonPenaltyLengthInfo theItemData = m_oCommonPenaltyLengthInfo[index];

                    // Implementation order is significant for controls
                    UnbindCommonPenaltyLength(theItemData);

                    // Remove controls
                    RemoveCommonPenaltyLength(theItemData);

                    // Remove main item
                    m_oCommonPenaltyLengthInfo.RemoveAt(index);

                    // -- Update number of rows to optimize behavior
                    // -- This is the primary use of the current sort order (to remove rows from bottom to top)
                    tlpCommonPenaltyTimeLengths.RowCount = m_oCommonPenaltyLengthInfo.Count;
                }
            }

            /// <summary>
            /// Creates the button (the UseButton setter hooks its Click) and places it in the
            /// single-column table. The designer leaves two row styles with RowCount 1, so the
            /// first button turns style 0 to AutoSize, the second converts the fixed 24-pixel style
            /// 1, and from the third on a new AutoSize style is added.
            /// </summary>
            private void AddCommonPenaltyLength(CommonPenaltyLengthInfo TheItemData)
            {
                {
                    var withBlock = TheItemData;
                    withBlock.Form = this;
                    // Controls
                    {
                        var withBlock1 = withBlock;
                        withBlock1.UseButton = new Button();
                        {
                            var withBlock2 = withBlock1.UseButton;
                            withBlock2.Font = tsPenaltyTime.TimeFont;
                            withBlock2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                        }

                        // Layout
                        tlpCommonPenaltyTimeLengths.Controls.Add(withBlock1.UseButton);
                        if (tlpCommonPenaltyTimeLengths.RowStyles.Count < tlpCommonPenaltyTimeLengths.RowCount)
                        {
                            tlpCommonPenaltyTimeLengths.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                        }
                        else
                        {
                            tlpCommonPenaltyTimeLengths.RowStyles[tlpCommonPenaltyTimeLengths.RowCount - 1].SizeType = SizeType.AutoSize;
                        }
                    }
                }
            }

            /// <summary>
            /// Clearing Form makes any later click on this button return early; the button leaves
            /// the table but stays referenced by the item.
            /// </summary>
            private void RemoveCommonPenaltyLength(CommonPenaltyLengthInfo TheItemData)
            {
                {
                    var withBlock = TheItemData;
                    withBlock.Form = null;

                    // Controls
                    tlpCommonPenaltyTimeLengths.Controls.Remove(withBlock.UseButton);
                }
            }

            /// <summary>
            /// Binds every item, old and new, so buttons kept from an earlier Configure take the
            /// current option at their index.
            /// </summary>
            private void BindCommonPenaltyLengths(SetupInfo TheSetupInfo)
            {
                // Populate buttons
                int countTo = 0;
                var lastIndex = m_oCommonPenaltyLengthInfo.Count - 1;
                for (int index = countTo; index <= lastIndex; index++)
                {
                    CommonPenaltyLengthInfo theItemData = m_oCommonPenaltyLengthInfo[index];

                    // Set main item
                    // -- This causes controls to be populated
                    BindCommonPenaltyLength(TheSetupInfo, theItemData);
                }
            }

            /// <summary>
            /// Index is always below the option count here, because the remove and add steps made
            /// the list length equal to it; setting Item also refreshes the button text.
            /// </summary>
            private void BindCommonPenaltyLength(SetupInfo TheSetupInfo, CommonPenaltyLengthInfo TheItemData)
            {
                var withBlock = TheItemData;
                withBlock.Item = TheSetupInfo.CommonPenaltyLengthOptions.PenaltyLengths[TheItemData.Index];
            }

            /// <summary>
            /// Setting Item to null turns the button text into an empty string.
            /// </summary>
            private void UnbindCommonPenaltyLength(CommonPenaltyLengthInfo TheItemData)
            {
                var withBlock = TheItemData;
                withBlock.Item = null;
            }

            /// <summary>
            /// The first pass measures each button at its natural size and widens it by 10 percent;
            /// for example widths 40 and 52 give 44 and 57, so 57 wins, and the height is the plain
            /// maximum. The second pass fixes every button at that size. With no items both loops
            /// are empty.
            /// </summary>
            private void UpdateCommonPenaltyLengthButtonSizes()
            {
                // Determine the largest button size as the size to apply
                Size maxButtonSize = Size.Empty;
                foreach (CommonPenaltyLengthInfo itemData in m_oCommonPenaltyLengthInfo)
                {
                    // -- Make the common penalty length button AutoSize to shrink to minimum otherwise we won't know how small it'll need to be
                    itemData.UseButton.AutoSize = true;
                    maxButtonSize.Width = (int)Math.Round(Math.Max(itemData.UseButton.Width*1.1, maxButtonSize.Width));
                    maxButtonSize.Height = Math.Max(itemData.UseButton.Height, maxButtonSize.Height);
                }

                // Make all buttons that big
                foreach (CommonPenaltyLengthInfo itemData in m_oCommonPenaltyLengthInfo)
                {
                    itemData.UseButton.AutoSize = false;
                    itemData.UseButton.Size = maxButtonSize;
                }
            }

        private void frmAddEditPenalty_Load(object sender, EventArgs e)
        {
            // Note: This has to happen in the Load method or we can't programmatically find the sizes of the control button and allow the change
            UpdateCommonPenaltyLengthButtonSizes();

            // Note: This also has to happen in the Load method or the buttons will autosize longer than they'd otherwise need to, as they will
            // be wider than the minimum Width allowed by the panel and autosize or the MinimumSize may override no matter how the AutoSize* properties
            // are set manually.
            UpdateScrollSize();
        }

            /// <summary>
            /// Hides the panel when there are no buttons. Otherwise it sizes the visible area to
            /// end at the bottom margin of the last button shown, so more than three buttons
            /// scroll.
            /// </summary>
            private void UpdateScrollSize()
            {
                if (m_oCommonPenaltyLengthInfo.Count == 0)
                {
                        pnlCommonPenaltyTimeLengths.Visible = false;
                    return;
                }

                // With 5 buttons lastI is 2, the third button; with 2 buttons it is 1.
                var lastI = Math.Min(m_oCommonPenaltyLengthInfo.Count, MAX_COMMON_PENALTY_LENGTHS_TO_DISPLAY) - 1;
                var lastButton = m_oCommonPenaltyLengthInfo[lastI].UseButton;
                if (lastButton is null)
                {
                    return;
                }
                // Calculate the needed size for the page
                // -- Note: In true resize, since they anchor left, width is what we change
                Size workingClientSize = default;
                workingClientSize.Width = tlpCommonPenaltyTimeLengths.Width;
                workingClientSize.Height = lastButton.Bottom + lastButton.Margin.Bottom;

                var sectionPanel = pnlCommonPenaltyTimeLengths;

                // Stop showing scroll bars if they are showing as this will affect client size if that setting is maintained
                sectionPanel.AutoScroll = false;

                // Set the section panel size
                sectionPanel.ClientSize = workingClientSize;

                // Show scroll bars only when the panel size does not meets the minimum size
                sectionPanel.AutoScroll = true;

                // Give extra space to the panel width for what is required for the scrollbar and margin for the minimum size
                // -- Note: In true resize, since they anchor left, width is what we change
                sectionPanel.Width = sectionPanel.Width + (workingClientSize.Width - sectionPanel.ClientSize.Width);

                sectionPanel.Visible = true;
            }

        // Note: The box width follows the form scaling recorded in ScaleControl.
        // https://learn.microsoft.com/en-us/dotnet/desktop/winforms/advanced/how-automatic-scaling-works
        private int BoxWidthForCharLength(int CharLength)
        {
            // Scaling for form resizing
            // -- Consider the high DPI monitor scale factors.
            return (int)Math.Round((14 + 8*CharLength) * m_oScaleFactor.Width);
        }
        #region Set And Get
            /// <summary>
            /// Builds a new object from the controls on every read, so changing the returned object
            /// does not affect the form.
            /// </summary>
            public PenaltyData PenaltyData
            {
                get
                {
                    PenaltyData ThePenaltyData = new PenaltyData();
                    {
                        var withBlock = ThePenaltyData;
                        withBlock.PlayerNumber = nssPlayerNumber.Value;
                        withBlock.PenaltyTime = tsPenaltyTime.Time;
                        withBlock.PenaltyTimeEmpty = tsPenaltyTime.IsEmpty;
                    }

                    return ThePenaltyData;
                }

                // Null is ignored. The rounding step is a seconds step at the configured decimals
                // when seconds are allowed, otherwise a whole minute, and the time is rounded Down
                // before display. IsEmpty is assigned last so the control ends with the caller's
                // flag whatever the Time assignment did.
                set
                {
                    if (value is null)
                    {
                        return;
                    }

                    TimeSpan ts;
                    if (tsPenaltyTime.MaxSeconds > 0m)
                    {
                        ts = TimeGeneral.GetTimeSpanSecondDecimals(tsPenaltyTime.SecondsDecimals);
                    }
                    else
                    {
                        ts = TimeGeneral.GetTimeSpanMinute();
                    }

                    {
                        var withBlock = value;
                        nssPlayerNumber.Value = withBlock.PlayerNumber;
                        tsPenaltyTime.Time = TimeRounder.RoundTime(withBlock.PenaltyTime, ts, TimeKeeper.CountDirectionEnum.Down);
                        tsPenaltyTime.IsEmpty = withBlock.PenaltyTimeEmpty;
                    }
                }
            }

            /// <summary>
            /// Used by the quick-pick buttons, which always pass false, so choosing a common length
            /// marks the time as entered.
            /// </summary>
            private void SetPenaltyTime(TimeSpan ThePenaltyTime, bool IsEmpty)
            {
                tsPenaltyTime.Time = ThePenaltyTime;
                tsPenaltyTime.IsEmpty = IsEmpty;
            }


            /// <summary>
            /// Null setup is ignored. Box widths use the scale factor recorded so far, and the
            /// min/sec labels are placed only after the widths are set, because their position is
            /// read from the selector's minute and second bounds.
            /// </summary>
            public void Configure(SetupInfo TheSetupInfo)
            {
                if (TheSetupInfo is null)
                {
                    return;
                }

                {
                    var withBlock = TheSetupInfo;
                    // Icon
                    this.Icon = withBlock.Icon;

                    // Header text
                    lblPlayerNumber.Text = withBlock.PlayerNumberHeaderText;
                    lblPenaltyTime.Text = withBlock.PenaltyTimeHeaderText;

                    // PlayerNumberVisible
                    tlpPlayerNumber.Visible = withBlock.PlayerNumberVisible;

                    // PlayerNumberMaxLength
                    nssPlayerNumber.MaxLength = withBlock.PlayerNumberMaxLength;
                    // Width is 14 plus 8 per character, times the horizontal scale; 2 characters
                    // give 30 at scale 1 and 45 at scale 1.5.
                    nssPlayerNumber.BoxWidth = BoxWidthForCharLength(withBlock.PlayerNumberMaxLength);

                    // TimeSelectMaxMinutes
                    tsPenaltyTime.MaxMinutes = withBlock.TimeSelectMaxMinutes;
                    // TimeSelectMaxSeconds
                    tsPenaltyTime.MaxSeconds = withBlock.TimeSelectMaxSeconds;
                    // TimeSelectMaxDecimals
                    tsPenaltyTime.SecondsDecimals = withBlock.TimeSelectSecondsDecimals;

                    // TimeSelectMaxMinutes and TimeSelectMaxSeconds
                    tsPenaltyTime.BoxWidthMinutes = BoxWidthForCharLength(withBlock.TimeSelectMaxMinutes.ToString().Length);
                    // FormatNumber with a leading digit, no parentheses and no grouping measures
                    // the widest seconds text; 59 at 0 decimals is 2 characters and 30 pixels, at
                    // 1 decimal "59.0" is 4 characters and 46 pixels.
                    tsPenaltyTime.BoxWidthSeconds = BoxWidthForCharLength(Strings.FormatNumber(withBlock.TimeSelectMaxSeconds, withBlock.TimeSelectSecondsDecimals, TriState.True, TriState.False, TriState.False).Length);
                }

                // Centres the label over the minutes box: for example bounds X 30, box width 30
                // and label width 28 give X 31. A maximum of 0 hides the label.
                if (TheSetupInfo.TimeSelectMaxMinutes > 0L)
                {
                    lblPenaltyTimeMin.Location = new Point((int)Math.Round(tsPenaltyTime.BoundsMinutes.X + (tsPenaltyTime.BoundsMinutes.Width - lblPenaltyTimeMin.Width) / 2d), 0);
                    lblPenaltyTimeMin.Visible = true;
                }
                else
                {
                    lblPenaltyTimeMin.Visible = false;
                }

                if (TheSetupInfo.TimeSelectMaxSeconds > 0m)
                {
                    lblPenaltyTimeSec.Location = new Point((int)Math.Round(tsPenaltyTime.BoundsSeconds.X + (tsPenaltyTime.BoundsSeconds.Width - lblPenaltyTimeSec.Width) / 2d), 0);
                    lblPenaltyTimeSec.Visible = true;
                }
                else
                {
                    lblPenaltyTimeSec.Visible = false;
                }

                // Runs last so the buttons pick up the formatter from this setup.
                ConfigureCommonPenaltyLengths(TheSetupInfo);
            }
        #endregion // Set And Get

        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);

            // Multiplies rather than assigns, so repeated scaling passes compound.
            m_oScaleFactor.Width = m_oScaleFactor.Width * factor.Width;
            m_oScaleFactor.Height = m_oScaleFactor.Height * factor.Height;
        }

        #region Button Control Common
        // Note: This class allows multiple instances of controls for the same data
        // Note: This class is entirely separated from the data model itself for data independence.
        private class CommonPenaltyLengthInfo
        {
            // Common data information
            private CommonPenaltyLengthOptionListItem m_oItem;

            /// <summary>
            /// Set while the button is in the table and cleared when it is removed; clicks do
            /// nothing while it is null.
            /// </summary>
            public frmAddEditPenalty Form { get; set; }

            /// <summary>
            /// Position in the item list, in the table and in the option list used when binding.
            /// </summary>
            public int Index { get; set; }

            public ITimeFormatter PenaltyTimeFormatter { get; set; }

            private Button _UseButton;
            /// <summary>
            /// The setter moves the Click handler from the old button to the new one, so only the
            /// current button triggers UseButton_Click.
            /// </summary>
            public virtual Button UseButton
            {
                get
                {
                    return _UseButton;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    EventHandler eventHandler = new EventHandler(UseButton_Click);
                    if (_UseButton != null)
                    {
                        _UseButton.Click -= eventHandler;
                    }
                    _UseButton = value;
                    if (_UseButton != null)
                    {
                        _UseButton.Click += eventHandler;
                    }
                }
            }

            private void UpdateUseButtonText()
            {
                UseButton.Text = Conversions.ToString(GetUseButtonText());
            }

            /// <summary>
            /// Returns empty text when there is no item or no formatter; otherwise the length is
            /// formatted with a Down count direction and trimmed.
            /// </summary>
            private object GetUseButtonText()
            {
                if (m_oItem is null)
                {
                    return string.Empty;
                }

                if (PenaltyTimeFormatter is null)
                {
                    return string.Empty;
                }

                return Strings.Trim(PenaltyTimeFormatter.Format(m_oItem.PenaltyLength.Value, TimeKeeper.CountDirectionEnum.Down, false));
            }


            /// <summary>
            /// The setter needs UseButton to exist, which holds because buttons are created before
            /// binding and unbound before removal.
            /// </summary>
            public CommonPenaltyLengthOptionListItem Item
            {
                get
                {
                    return m_oItem;
                }

                set
                {
                    m_oItem = value;
                    UpdateUseButtonText();
                }
            }


            private void UseButton_Click(object sender, EventArgs e)
            {
                // Apply the penalty length to the form
                if (Form is null)
                {
                    return;
                }
                if (Item is null)
                {
                    return;
                }

                // Pushes the option's length into the time selector and marks it as not empty.
                Form.SetPenaltyTime(Item.PenaltyLength.Value, false);
            }
        }

        /// <summary>
        /// Number of quick-pick buttons shown before the panel scrolls.
        /// </summary>
        private const int MAX_COMMON_PENALTY_LENGTHS_TO_DISPLAY = 3;

        /// <summary>
        /// Sets the result that ShowDialog returns, after which the caller can read PenaltyData.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Sets Cancel as the result of ShowDialog; the entered values stay in the controls.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion // Button Control Common
    }
}
