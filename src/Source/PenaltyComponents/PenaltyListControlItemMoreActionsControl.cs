/*
 * Shows start and stop buttons side by side and turns their clicks into events for the owner. The
 * constructor builds one ButtonImageResizer per button from the image resources, runs
 * InitializeComponent, and only then hands each resizer its button. Every click raises ItemClicked
 * first and then StartPenalty or StopPenalty, so a container listening to ItemClicked, such as a
 * popup, reacts before the specific handler runs. Visibility is kept in fields, while the enabled
 * state is read straight from the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GALRARIX.Common;

namespace GALRARIX.PenaltyComponents
{
internal partial class PenaltyListControlItemMoreActionsControl : System.Windows.Forms.UserControl
{
#region "Member Variables"

    private ButtonImageResizer m_oStartPenaltyButtonImageResizer;
    private ButtonImageResizer m_oStopPenaltyButtonImageResizer;

    private bool m_StartPenaltyVisible;
    private bool m_StopPenaltyVisible;

#endregion
    internal delegate void ItemClickedEventHandler(object sender, EventArgs e);

    internal event ItemClickedEventHandler ItemClicked;

    public delegate void StartPenaltyEventHandler(object sender, EventArgs e);

    public event StartPenaltyEventHandler StartPenalty;

    public delegate void StopPenaltyEventHandler(object sender, EventArgs e);

    public event StopPenaltyEventHandler StopPenalty;
    public PenaltyListControlItemMoreActionsControl() : base()
    {
        m_oStartPenaltyButtonImageResizer =
            new ButtonImageResizer(My.Resources.Resources.arrow_run_HighRes);
        m_oStopPenaltyButtonImageResizer =
            new ButtonImageResizer(My.Resources.Resources.Stop_HighRes);

        m_StartPenaltyVisible = true;
        m_StopPenaltyVisible = true;

        // btnStartPenalty and btnStopPenalty are null until InitializeComponent creates them, so
        // the resizer assignments below must come after it.
        InitializeComponent();
        m_oStartPenaltyButtonImageResizer.Button = btnStartPenalty;
        m_oStopPenaltyButtonImageResizer.Button = btnStopPenalty;
    }

#region "Public Properties"

    /// <summary>
    /// The getter reads only the start button, so the setter sizes both buttons alike to keep that
    /// value true for both; for example, setting 24x24 makes both buttons 24x24.
    /// </summary>
    public Size ButtonSize
    {
        get { return btnStartPenalty.Size; }
        set
        {
            btnStartPenalty.Size = value;
            btnStopPenalty.Size = value;
        }
    }

    /// <summary>
    /// Returns the stored field rather than btnStartPenalty.Visible, because a WinForms control
    /// reads as not visible while its parent isn't shown, even when it was set to visible.
    /// </summary>
    public bool StartPenaltyVisible
    {
        get { return m_StartPenaltyVisible; }
        set
        {
            m_StartPenaltyVisible = value;
            btnStartPenalty.Visible = m_StartPenaltyVisible;
        }
    }

    public bool StartPenaltyEnabled
    {
        get { return btnStartPenalty.Enabled; }
        set { btnStartPenalty.Enabled = value; }
    }

    public bool StopPenaltyVisible
    {
        get { return m_StopPenaltyVisible; }
        set
        {
            m_StopPenaltyVisible = value;
            btnStopPenalty.Visible = m_StopPenaltyVisible;
        }
    }

    public bool StopPenaltyEnabled
    {
        get { return btnStopPenalty.Enabled; }
        set { btnStopPenalty.Enabled = value; }
    }

#endregion

#region "Event Handlers"

    /// <summary>
    /// Each event is copied to a local before the null check, so a handler removed between the
    /// check and the call can't make the call hit null.
    /// </summary>
    private void btnStartPenalty_Click(object sender, EventArgs e)
    {
        ItemClickedEventHandler itemClicked = ItemClicked;
        if (itemClicked != null)
        {
            itemClicked(this, e);
        }

        StartPenaltyEventHandler startPenalty = StartPenalty;
        if (startPenalty != null)
        {
            startPenalty(this, e);
        }
    }

    /// <summary>
    /// Same order as the start click: ItemClicked goes first and StopPenalty after it.
    /// </summary>
    private void btnStopPenalty_Click(object sender, EventArgs e)
    {
        ItemClickedEventHandler itemClicked = ItemClicked;
        if (itemClicked != null)
        {
            itemClicked(this, e);
        }

        StopPenaltyEventHandler stopPenalty = StopPenalty;
        if (stopPenalty != null)
        {
            stopPenalty(this, e);
        }
    }
#endregion
}
}
