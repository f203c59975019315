/*
 * A WinForms user control that shows one penalty row: a player number LED, a penalty time LED, and
 * Edit, Remove and More Actions buttons. It binds to one entry of a penalty list controller by
 * index. Whenever the controller, the index or the list contents change, it resolves the penalty
 * again, deferring while the list reports it is updating. It then rewires the penalty's can-start
 * and can-stop sources so the popup's Start and Stop actions follow them. Key presses on any child
 * go through one dispatcher, and layout properties resize the LED panels and recompute button
 * margins and visibility.
 */
using GALRARIX.ScoreboardComponentsGeneric;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GALRARIX.Common;
using GALRARIX.StringComponents;
using GALRARIX.TimeComponents;


namespace GALRARIX.PenaltyComponents
{
  /// <summary>
  /// Implements ISupportInitialize only to suspend and resume tlpMain's layout around a batch of
  /// property sets, so the table lays out once at EndInit instead of after every change.
  /// </summary>
  internal class PenaltyListControlItem : UserControl, ISupportInitialize
  {
    /// <summary>
    /// Owns the tooltip created in InitializeComponent, so disposing this container in Dispose also
    /// disposes the tooltip.
    /// </summary>
    private IContainer components;
    private TableLayoutPanel tlpMain;
    private Button btnEditPenalty;
    private Button btnRemovePenalty;
    private Button btnMoreActions;
    private ToolTip ttToolTip;
    private Panel pnlPenaltyTime;
    private LED.LEDTime ledtPenaltyTime;
    private Panel pnlPlayerNumber;
    private LED.LEDNumber lednPlayerNumber;

    /// <summary>
    /// The Start and Stop flags are not shown as buttons of their own; together they decide whether
    /// btnMoreActions is shown, and they are mirrored into the popup control.
    /// </summary>
    private bool m_PlayerNumberVisible;
    private bool m_EditPenaltyVisible;
    private bool m_RemovePenaltyVisible;
    private bool m_StartPenaltyVisible;
    private bool m_StopPenaltyVisible;

    /// <summary>
    /// Empty space kept on every side of each LED inside its panel;
    /// UpdateButtonSpacingAndVisibility also subtracts it from the gap before the first button.
    /// </summary>
    private int  m_iLedMargin;
    /// <summary>
    /// Intended gap in pixels between visible buttons, applied as each button's left margin.
    /// </summary>
    private int  m_iButtonSpacing;

    /// <summary>
    /// Both handlers are created before InitializeComponent but can only be attached to the LEDs
    /// after it, in the constructor.
    /// </summary>
    private StringHandler m_oPlayerNumberHandler;
    private TimeHandler m_oPenaltyTimeHandler;

    /// <summary>
    /// Backing field; assign through m_oPenaltyListController so list event subscriptions move with
    /// it.
    /// </summary>
    private PenaltyList.ExternalController m_oPenaltyListControllerValue;
    /// <summary>
    /// -1 until set; any index is accepted here and checked with IsPenaltyIndexValid whenever it is
    /// used.
    /// </summary>
    private int m_iPenaltyIndex;
    /// <summary>
    /// Penalty found at m_iPenaltyIndex at the last refresh, or null when there is no controller or
    /// the index is invalid; start, stop and toggle do nothing while it is null.
    /// </summary>
    private Penalty.ExternalController m_oPenalty;
    private ReadOnlyGeneric<bool> m_oCanStartPenaltyValue;
    private ReadOnlyGeneric<bool> m_oCanStopPenaltyValue;
    /// <summary>
    /// Set when a refresh was asked for while the list controller was updating; consumed when
    /// IsUpdating turns false.
    /// </summary>
    private bool m_AfterUpdateUpdateAttachedPenalty;

    private Icon m_oIcon;
    private string m_sProgramName;

    /// <summary>
    /// All four keys default to Keys.None; ControlKeyDown tests them in start, stop, toggle, remove
    /// order, so if two share a key only the first action runs.
    /// </summary>
    private Keys m_lStartRunningKey;
    private Keys m_lStopRunningKey;
    private Keys m_lToggleRunningKey;
    private Keys m_lRemovePenaltyKey;

    /// <summary>
    /// Passed unchanged to frmAddEditPenalty.Configure each time the edit dialog opens.
    /// </summary>
    private frmAddEditPenalty.SetupInfo m_oAddEditPenaltySetupInfo;

    private ButtonImageResizer m_oEditPenaltyButtonImageResizer;
    private ButtonImageResizer m_oRemovePenaltyButtonImageResizer;
    private ButtonImageResizer m_oMoreActionsButtonImageResizer;

    /// <summary>
    /// Created once in the constructor and reused for every press of More Actions.
    /// </summary>
    private PenaltyListControlItemMoreActionsPopup m_oMoreActionsPopupValue;
    private PenaltyListControlItemMoreActionsControl m_oMoreActionsControlValue;
    /// <summary>
    /// True when the popup has just closed because the user clicked btnMoreActions itself, so the
    /// Click raised by that same press does not reopen it.
    /// </summary>
    private bool m_SkipMoreActionsClick;

    public delegate void LedEnterEventHandler( object sender, EventArgs e );
    public delegate void LedLeaveEventHandler( object sender, EventArgs e );
    public delegate void UserRemovingPenaltyEventHandler( object sender, PenaltyListControl.UserRemovingPenaltyEventArgs e );

    public event LedEnterEventHandler LedEnter;
    public event LedLeaveEventHandler LedLeave;
    public event UserRemovingPenaltyEventHandler UserRemovingPenalty;

    /// <summary>
    /// Pairs a button with the visibility it should get, so the spacing loop can treat the three
    /// buttons alike.
    /// </summary>
    private class ButtonSpacingInfo
    {
      private Button m_oButton;
      private bool m_Visible;

      #region Constructors

      public ButtonSpacingInfo( Button Button, bool Visible )
      {
        m_oButton = Button;
        m_Visible = Visible;
      }

      #endregion

      #region Properties

      public Button Button
      {
        get
        {
          return m_oButton;
        }
      }

      public bool Visible
      {
        get
        {
          return m_Visible;
        }
      }

      #endregion
    }



    #region Constructors

    /// <summary>
    /// Fields must be set before InitializeComponent, and the handlers and resizers can only be
    /// bound after it, because the LEDs and buttons do not exist until then.
    /// </summary>
    public PenaltyListControlItem()
    {
      m_PlayerNumberVisible = true;
      m_EditPenaltyVisible = true;
      m_RemovePenaltyVisible = true;
      m_StartPenaltyVisible = true;
      m_StopPenaltyVisible = true;
      m_iLedMargin = 4;
      m_iButtonSpacing = 3;
      
      m_oPlayerNumberHandler = new StringHandler();
      // Penalty times are shown as minutes and seconds, and the up and down keys change minutes by
      // default.
      m_oPenaltyTimeHandler = new TimeHandler( TimeHandler.TimeModeEnum.MinutesSeconds, TimeHandler.TimeChangeUnitEnum.Minutes, TimeHandler.TimeChangeEntryModeEnum.MultiDigit );
      
      m_iPenaltyIndex = -1;
      m_AfterUpdateUpdateAttachedPenalty = false;

      m_lStartRunningKey = Keys.None;
      m_lStopRunningKey = Keys.None;
      m_lToggleRunningKey = Keys.None;
      m_lRemovePenaltyKey = Keys.None;

      m_oEditPenaltyButtonImageResizer = new ButtonImageResizer( My.Resources.Resources.PencilAngled_HighRes );
      m_oRemovePenaltyButtonImageResizer = new ButtonImageResizer( My.Resources.Resources.Clear_HighRes );
      m_oMoreActionsButtonImageResizer = new ButtonImageResizer( My.Resources.Resources.More_HighRes );
      // Assigning through the properties subscribes to the popup's Closing event and the control's
      // Start and Stop events.
      m_oMoreActionsPopup = new PenaltyListControlItemMoreActionsPopup();
      m_oMoreActionsControl = m_oMoreActionsPopup.Control;
      m_SkipMoreActionsClick = false;

      // This call is required by the designer.
      InitializeComponent();


      // Add any initialization after the InitializeComponent() call.
      
      m_oPlayerNumberHandler.AddLEDNumber( ref lednPlayerNumber );
      m_oPenaltyTimeHandler.AddLEDTime( ref ledtPenaltyTime );

      // The resizers are created with their images earlier but can only get their buttons now.
      m_oEditPenaltyButtonImageResizer.Button = btnEditPenalty;
      m_oRemovePenaltyButtonImageResizer.Button = btnRemovePenalty;
      m_oMoreActionsButtonImageResizer.Button = btnMoreActions;
      
      // ForceUpdate is needed here: with no controller both the new and the current penalty are
      // null, and an unforced call would return early and leave the buttons enabled.
      UpdateAttachedPenalty( true );
      // Makes the panel sizes and button margins agree with the default margin and spacing instead
      // of the designer's fixed values.
      UpdateLedLocationAndPanelSize();
      UpdateButtonSpacingAndVisibility();
    }

    #endregion



    #region Designer

    /// <summary>
    /// Disposes the designer container, then always calls the base Dispose, even if disposing the
    /// components throws.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      try
      {
        if ( disposing && components != null )
        {
          components.Dispose();
        }
      }
      finally
      {
        base.Dispose( disposing );
      }
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
      this.pnlPenaltyTime = new System.Windows.Forms.Panel();
      this.ledtPenaltyTime = new LED.LEDTime();
      this.pnlPlayerNumber = new System.Windows.Forms.Panel();
      this.lednPlayerNumber = new LED.LEDNumber();
      this.btnEditPenalty = new System.Windows.Forms.Button();
      this.btnRemovePenalty = new System.Windows.Forms.Button();
      this.btnMoreActions = new System.Windows.Forms.Button();
      this.ttToolTip = new System.Windows.Forms.ToolTip( this.components );
      this.tlpMain.SuspendLayout();
      this.pnlPenaltyTime.SuspendLayout();
      this.pnlPlayerNumber.SuspendLayout();
      this.SuspendLayout();
      // 
      // tlpMain
      // 
      this.tlpMain.AutoSize = true;
      this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tlpMain.ColumnCount = 5;
      this.tlpMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
      this.tlpMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
      this.tlpMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
      this.tlpMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
      this.tlpMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
      this.tlpMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
      this.tlpMain.Controls.Add( this.pnlPenaltyTime, 1, 0 );
      this.tlpMain.Controls.Add( this.pnlPlayerNumber, 0, 0 );
      this.tlpMain.Controls.Add( this.btnEditPenalty, 2, 0 );
      this.tlpMain.Controls.Add( this.btnRemovePenalty, 3, 0 );
      this.tlpMain.Controls.Add( this.btnMoreActions, 4, 0 );
      this.tlpMain.Location = new System.Drawing.Point( 0, 0 );
      this.tlpMain.Margin = new System.Windows.Forms.Padding( 0 );
      this.tlpMain.Name = "tlpMain";
      this.tlpMain.RowCount = 1;
      this.tlpMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
      this.tlpMain.Size = new System.Drawing.Size( 274, 45 );
      this.tlpMain.TabIndex = 0;
      // 
      // pnlPenaltyTime
      // 
      this.pnlPenaltyTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.pnlPenaltyTime.Controls.Add( this.ledtPenaltyTime );
      this.pnlPenaltyTime.Location = new System.Drawing.Point( 64, 0 );
      this.pnlPenaltyTime.Margin = new System.Windows.Forms.Padding( 0 );
      this.pnlPenaltyTime.Name = "pnlPenaltyTime";
      this.pnlPenaltyTime.Size = new System.Drawing.Size( 105, 45 );
      this.pnlPenaltyTime.TabIndex = 1;
      // 
      // ledtPenaltyTime
      // 
      this.ledtPenaltyTime.BackColor = System.Drawing.Color.Black;
      this.ledtPenaltyTime.DigitType = LED.LEDTypeEnum.Segments;
      this.ledtPenaltyTime.FontDigitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0 );
      this.ledtPenaltyTime.FontSize = 29;
      this.ledtPenaltyTime.ForeColor = System.Drawing.Color.FromArgb( 255, 128, 0 );
      this.ledtPenaltyTime.Location = new System.Drawing.Point( 4, 4 );
      this.ledtPenaltyTime.Margin = new System.Windows.Forms.Padding( 0 );
      this.ledtPenaltyTime.Name = "ledtPenaltyTime";
      this.ledtPenaltyTime.PaddingHoriz = 6;
      this.ledtPenaltyTime.PaddingSeparator = 5;
      this.ledtPenaltyTime.PaddingVertical = 4;
      this.ledtPenaltyTime.Parts = new long[] { 19L, 99L };
      this.ledtPenaltyTime.SeparatorColor = System.Drawing.Color.White;
      this.ledtPenaltyTime.ShowSeparators = true;
      this.ledtPenaltyTime.Size = new System.Drawing.Size( 97, 37 );
      this.ledtPenaltyTime.Spacing = 10;
      this.ledtPenaltyTime.TabIndex = 0;
      this.ledtPenaltyTime.Text = "1:56";
      this.ledtPenaltyTime.TextMode = LED.LEDTime.TextModeEnum.Interpreted;
      this.ledtPenaltyTime.KeyDown += new System.Windows.Forms.KeyEventHandler( this.ledtPenaltyTime_KeyDown );
      this.ledtPenaltyTime.Leave += new System.EventHandler( this.Led_Leave );
      this.ledtPenaltyTime.Enter += new System.EventHandler( this.Led_Enter );
      // 
      // pnlPlayerNumber
      // 
      this.pnlPlayerNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.pnlPlayerNumber.Controls.Add( this.lednPlayerNumber );
      this.pnlPlayerNumber.Location = new System.Drawing.Point( 0, 0 );
      this.pnlPlayerNumber.Margin = new System.Windows.Forms.Padding( 0, 0, 2, 0 );
      this.pnlPlayerNumber.Name = "pnlPlayerNumber";
      this.pnlPlayerNumber.Size = new System.Drawing.Size( 62, 45 );
      this.pnlPlayerNumber.TabIndex = 0;
      // 
      // lednPlayerNumber
      // 
      this.lednPlayerNumber.BackColor = System.Drawing.Color.Black;
      this.lednPlayerNumber.DigitType = LED.LEDTypeEnum.Segments;
      this.lednPlayerNumber.FontDigitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0 );
      this.lednPlayerNumber.FontSize = 29;
      this.lednPlayerNumber.ForeColor = System.Drawing.Color.FromArgb( 255, 128, 0 );
      this.lednPlayerNumber.Location = new System.Drawing.Point( 4, 4 );
      this.lednPlayerNumber.Margin = new System.Windows.Forms.Padding( 0 );
      this.lednPlayerNumber.MaxValue = 99L;
      this.lednPlayerNumber.Name = "lednPlayerNumber";
      this.lednPlayerNumber.PaddingHoriz = 6;
      this.lednPlayerNumber.PaddingVertical = 4;
      this.lednPlayerNumber.Size = new System.Drawing.Size( 54, 37 );
      this.lednPlayerNumber.Spacing = 10;
      this.lednPlayerNumber.TabIndex = 0;
      this.lednPlayerNumber.Text = "76";
      this.lednPlayerNumber.KeyDown += new System.Windows.Forms.KeyEventHandler( this.lednPlayerNumber_KeyDown );
      this.lednPlayerNumber.Leave += new System.EventHandler( this.Led_Leave );
      this.lednPlayerNumber.Enter += new System.EventHandler( this.Led_Enter );
      // 
      // btnEditPenalty
      // 
      this.btnEditPenalty.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnEditPenalty.Location = new System.Drawing.Point( 172, 6 );
      this.btnEditPenalty.Margin = new System.Windows.Forms.Padding( 3, 0, 0, 0 );
      this.btnEditPenalty.Name = "btnEditPenalty";
      this.btnEditPenalty.Size = new System.Drawing.Size( 32, 32 );
      this.btnEditPenalty.TabIndex = 2;
      this.ttToolTip.SetToolTip( this.btnEditPenalty, "Edit Penalty" );
      this.btnEditPenalty.UseVisualStyleBackColor = true;
      this.btnEditPenalty.KeyDown += new System.Windows.Forms.KeyEventHandler( this.btnEditPenalty_KeyDown );
      this.btnEditPenalty.Click += new System.EventHandler( this.btnEditPenalty_Click );
      // 
      // btnRemovePenalty
      // 
      this.btnRemovePenalty.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnRemovePenalty.Location = new System.Drawing.Point( 207, 6 );
      this.btnRemovePenalty.Margin = new System.Windows.Forms.Padding( 3, 0, 0, 0 );
      this.btnRemovePenalty.Name = "btnRemovePenalty";
      this.btnRemovePenalty.Size = new System.Drawing.Size( 32, 32 );
      this.btnRemovePenalty.TabIndex = 3;
      this.ttToolTip.SetToolTip( this.btnRemovePenalty, "Remove Penalty" );
      this.btnRemovePenalty.UseVisualStyleBackColor = true;
      this.btnRemovePenalty.KeyDown += new System.Windows.Forms.KeyEventHandler( this.btnRemovePenalty_KeyDown );
      this.btnRemovePenalty.Click += new System.EventHandler( this.btnRemovePenalty_Click );
      // 
      // btnMoreActions
      // 
      this.btnMoreActions.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnMoreActions.Location = new System.Drawing.Point( 242, 6 );
      this.btnMoreActions.Margin = new System.Windows.Forms.Padding( 3, 0, 0, 0 );
      this.btnMoreActions.Name = "btnMoreActions";
      this.btnMoreActions.Size = new System.Drawing.Size( 32, 32 );
      this.btnMoreActions.TabIndex = 4;
      this.ttToolTip.SetToolTip( this.btnMoreActions, "More Actions" );
      this.btnMoreActions.UseVisualStyleBackColor = true;
      this.btnMoreActions.KeyDown += new System.Windows.Forms.KeyEventHandler( this.btnMoreActions_KeyDown );
      this.btnMoreActions.MouseUp += new System.Windows.Forms.MouseEventHandler( this.btnMoreActions_MouseUp );
      this.btnMoreActions.Click += new System.EventHandler( this.btnMoreActions_Click );
      // 
      // PenaltyListControlItem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add( this.tlpMain );
      this.Name = "PenaltyListControlItem";
      this.Size = new System.Drawing.Size( 274, 45 );
      this.tlpMain.ResumeLayout( false );
      this.pnlPenaltyTime.ResumeLayout( false );
      this.pnlPlayerNumber.ResumeLayout( false );
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    #endregion



    #region Event Sources

    /// <summary>
    /// Moves the four list event subscriptions from the old controller to the new one, so a
    /// replaced controller no longer triggers refreshes here.
    /// </summary>
    private PenaltyList.ExternalController m_oPenaltyListController
    {
      get
      {
        return m_oPenaltyListControllerValue;
      }
      set
      {
        if ( m_oPenaltyListControllerValue != null )
        {
          m_oPenaltyListControllerValue.PenaltyRemoved -= m_oPenaltyListController_PenaltyRemoved;
          m_oPenaltyListControllerValue.PenaltyMoved -= m_oPenaltyListController_PenaltyMoved;
          m_oPenaltyListControllerValue.PenaltyAdded -= m_oPenaltyListController_PenaltyAdded;
          m_oPenaltyListControllerValue.IsUpdatingChanged -= m_oPenaltyListController_IsUpdatingChanged;
        }
        
        m_oPenaltyListControllerValue = value;
        
        if ( m_oPenaltyListControllerValue != null )
        {
          m_oPenaltyListControllerValue.PenaltyRemoved += m_oPenaltyListController_PenaltyRemoved;
          m_oPenaltyListControllerValue.PenaltyMoved += m_oPenaltyListController_PenaltyMoved;
          m_oPenaltyListControllerValue.PenaltyAdded += m_oPenaltyListController_PenaltyAdded;
          m_oPenaltyListControllerValue.IsUpdatingChanged += m_oPenaltyListController_IsUpdatingChanged;
        }
      }
    }

    /// <summary>
    /// Swapping the source moves the DataChanged subscription, so only the current penalty's
    /// can-start value updates the popup.
    /// </summary>
    private ReadOnlyGeneric<bool> m_oCanStartPenalty
    {
      get
      {
        return m_oCanStartPenaltyValue;
      }
      set
      {
        if ( m_oCanStartPenaltyValue != null )
        {
          m_oCanStartPenaltyValue.DataChanged -= m_oCanStartPenalty_DataChanged;
        }
        
        m_oCanStartPenaltyValue = value;
        
        if ( m_oCanStartPenaltyValue != null )
        {
          m_oCanStartPenaltyValue.DataChanged += m_oCanStartPenalty_DataChanged;
        }
      }
    }

    /// <summary>
    /// Same pattern as m_oCanStartPenalty, for the can-stop source.
    /// </summary>
    private ReadOnlyGeneric<bool> m_oCanStopPenalty
    {
      get
      {
        return m_oCanStopPenaltyValue;
      }
      set
      {
        if ( m_oCanStopPenaltyValue != null )
        {
          m_oCanStopPenaltyValue.DataChanged -= m_oCanStopPenalty_DataChanged;
        }
        
        m_oCanStopPenaltyValue = value;
        
        if ( m_oCanStopPenaltyValue != null )
        {
          m_oCanStopPenaltyValue.DataChanged += m_oCanStopPenalty_DataChanged;
        }
      }
    }

    /// <summary>
    /// Keeps the Closing subscription that drives the click-skip logic tied to the current popup.
    /// </summary>
    private PenaltyListControlItemMoreActionsPopup m_oMoreActionsPopup
    {
      get
      {
        return m_oMoreActionsPopupValue;
      }
      set
      {
        if ( m_oMoreActionsPopupValue != null )
        {
          m_oMoreActionsPopupValue.Closing -= m_oMoreActionsPopup_Closing;
        }
        
        m_oMoreActionsPopupValue = value;
        
        if ( m_oMoreActionsPopupValue != null )
        {
          m_oMoreActionsPopupValue.Closing += m_oMoreActionsPopup_Closing;
        }
      }
    }

    /// <summary>
    /// Routes the popup's Start and Stop requests to StartRunning and StopRunning.
    /// </summary>
    private PenaltyListControlItemMoreActionsControl m_oMoreActionsControl
    {
      get
      {
        return m_oMoreActionsControlValue;
      }
      set
      {
        if ( m_oMoreActionsControlValue != null )
        {
          m_oMoreActionsControlValue.StopPenalty -= m_oMoreActionsControl_StopPenalty;
          m_oMoreActionsControlValue.StartPenalty -= m_oMoreActionsControl_StartPenalty;
        }
        
        m_oMoreActionsControlValue = value;
        
        if ( m_oMoreActionsControlValue != null )
        {
          m_oMoreActionsControlValue.StopPenalty += m_oMoreActionsControl_StopPenalty;
          m_oMoreActionsControlValue.StartPenalty += m_oMoreActionsControl_StartPenalty;
        }
      }
    }

    #endregion



    /// <summary>
    /// Must be paired with EndInit; calls are not counted here beyond what SuspendLayout itself
    /// nests.
    /// </summary>
    public void BeginInit()
    {
      tlpMain.SuspendLayout();
    }

    public void EndInit()
    {
      tlpMain.ResumeLayout();
    }
    
    
    #region Properties

    /// <summary>
    /// Changing the controller refreshes the attached penalty, or queues the refresh if the new
    /// controller is updating.
    /// </summary>
    public PenaltyList.ExternalController PenaltyListController
    {
      get
      {
        return m_oPenaltyListController;
      }
      set
      {
        m_oPenaltyListController = value;
        UpdateAttachedPenaltyOrQueue();
      }
    }

    /// <summary>
    /// The setter takes effect the same way as the controller setter: right away, or after the
    /// list's update ends.
    /// </summary>
    public int PenaltyIndex
    {
      get
      {
        return m_iPenaltyIndex;
      }
      set
      {
        m_iPenaltyIndex = value;
        UpdateAttachedPenaltyOrQueue();
      }
    }
    
    public Icon Icon
    {
      get
      {
        return m_oIcon;
      }
      set
      {
        m_oIcon = value;
      }
    }
    
    public string ProgramName
    {
      get
      {
        return m_sProgramName;
      }
      set
      {
        m_sProgramName = value;
      }
    }
    
    public frmAddEditPenalty.SetupInfo AddEditPenaltySetupInfo
    {
      get
      {
        return m_oAddEditPenaltySetupInfo;
      }
      set
      {
        m_oAddEditPenaltySetupInfo = value;
      }
    }
    

    /// <summary>
    ///   Gets or sets the font size of the LED's
    /// </summary>
    public int LedFontSize
    {
      // The getter reads only the time LED, because the setter always writes both LEDs.
      get
      {
        return ledtPenaltyTime.FontSize;
      }
      set
      {
        // A new font size changes the LEDs' sizes, so the panels around them are recomputed
        // afterwards.
        ledtPenaltyTime.FontSize = value;
        lednPlayerNumber.FontSize = value;
        
        UpdateLedLocationAndPanelSize();
      }
    }

    /// <summary>
    /// The getter reads the time LED; the setter pads both LEDs and then resizes their panels.
    /// </summary>
    public int LedPaddingHoriz
    {
      get
      {
        return ledtPenaltyTime.PaddingHoriz;
      }
      set
      {
        ledtPenaltyTime.PaddingHoriz = value;
        lednPlayerNumber.PaddingHoriz = value;
        
        UpdateLedLocationAndPanelSize();
      }
    }
    
    public int LedPaddingVertical
    {
      get
      {
        return ledtPenaltyTime.PaddingVertical;
      }
      set
      {
        ledtPenaltyTime.PaddingVertical = value;
        lednPlayerNumber.PaddingVertical = value;
        
        UpdateLedLocationAndPanelSize();
      }
    }
    
    public int LedSpacing
    {
      get
      {
        return ledtPenaltyTime.Spacing;
      }
      set
      {
        ledtPenaltyTime.Spacing = value;
        lednPlayerNumber.Spacing = value;
        
        UpdateLedLocationAndPanelSize();
      }
    }
    
    /// <summary>
    /// Colour and digit type change no sizes, so no relayout follows these setters.
    /// </summary>
    public Color LedBackColor
    {
      get
      {
        return ledtPenaltyTime.BackColor;
      }
      set
      {
        ledtPenaltyTime.BackColor = value;
        lednPlayerNumber.BackColor = value;
      }
    }
    
    public LED.LEDTypeEnum LedDigitType
    {
      get
      {
        return ledtPenaltyTime.DigitType;
      }
      set
      {
        ledtPenaltyTime.DigitType = value;
        lednPlayerNumber.DigitType = value;
      }
    }
    
    
    /// <summary>
    ///   Gets or sets the amount of margin space between the LED's and the control
    /// </summary>
    /// <remarks>It is possible to set this to zero or a negative number, causing the inner controls to overlap each other and the
    /// outside of the control.</remarks>
    public int LedMargin
    {
      get
      {
        return m_iLedMargin;
      }
      set
      {
        // Returning early when unchanged skips two relayouts.
        if ( value == m_iLedMargin )
        {
          return;
        }
        
        m_iLedMargin = value;
        
        UpdateLedLocationAndPanelSize();
        UpdateButtonSpacingAndVisibility();
      }
    }
    
    /// <summary>
    /// Sizes each panel to its LED plus the margin on both sides and places the LED at (margin,
    /// margin); for example a 54x37 LED with margin 4 gives a 62x45 panel with the LED at (4,4).
    /// The checked block throws OverflowException instead of wrapping on huge values.
    /// </summary>
    private void UpdateLedLocationAndPanelSize()
    {
      Size PlayerNumberPanelSize;
      Size PenaltyTimePanelSize;
      
      checked
      {
        PlayerNumberPanelSize = new Size( lednPlayerNumber.Width + 2 * m_iLedMargin, lednPlayerNumber.Height + 2 * m_iLedMargin );
        PenaltyTimePanelSize = new Size( ledtPenaltyTime.Width + 2 * m_iLedMargin, ledtPenaltyTime.Height + 2 * m_iLedMargin );
      }
      
      pnlPenaltyTime.Size = PenaltyTimePanelSize;
      ledtPenaltyTime.Location = new Point( m_iLedMargin, m_iLedMargin );
      
      pnlPlayerNumber.Size = PlayerNumberPanelSize;
      lednPlayerNumber.Location = new Point( m_iLedMargin, m_iLedMargin );
    }
    
    /// <summary>
    /// The separator padding and the Parts array change the time LED's width, so the panel is
    /// resized after each.
    /// </summary>
    public int PenaltyTimePaddingSeparator
    {
      get
      {
        return ledtPenaltyTime.PaddingSeparator;
      }
      set
      {
        ledtPenaltyTime.PaddingSeparator = value;
        UpdateLedLocationAndPanelSize();
      }
    }
    
    public long[] PenaltyTimeParts
    {
      get
      {
        return ledtPenaltyTime.Parts;
      }
      set
      {
        ledtPenaltyTime.Parts = value;
        UpdateLedLocationAndPanelSize();
      }
    }
    
    public Color PenaltyTimeForeColor
    {
      get
      {
        return ledtPenaltyTime.ForeColor;
      }
      set
      {
        ledtPenaltyTime.ForeColor = value;
      }
    }
    
    public Color PenaltyTimeSeparatorColor
    {
      get
      {
        return ledtPenaltyTime.SeparatorColor;
      }
      set
      {
        ledtPenaltyTime.SeparatorColor = value;
      }
    }
    
    /// <summary>
    /// Hides the whole panel, which also shifts PenaltyTimeBounds and PlayerPenaltyAreaBounds.
    /// </summary>
    public bool PlayerNumberVisible
    {
      get
      {
        return m_PlayerNumberVisible;
      }
      set
      {
        m_PlayerNumberVisible = value;
        pnlPlayerNumber.Visible = value;
      }
    }

    public Color PlayerNumberForeColor
    {
      get
      {
        return lednPlayerNumber.ForeColor;
      }
      set
      {
        lednPlayerNumber.ForeColor = value;
      }
    }

    /// <summary>
    /// The maximum value can change how many digits the LED shows, so the panel is resized.
    /// </summary>
    public long PlayerNumberMaxValue
    {
      get
      {
        return lednPlayerNumber.MaxValue;
      }
      set
      {
        lednPlayerNumber.MaxValue = value;
        UpdateLedLocationAndPanelSize();
      }
    }
    
    /// <summary>
    /// Padding is a struct, so the margin is copied, changed and assigned back; changing Temp alone
    /// would not reach the panel.
    /// </summary>
    public int PlayerNumberPenaltyTimeSpacing
    {
      get
      {
        return pnlPlayerNumber.Margin.Right;
      }
      set
      {
        Padding Temp;
        
        Temp = pnlPlayerNumber.Margin;
        Temp.Right = value;
        pnlPlayerNumber.Margin = Temp;
      }
    }

    /// <summary>
    /// The getter reads the time handler, since the setter gives the same key to both handlers.
    /// </summary>
    public Keys ClearKey
    {
      get
      {
        return m_oPenaltyTimeHandler.ClearKey;
      }
      set
      {
        m_oPenaltyTimeHandler.ClearKey = value;
        m_oPlayerNumberHandler.ClearKey = value;
      }
    }
    
    public Keys StartRunningKey
    {
      get
      {
        return m_lStartRunningKey;
      }
      set
      {
        m_lStartRunningKey = value;
      }
    }
    
    public Keys StopRunningKey
    {
      get
      {
        return m_lStopRunningKey;
      }
      set
      {
        m_lStopRunningKey = value;
      }
    }
    
    public Keys ToggleRunningKey
    {
      get
      {
        return m_lToggleRunningKey;
      }
      set
      {
        m_lToggleRunningKey = value;
      }
    }
    
    public Keys RemovePenaltyKey
    {
      get
      {
        return m_lRemovePenaltyKey;
      }
      set
      {
        m_lRemovePenaltyKey = value;
      }
    }
    
    public TimeHandler.TimeModeEnum TimeMode
    {
      get
      {
        return m_oPenaltyTimeHandler.TimeMode;
      }
      set
      {
        m_oPenaltyTimeHandler.TimeMode = value;
      }
    }

    public TimeHandler.TimeChangeUnitEnum UpDownKeysIncrementDecrementUnit
    {
      get
      {
        return m_oPenaltyTimeHandler.UpDownKeysIncrementDecrementUnit;
      }
      set
      {
        m_oPenaltyTimeHandler.UpDownKeysIncrementDecrementUnit = value;
      }
    }

    /// <summary>
    /// Also sizes the popup's buttons so all action buttons match; the getter reports the Edit
    /// button's size.
    /// </summary>
    public Size ButtonSize
    {
      get
      {
        return btnEditPenalty.Size;
      }
      set
      {
        btnEditPenalty.Size = value;
        btnRemovePenalty.Size = value;
        btnMoreActions.Size = value;
        m_oMoreActionsControl.ButtonSize = value;
      }
    }

    public int ButtonSpacing
    {
      get
      {
        return m_iButtonSpacing;
      }
      set
      {
        if ( value == m_iButtonSpacing )
        {
          return;
        }
        
        m_iButtonSpacing = value;
        UpdateButtonSpacingAndVisibility();
      }
    }
    
    /// <summary>
    /// MoreActions is visible when Start or Stop is enabled. The first visible button gets a left
    /// margin of max(spacing - LED margin, 0), since the time panel already leaves margin pixels of
    /// space to its right. Each later visible button gets the full spacing, so with spacing 3 and
    /// margin 4 the first visible button gets 0 and the rest get 3. Hidden buttons keep their old
    /// margin.
    /// </summary>
    private void UpdateButtonSpacingAndVisibility()
    {
      int NextButtonSpacing;
      ButtonSpacingInfo[] ButtonSpacingInfos;
      bool MoreActionsVisible;
      
      if ( m_StartPenaltyVisible || m_StopPenaltyVisible )
      {
        MoreActionsVisible = true;
      }
      else
      {
        MoreActionsVisible = false;
      }
      
      ButtonSpacingInfos = new ButtonSpacingInfo[3];
      ButtonSpacingInfos[0] = new ButtonSpacingInfo( btnEditPenalty, m_EditPenaltyVisible );
      ButtonSpacingInfos[1] = new ButtonSpacingInfo( btnRemovePenalty, m_RemovePenaltyVisible );
      ButtonSpacingInfos[2] = new ButtonSpacingInfo( btnMoreActions, MoreActionsVisible );
      
      NextButtonSpacing = System.Math.Max( m_iButtonSpacing - m_iLedMargin, 0 );
      
      foreach ( ButtonSpacingInfo CurButtonInfo in ButtonSpacingInfos )
      {
        if ( CurButtonInfo.Visible )
        {
          CurButtonInfo.Button.Margin = new Padding( NextButtonSpacing, 0, 0, 0 );
          NextButtonSpacing = m_iButtonSpacing;
        }
        
        CurButtonInfo.Button.Visible = CurButtonInfo.Visible;
      }

      // Closes an open popup whose anchor button is about to disappear.
      if ( !MoreActionsVisible )
      {
        m_oMoreActionsPopup.Close( ToolStripDropDownCloseReason.CloseCalled );
      }
    }

    public bool EditPenaltyVisible
    {
      get
      {
        return m_EditPenaltyVisible;
      }
      set
      {
        // The visibility setters return early when unchanged to avoid a needless relayout.
        if ( value == m_EditPenaltyVisible )
        {
          return;
        }
        
        m_EditPenaltyVisible = value;
        UpdateButtonSpacingAndVisibility();
      }
    }

    public bool RemovePenaltyVisible
    {
      get
      {
        return m_RemovePenaltyVisible;
      }
      set
      {
        if ( value == m_RemovePenaltyVisible )
        {
          return;
        }

        m_RemovePenaltyVisible = value;
        UpdateButtonSpacingAndVisibility();
      }
    }

    public bool StartPenaltyVisible
    {
      get
      {
        return m_StartPenaltyVisible;
      }
      set
      {
        if ( value == m_StartPenaltyVisible )
        {
          return;
        }
        
        m_StartPenaltyVisible = value;
        // Mirrors the flag into the popup so its Start button matches before the More Actions
        // button's visibility is recomputed.
        m_oMoreActionsControl.StartPenaltyVisible = m_StartPenaltyVisible;
        UpdateButtonSpacingAndVisibility();
      }
    }

    public bool StopPenaltyVisible
    {
      get
      {
        return m_StopPenaltyVisible;
      }
      set
      {
        if ( value == m_StopPenaltyVisible )
        {
          return;
        }
        
        m_StopPenaltyVisible = value;
        m_oMoreActionsControl.StopPenaltyVisible = m_StopPenaltyVisible;
        UpdateButtonSpacingAndVisibility();
      }
    }


    public StringHandler PlayerNumberHandler
    {
      get
      {
        return m_oPlayerNumberHandler;
      }
    }

    public TimeHandler PenaltyTimeHandler
    {
      get
      {
        return m_oPenaltyTimeHandler;
      }
    }
    
    

    /// <summary>
    /// Relative to pnlPlayerNumber, because Bounds is in parent coordinates.
    /// </summary>
    public Rectangle PlayerNumberBounds
    {
      get
      {
        return lednPlayerNumber.Bounds;
      }
    }
    
    /// <summary>
    /// The LED's bounds within its panel, shifted right by the player number panel's width when
    /// that panel is shown.
    /// </summary>
    public Rectangle PenaltyTimeBounds
    {
      get
      {
        Rectangle PenaltyTimeBounds;
        
        PenaltyTimeBounds = ledtPenaltyTime.Bounds;
        if ( PlayerNumberVisible )
        {
          PenaltyTimeBounds.Offset( pnlPlayerNumber.Width, 0 );
        }
        
        return PenaltyTimeBounds;
      }
    }
    
    /// <summary>
    /// With the player number shown, the area starts at the origin, is as wide as both panels and
    /// as tall as the taller one; for example 62x45 and 105x45 give 167x45.
    /// </summary>
    public Rectangle PlayerPenaltyAreaBounds
    {
      get
      {
        Rectangle RetVal;
        Point Location;
        Size Size;
        
        if ( PlayerNumberVisible )
        {
          Location = Point.Empty;
          Size = new System.Drawing.Size( checked( pnlPlayerNumber.Width + pnlPenaltyTime.Width ), Math.Max( pnlPlayerNumber.Height, pnlPenaltyTime.Height ) );
          RetVal = new Rectangle( Location, Size );
        }
        else
        {
          RetVal = new Rectangle( Point.Empty, pnlPenaltyTime.Size );
        }
        
        return RetVal;
      }
    }

    /// <summary>
    /// Uses the control's position mapped into this control's client space, so it works for nested
    /// children as well.
    /// </summary>
    private Rectangle GetControlBounds( Control TheControl )
    {
      Rectangle RetVal;
      
      RetVal = new Rectangle( GetControlOffsetFromControl( this, TheControl ), TheControl.Size );
      
      return RetVal;
    }

    /// <summary>
    /// Maps OtherControl's client origin to screen coordinates and then into ReferenceControl's
    /// client coordinates.
    /// </summary>
    private Point GetControlOffsetFromControl( Control ReferenceControl, Control OtherControl )
    {
      return ReferenceControl.PointToClient( OtherControl.PointToScreen( Point.Empty ) );
    }
    #endregion



    #region Event Handlers

    /// <summary>
    /// Returns silently without a controller or a valid index. Otherwise it copies the penalty's
    /// current values into the dialog and writes them back only when the user confirms with OK. The
    /// form is disposed whatever the result.
    /// </summary>
    private void btnEditPenalty_Click( object sender, EventArgs e )
    {
      PenaltyData CurData = new PenaltyData();
      
      if ( m_oPenaltyListController == null )
      {
        return;
      }
      if ( !m_oPenaltyListController.IsPenaltyIndexValid( m_iPenaltyIndex ) )
      {
        return;
      }
      
      Penalty.ExternalController CurPenalty = m_oPenaltyListController[m_iPenaltyIndex];
      frmAddEditPenalty EditForm = new frmAddEditPenalty();
      
      EditForm.Configure( m_oAddEditPenaltySetupInfo );
      EditForm.Text = "Edit Penalty - " + m_sProgramName;
      
      CurData.PlayerNumber = CurPenalty.PlayerNumberController.Value;
      // The last tick time is what the dialog shows as the current penalty time.
      CurData.PenaltyTime = CurPenalty.PenaltyTimeController.LastTickTime;
      CurData.PenaltyTimeEmpty = CurPenalty.PenaltyTimeController.IsEmpty;
      
      EditForm.PenaltyData = CurData;
      
      if ( EditForm.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
      {
        var NewData = EditForm.PenaltyData;
        CurPenalty.PlayerNumberController.SetValue( NewData.PlayerNumber );
        // An empty time in the dialog clears the penalty's time instead of setting a zero time.
        if ( NewData.PenaltyTimeEmpty )
        {
          CurPenalty.PenaltyTimeController.ClearTime();
        }
        else
        {
          CurPenalty.PenaltyTimeController.SetTime( NewData.PenaltyTime );
        }
      }
      
      EditForm.Dispose();
    }
    
    private void btnRemovePenalty_Click( object sender, EventArgs e )
    {
      RemovePenalty();
    }

    private void btnMoreActions_Click( object sender, EventArgs e )
    {
      // Consumes the flag set in m_oMoreActionsPopup_Closing, so the press that closed the popup
      // does not reopen it at once.
      if ( m_SkipMoreActionsClick )
      {
        m_SkipMoreActionsClick = false;
        return;
      }
      
      // Anchors the popup at the button's top-right corner and opens it downward and to the right.
      m_oMoreActionsPopup.Show( btnMoreActions, new Point( btnMoreActions.Width, 0 ), ToolStripDropDownDirection.BelowRight );
    }
    
    private void btnMoreActions_MouseUp( object sender, MouseEventArgs e )
    {
      // Clears the skip flag on every release of this button, so a skip set by one press is not
      // carried over to later presses.
      m_SkipMoreActionsClick = false;
    }
    
    private void m_oMoreActionsPopup_Closing( object sender, ToolStripDropDownClosingEventArgs e )
    {
      // Only a click in the application can be the one that will also click btnMoreActions; any
      // other close reason clears the flag.
      if ( e.CloseReason == ToolStripDropDownCloseReason.AppClicked )
      {
        // The cursor is converted into the parent's coordinates because the button's Bounds are in
        // that space.
        if ( btnMoreActions.Bounds.Contains( btnMoreActions.Parent.PointToClient( Control.MousePosition ) ) )
        {
          m_SkipMoreActionsClick = true;
          return;
        }
      }
      
      m_SkipMoreActionsClick = false;
    }
    
    private void m_oMoreActionsControl_StartPenalty( object sender, EventArgs e )
    {
      StartRunning();
    }
    
    private void m_oMoreActionsControl_StopPenalty( object sender, EventArgs e )
    {
      StopRunning();
    }
    
    /// <summary>
    /// Copies the delegate before the null test, so a handler removed between the test and the call
    /// cannot cause a null invocation.
    /// </summary>
    private void Led_Enter( object sender, EventArgs e )
    {
      LedEnterEventHandler LedEnterEventCopy;
      
      LedEnterEventCopy = LedEnter;
      if ( LedEnterEventCopy != null )
      {
        LedEnterEventCopy( sender, e );
      }
    }

    private void Led_Leave( object sender, EventArgs e )
    {
      LedLeaveEventHandler LedLeaveEventCopy;
      
      LedLeaveEventCopy = LedLeave;
      if ( LedLeaveEventCopy != null )
      {
        LedLeaveEventCopy( sender, e );
      }
    }

    private void lednPlayerNumber_KeyDown( object sender, KeyEventArgs e )
    {
      ControlKeyDown( e );
    }

    private void ledtPenaltyTime_KeyDown( object sender, KeyEventArgs e )
    {
      ControlKeyDown( e );
    }

    private void btnEditPenalty_KeyDown( object sender, KeyEventArgs e )
    {
      ControlKeyDown( e );
    }

    private void btnRemovePenalty_KeyDown( object sender, KeyEventArgs e )
    {
      ControlKeyDown( e );
    }

    private void btnMoreActions_KeyDown( object sender, KeyEventArgs e )
    {
      ControlKeyDown( e );
    }
    
    /// <summary>
    /// Compares only KeyCode, so modifier keys are ignored, and e.Handled is left unchanged. Shared
    /// by all five child controls so the keys work wherever focus is within the row.
    /// </summary>
    private void ControlKeyDown( KeyEventArgs e )
    {
      Keys KeyCode = e.KeyCode;
      
      if ( KeyCode == m_lStartRunningKey )
      {
        StartRunning();
      }
      else if ( KeyCode == m_lStopRunningKey )
      {
        StopRunning();
      }
      else if ( KeyCode == m_lToggleRunningKey )
      {
        ToggleRunning();
      }
      else if ( KeyCode == m_lRemovePenaltyKey )
      {
        RemovePenalty();
      }
    }
    
    /// <summary>
    /// These three do nothing when no penalty is attached.
    /// </summary>
    private void StartRunning()
    {
      if ( m_oPenalty != null )
      {
        m_oPenalty.PenaltyTimeController.StartRunning();
      }
    }
    
    private void StopRunning()
    {
      if ( m_oPenalty != null )
      {
        m_oPenalty.PenaltyTimeController.StopRunning();
      }
    }
    
    private void ToggleRunning()
    {
      if ( m_oPenalty != null )
      {
        m_oPenalty.PenaltyTimeController.ToggleRunning();
      }
    }

    /// <summary>
    /// Raises UserRemovingPenalty with the penalty about to go, so a handler can veto by setting
    /// Cancel. Removal is by object rather than index, so the penalty captured before the event is
    /// the one removed.
    /// </summary>
    private void RemovePenalty()
    {
      if ( m_oPenaltyListController == null )
      {
        return;
      }
      if ( !m_oPenaltyListController.IsPenaltyIndexValid( m_iPenaltyIndex ) )
      {
        return;
      }
      
      {
        var CurPenalty = m_oPenaltyListController[m_iPenaltyIndex];
        PenaltyListControl.UserRemovingPenaltyEventArgs e = new PenaltyListControl.UserRemovingPenaltyEventArgs( CurPenalty );
        
        var UserRemovingPenaltyEventCopy = UserRemovingPenalty;
        if ( UserRemovingPenaltyEventCopy != null )
        {
          UserRemovingPenaltyEventCopy( this, e );
        }
        if ( e.Cancel )
        {
          return;
        }
        
        // Checked again because a handler of the event may have detached the controller.
        if ( m_oPenaltyListController != null )
        {
          m_oPenaltyListController.RemovePenalty( CurPenalty );
        }
      }
    }
    #endregion



    #region "PenaltyListController Events"

    private void m_oPenaltyListController_IsUpdatingChanged( object sender, PenaltyList.ExternalController.IsUpdatingChangedEventArgs e )
    {
      // Runs the queued refresh only once, when the update ends.
      if ( !e.IsUpdating && m_AfterUpdateUpdateAttachedPenalty )
      {
        UpdateAttachedPenalty( false );
        m_AfterUpdateUpdateAttachedPenalty = false;
      }
    }

    private void m_oPenaltyListController_PenaltyAdded( object sender, PenaltyList.ExternalController.PenaltyAddedEventArgs e )
    {
      UpdateAttachedPenaltyOrQueue();
    }

    private void m_oPenaltyListController_PenaltyMoved( object sender, PenaltyList.ExternalController.PenaltyMovedEventArgs e )
    {
      UpdateAttachedPenaltyOrQueue();
    }

    private void m_oPenaltyListController_PenaltyRemoved( object sender, PenaltyList.ExternalController.PenaltyRemovedEventArgs e )
    {
      UpdateAttachedPenaltyOrQueue();
    }

    /// <summary>
    /// While the list is updating, add, move and remove events only set a flag, so a batch of
    /// changes causes one refresh instead of one per event.
    /// </summary>
    private void UpdateAttachedPenaltyOrQueue()
    {
      if ( m_oPenaltyListController != null && m_oPenaltyListController.IsUpdating )
      {
        m_AfterUpdateUpdateAttachedPenalty = true;
      }
      else
      {
        UpdateAttachedPenalty( false );
      }
    }

    /// <summary>
    /// Looks up the penalty at the current index and returns early if it is the same object, unless
    /// ForceUpdate is set. Otherwise it rebinds the can-start and can-stop sources, which drive the
    /// popup's Start and Stop enablement, and enables the three buttons only when a penalty exists.
    /// </summary>
    private void UpdateAttachedPenalty( bool ForceUpdate )
    {
      Penalty.ExternalController NewPenalty = null;
      
      if ( m_oPenaltyListController != null && m_oPenaltyListController.IsPenaltyIndexValid( m_iPenaltyIndex ) )
      {
        NewPenalty = m_oPenaltyListController[m_iPenaltyIndex];
      }
      
      if ( !ForceUpdate && object.ReferenceEquals( NewPenalty, m_oPenalty ) )
      {
        return;
      }
      
      m_oPenalty = NewPenalty;
      
      var PenaltyExists = m_oPenalty != null;
      
      if ( m_oPenalty == null )
      {
        // Detaching the sources and reporting false disables Start and Stop in the popup while no
        // penalty is attached.
        m_oCanStartPenalty = null;
        CanStartPenaltyUpdated( false );
        m_oCanStopPenalty = null;
        CanStopPenaltyUpdated( false );
      }
      else
      {
        m_oCanStartPenalty = m_oPenalty.CanStart;
        // Pushes each source's current value at once, so the popup reflects the new penalty
        // without waiting for a DataChanged event.
        CanStartPenaltyUpdated( m_oCanStartPenalty.Data );
        m_oCanStopPenalty = m_oPenalty.CanStop;
        CanStopPenaltyUpdated( m_oCanStopPenalty.Data );
      }
      
      btnEditPenalty.Enabled = PenaltyExists;
      btnRemovePenalty.Enabled = PenaltyExists;
      btnMoreActions.Enabled = PenaltyExists;
      
      // A popup left open for a removed penalty would offer actions on nothing, so it is closed.
      if ( !PenaltyExists )
      {
        m_oMoreActionsPopup.Close( ToolStripDropDownCloseReason.CloseCalled );
      }
    }

    private void m_oCanStartPenalty_DataChanged( ISourceGeneric<bool> sender, bool NewData )
    {
      CanStartPenaltyUpdated( NewData );
    }
    
    /// <summary>
    /// Only enables or disables the popup's Start action; the More Actions button's visibility is
    /// set elsewhere.
    /// </summary>
    private void CanStartPenaltyUpdated( bool CanStart )
    {
      m_oMoreActionsControl.StartPenaltyEnabled = CanStart;
    }

    private void m_oCanStopPenalty_DataChanged( ISourceGeneric<bool> sender, bool NewData )
    {
      CanStopPenaltyUpdated( NewData );
    }

    private void CanStopPenaltyUpdated( bool CanStop )
    {
      m_oMoreActionsControl.StopPenaltyEnabled = CanStop;
    }
    #endregion

    #region Methods

    /// <summary>
    /// Hands the handler to CommonFunctions for this control and its children, passing the Button
    /// type in the type array argument.
    /// </summary>
    public void AddPreviewKeyDownHandlerToChildren( PreviewKeyDownEventHandler TheHandler )
    {
      CommonFunctions.AddPreviewKeyDownHandlerToContainerAndChildren( TheHandler, this, new Type[]{ typeof(Button) }, null );
    }

    #endregion
  }
}
