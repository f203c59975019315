/*
 * Puts a PenaltyListControlItemMoreActionsControl inside a tool strip drop-down, so the buttons
 * open as a popup. The constructor wraps the control in a ToolStripControlHost with no padding or
 * margin and adds it as the only item. Any button click on the hosted control raises ItemClicked,
 * which closes the popup. Callers subscribe to StartPenalty and StopPenalty through the Control
 * property.
 */
using System;
using System.Windows.Forms;

namespace GALRARIX.PenaltyComponents
{
internal class PenaltyListControlItemMoreActionsPopup : System.Windows.Forms.ToolStripDropDown
{
    private ToolStripControlHost m_oHost;

    // Reference to the contentHost - useful for accessing / subscribing to the content's events
    private PenaltyListControlItemMoreActionsControl _m_oControl;

    /// <summary>
    /// The setter moves the ItemClicked subscription from the old control to the new one, so only
    /// the control now hosted can close this popup.
    /// </summary>
    private PenaltyListControlItemMoreActionsControl m_oControl
    {
        get { return _m_oControl; }
        set
        {
            if (_m_oControl != null)
            {
                _m_oControl.ItemClicked -= m_oControl_ItemClicked;
            }

            _m_oControl = value;
            if (_m_oControl != null)
            {
                _m_oControl.ItemClicked += m_oControl_ItemClicked;
            }
        }
    }

    public PenaltyListControlItemMoreActionsPopup() : base()
    {
        // UC-specific code. Leave this as follows.
        m_oControl = new PenaltyListControlItemMoreActionsControl();
        m_oHost = new ToolStripControlHost(m_oControl);

        // We need to wire up our Padding and Margin to 0 so we can flush with the column adjacent to it.
        m_oHost.Padding = Padding.Empty;
        m_oHost.Margin = Padding.Empty;
        this.Items.Add(m_oHost);

        Padding = Padding.Empty;
        Margin = Padding.Empty;
    }

    public PenaltyListControlItemMoreActionsControl Control
    {
        get { return m_oControl; }
    }

#region "Dropdown events"

    private void m_oControl_ItemClicked(object sender, EventArgs e)
    {
        // Passing ItemClicked as the close reason lets Closing handlers tell a button press apart
        // from other ways the drop-down can close, such as losing focus.
        Close(ToolStripDropDownCloseReason.ItemClicked);
    }

#endregion
}
}
