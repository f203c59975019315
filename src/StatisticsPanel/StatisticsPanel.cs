/*
 * Shows a column of PlayerPanel rows, one per player, under a header strip whose labels sit over
 * the matching items of those rows. Every public setting is kept in a field, and any change goes
 * to ApplySettings. ApplySettings adds or removes rows to match PlayerCount, copies every setting
 * to each row, sizes the header row, pushes the current Statistics into the rows through
 * ApplyStatistics, and then places the header labels in SetUpHeaderLabels. Setting Statistics goes
 * straight to ApplyStatistics and refreshes only the shown values. While the ISupportInitialize
 * counter is above zero, ApplySettings only records that it is needed, and the outermost EndInit
 * runs it once. A size change of the main table also runs a full ApplySettings.
 */
using GALRARIX.Common;
using GALRARIX.CommonInterfaces;
using GALRARIX.LED;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic;

namespace GALRARIX {
    namespace StatisticsPanel {
        /// <summary>
        /// tlpMain holds pnlHeader above pnlPlayers. The header labels inside pnlHeader are placed
        /// by hand in SetUpHeaderLabels rather than docked. pnlPlayers holds tlpPlayers, which
        /// ApplySettings fills with PlayerPanel rows and lets size itself to them.
        /// </summary>
        [DesignerGenerated()]
        internal class StatisticsPanel : UserControl, IStretchControlStandard, ISkipChildControls, ISupportInitialize {
            // UserControl overrides dispose to clean up the component list.
            [DebuggerNonUserCode()]
            protected override void Dispose(bool disposing) {
                // The try/finally makes base.Dispose run even if disposing the component container
                // throws.
                try {
                    if (disposing && components is not null) {
                        components.Dispose();
                    }
                }
                finally {
                    base.Dispose(disposing);
                }
            }

            // Required by the Windows Form Designer
            private System.ComponentModel.IContainer components;

            // NOTE: The following procedure is required by the Windows Form Designer
            // It can be modified using the Windows Form Designer.  
            // Do not modify it using the code editor.
            [DebuggerStepThrough()]
            private void InitializeComponent() {
                this.tlpMain = new TableLayoutPanel();
                this.pnlHeader = new Panel();
                this.lblPointsHeader = new Label();
                this.lblFoulsHeader = new Label();
                this.lblPlayerNumberHeader = new Label();
                this.lblPlayerNameHeader = new Label();
                this.pnlPlayers = new Panel();
                this.tlpPlayers = new TableLayoutPanel();
                this.tlpMain.SuspendLayout();
                this.pnlHeader.SuspendLayout();
                this.pnlPlayers.SuspendLayout();
                this.SuspendLayout();
                // 
                // tlpMain
                // 
                this.tlpMain.BackColor = Color.Transparent;
                this.tlpMain.ColumnCount = 1;
                this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
                this.tlpMain.Controls.Add(this.pnlHeader, 0, 0);
                this.tlpMain.Controls.Add(this.pnlPlayers, 0, 1);
                this.tlpMain.Dock = DockStyle.Fill;
                this.tlpMain.Location = new Point(0, 0);
                this.tlpMain.Margin = new Padding(0);
                this.tlpMain.Name = "tlpMain";
                this.tlpMain.RowCount = 2;
                this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 10.0f));
                this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 90.0f));
                this.tlpMain.Size = new Size(377, 554);
                this.tlpMain.TabIndex = 2;
                // 
                // pnlHeader
                // 
                this.pnlHeader.BackColor = Color.Transparent;
                this.pnlHeader.Controls.Add(this.lblPointsHeader);
                this.pnlHeader.Controls.Add(this.lblFoulsHeader);
                this.pnlHeader.Controls.Add(this.lblPlayerNumberHeader);
                this.pnlHeader.Controls.Add(this.lblPlayerNameHeader);
                this.pnlHeader.Dock = DockStyle.Fill;
                this.pnlHeader.Location = new Point(0, 0);
                this.pnlHeader.Margin = new Padding(0);
                this.pnlHeader.Name = "pnlHeader";
                this.pnlHeader.Size = new Size(377, 55);
                this.pnlHeader.TabIndex = 1;
                // 
                // lblPointsHeader
                // 
                this.lblPointsHeader.BackColor = Color.Transparent;
                this.lblPointsHeader.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
                this.lblPointsHeader.Location = new Point(252, 17);
                this.lblPointsHeader.Name = "lblPointsHeader";
                this.lblPointsHeader.Size = new Size(55, 23);
                this.lblPointsHeader.TabIndex = 3;
                this.lblPointsHeader.Text = "Pt";
                this.lblPointsHeader.TextAlign = ContentAlignment.MiddleCenter;
                this.lblPointsHeader.UseMnemonic = false;
                // 
                // lblFoulsHeader
                // 
                this.lblFoulsHeader.BackColor = Color.Transparent;
                this.lblFoulsHeader.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
                this.lblFoulsHeader.Location = new Point(168, 17);
                this.lblFoulsHeader.Name = "lblFoulsHeader";
                this.lblFoulsHeader.Size = new Size(55, 23);
                this.lblFoulsHeader.TabIndex = 2;
                this.lblFoulsHeader.Text = "F";
                this.lblFoulsHeader.TextAlign = ContentAlignment.MiddleCenter;
                this.lblFoulsHeader.UseMnemonic = false;
                // 
                // lblPlayerNumberHeader
                // 
                this.lblPlayerNumberHeader.BackColor = Color.Transparent;
                this.lblPlayerNumberHeader.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
                this.lblPlayerNumberHeader.Location = new Point(91, 17);
                this.lblPlayerNumberHeader.Name = "lblPlayerNumberHeader";
                this.lblPlayerNumberHeader.Size = new Size(55, 23);
                this.lblPlayerNumberHeader.TabIndex = 1;
                this.lblPlayerNumberHeader.Text = "#";
                this.lblPlayerNumberHeader.TextAlign = ContentAlignment.MiddleCenter;
                this.lblPlayerNumberHeader.UseMnemonic = false;
                // 
                // lblPlayerNameHeader
                // 
                this.lblPlayerNameHeader.BackColor = Color.Transparent;
                this.lblPlayerNameHeader.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
                this.lblPlayerNameHeader.Location = new Point(16, 17);
                this.lblPlayerNameHeader.Name = "lblPlayerNameHeader";
                this.lblPlayerNameHeader.Size = new Size(55, 23);
                this.lblPlayerNameHeader.TabIndex = 0;
                this.lblPlayerNameHeader.Text = "Name";
                this.lblPlayerNameHeader.TextAlign = ContentAlignment.MiddleCenter;
                this.lblPlayerNameHeader.UseMnemonic = false;
                // 
                // pnlPlayers
                // 
                this.pnlPlayers.BackColor = Color.Transparent;
                this.pnlPlayers.Controls.Add(this.tlpPlayers);
                this.pnlPlayers.Dock = DockStyle.Fill;
                this.pnlPlayers.Location = new Point(0, 55);
                this.pnlPlayers.Margin = new Padding(0);
                this.pnlPlayers.Name = "pnlPlayers";
                this.pnlPlayers.Size = new Size(377, 499);
                this.pnlPlayers.TabIndex = 2;
                // 
                // tlpPlayers
                // 
                this.tlpPlayers.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                this.tlpPlayers.BackColor = Color.Transparent;
                this.tlpPlayers.ColumnCount = 1;
                this.tlpPlayers.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
                this.tlpPlayers.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20.0f));
                this.tlpPlayers.Location = new Point(29, 29);
                this.tlpPlayers.Margin = new Padding(0);
                this.tlpPlayers.Name = "tlpPlayers";
                this.tlpPlayers.RowCount = 1;
                this.tlpPlayers.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f));
                this.tlpPlayers.RowStyles.Add(new RowStyle(SizeType.Absolute, 428.0f));
                this.tlpPlayers.Size = new Size(322, 428);
                this.tlpPlayers.TabIndex = 0;
                // 
                // StatisticsPanel
                // 
                this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.Controls.Add(this.tlpMain);
                this.DoubleBuffered = true;
                this.Name = "StatisticsPanel";
                this.Size = new Size(377, 554);
                this.tlpMain.ResumeLayout(false);
                this.pnlHeader.ResumeLayout(false);
                this.pnlPlayers.ResumeLayout(false);
                this.ResumeLayout(false);

            }

            private PlayerPanel _PlayerPanel1;

            internal virtual PlayerPanel PlayerPanel1 {
                get {
                    return _PlayerPanel1;
                }
                // Synchronized locks the instance for the length of the setter, the same as on the
                // other designer control properties below.
                [MethodImpl(MethodImplOptions.Synchronized)]
                set {
                    _PlayerPanel1 = value;
                }
            }

            /// <summary>
            /// TableLayoutPanel used for placing items
            /// </summary>
            private TableLayoutPanel _tlpMain;

            internal virtual TableLayoutPanel tlpMain {
                get {
                    return _tlpMain;
                }

                [MethodImpl(MethodImplOptions.Synchronized)]
                set {
                    // The event wiring lives in this setter. The handler is removed from the old
                    // table and added to the new one. The assignment in InitializeComponent is
                    // what connects tlpMain_SizeChanged, and replacing the table never leaves a
                    // handler on the old one.
                    var withEventsField__tlpMain = _tlpMain;
                    if (withEventsField__tlpMain is not null) {
                        withEventsField__tlpMain.SizeChanged -= tlpMain_SizeChanged;
                    }

                    _tlpMain = value;
                    if (_tlpMain is not null) {
                        _tlpMain.SizeChanged += tlpMain_SizeChanged;
                    }
                }
            }

            /// <summary>
            /// TableLayoutPanel used for holding the players
            /// </summary>
            private TableLayoutPanel _tlpPlayers;

            internal virtual TableLayoutPanel tlpPlayers {
                get {
                    return _tlpPlayers;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set {
                    _tlpPlayers = value;
                }
            }

            /// <summary>
            /// Panel for the player statistics header labels
            /// </summary>
            private Panel _pnlHeader;

            internal virtual Panel pnlHeader {
                get {
                    return _pnlHeader;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set {
                    _pnlHeader = value;
                }
            }

            /// <summary>
            /// Panel for the player panels
            /// </summary>
            private Panel _pnlPlayers;

            internal virtual Panel pnlPlayers {
                get {
                    return _pnlPlayers;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set {
                    _pnlPlayers = value;
                }
            }

            /// <summary>
            /// Label with player name header text
            /// </summary>
            private Label _lblPlayerNameHeader;

            internal virtual Label lblPlayerNameHeader {
                get {
                    return _lblPlayerNameHeader;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set {
                    _lblPlayerNameHeader = value;
                }
            }

            /// <summary>
            /// Label with player number header text
            /// </summary>
            private Label _lblPlayerNumberHeader;

            internal virtual Label lblPlayerNumberHeader {
                get {
                    return _lblPlayerNumberHeader;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set {
                    _lblPlayerNumberHeader = value;
                }
            }

            /// <summary>
            /// Label with points header text
            /// </summary>
            private Label _lblPointsHeader;

            internal virtual Label lblPointsHeader {
                get {
                    return _lblPointsHeader;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set {
                    _lblPointsHeader = value;
                }
            }

            /// <summary>
            /// Label with fouls header text
            /// </summary>
            private Label _lblFoulsHeader;

            internal virtual Label lblFoulsHeader {
                get {
                    return _lblFoulsHeader;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set {
                    _lblFoulsHeader = value;
                }
            }

            /// <summary>
            /// The number of players to show in the control
            /// </summary>
            private long m_lPlayerCount;

            public long PlayerCount {
                get {
                    return m_lPlayerCount;
                }

                // Negative values and the current value are ignored without notice. Zero is
                // accepted: it leaves no rows, and all headers are hidden because no item bounds
                // can be read. Values above int.MaxValue pass this setter, but the checked casts
                // in ApplySettings then throw OverflowException.
                set {
                    // Dont allow negative values
                    if (value < 0L)
                        return;

                    // Dont apply the same value again
                    if (value == m_lPlayerCount)
                        return;

                    m_lPlayerCount = value;

                    // Between BeginInit and EndInit this call only marks the settings as pending;
                    // the rebuild happens at the outermost EndInit.
                    ApplySettings();
                }
            }

            /// <summary>
            /// The background color of each player statistic item, where the statistics are displayed
            /// </summary>
            private Color m_oItemBackgroundColor;

            public Color ItemBackgroundColor {
                get {
                    return m_oItemBackgroundColor;
                }

                // Color equality compares the stored name and state as well as the ARGB value. A
                // named color and the same value built with FromArgb therefore count as different
                // and cause a reapply.
                set {
                    // Dont apply the same value again
                    if (value == m_oItemBackgroundColor)
                        return;

                    m_oItemBackgroundColor = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// The type of LED to use for the statistic item
            /// </summary>
            private LEDTypeEnum m_lDigitType;

            /// <summary>
            /// Copied unchanged to every PlayerPanel on each rebuild.
            /// </summary>
            public LEDTypeEnum DigitType {
                get {
                    return m_lDigitType;
                }

                set {
                    // Dont apply the same value again
                    if (value == m_lDigitType)
                        return;

                    m_lDigitType = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// The color to use for the text of the header labels
            /// </summary>
            private Color m_oHeaderTextColor;

            /// <summary>
            /// Applied only to the visible header labels, in SetUpHeaderLabels.
            /// </summary>
            public Color HeaderTextColor {
                get {
                    return m_oHeaderTextColor;
                }

                set {
                    // Dont apply the same value again
                    if (value == m_oHeaderTextColor)
                        return;

                    m_oHeaderTextColor = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// The font to use for the text of the header labels
            /// </summary>
            private Font m_oHeaderFont;

            public Font HeaderFont {
                get {
                    return m_oHeaderFont;
                }

                // Null is ignored, so the header labels always have a font to assign. The
                // comparison is by reference, so a new Font with the same family, size and style
                // still causes a full rebuild.
                set {
                    // Ignore nothings
                    if (value is null)
                        return;

                    // Dont apply the same value again
                    if (m_oHeaderFont is not null)
                        if (ReferenceEquals(value, m_oHeaderFont))
                            return;

                    m_oHeaderFont = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// Determines if the players should be condensed to the area above indented slightly above the center of the player statistics items
            /// or made to fill the entire player statistics items
            /// </summary>
            private bool m_CondensePlayersToTop;

            public bool CondensePlayersToTop {
                get {
                    return m_CondensePlayersToTop;
                }

                // When true, each row is shrunk to its content after its settings are applied. The
                // first row's content height also sets the provisional header height.
                set {
                    // Dont apply the same value again
                    if (value == m_CondensePlayersToTop)
                        return;

                    m_CondensePlayersToTop = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// Determines the visibility of the player name statistic
            /// </summary>
            private bool m_PlayerNameVisible;

            public bool PlayerNameVisible {
                get {
                    return m_PlayerNameVisible;
                }

                // Also controls whether the matching header label is shown, because this flag goes
                // into the header info built in ApplySettings.
                set {
                    // Dont apply the same value again
                    if (value == m_PlayerNameVisible)
                        return;

                    m_PlayerNameVisible = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// The maximum number of player name characters to display, if the player name has more characters that what is specified, it will be truncated
            /// </summary>
            private long m_lPlayerNameCharacterCount;

            public long PlayerNameCharacterCount {
                get {
                    return m_lPlayerNameCharacterCount;
                }

                // There is no range check here; the value is passed as it is to every PlayerPanel.
                set {
                    // Dont apply the same value again
                    if (value == m_lPlayerNameCharacterCount)
                        return;

                    m_lPlayerNameCharacterCount = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// The color to use for the displayed player name statistics
            /// </summary>
            private Color m_oPlayerNameColor;

            public Color PlayerNameColor {
                get {
                    return m_oPlayerNameColor;
                }

                set {
                    // Dont apply the same value again
                    if (value == m_oPlayerNameColor)
                        return;

                    m_oPlayerNameColor = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// The font to use for the displayed player name statistics
            /// </summary>
            private Font m_oPlayerNameFont;

            public Font PlayerNameFont {
                get {
                    return m_oPlayerNameFont;
                }

                // Follows the same rules as HeaderFont: null is ignored and only a different Font
                // instance causes a rebuild. The font is then handed to every row.
                set {
                    // Ignore nothings
                    if (value is null)
                        return;

                    // Dont apply the same value again
                    if (m_oPlayerNameFont is not null)
                        if (ReferenceEquals(value, m_oPlayerNameFont))
                            return;

                    m_oPlayerNameFont = value;
                    ApplySettings();
                }
            }

            private string m_sPlayerNameHeaderText;
            public string PlayerNameHeaderText {
                get {
                    return m_sPlayerNameHeaderText;
                }

                // Operators.CompareString with binary comparison treats null and an empty string
                // as equal, so switching between them causes no rebuild. Any other difference,
                // including a change of letter case only, does cause one.
                set {
                    // Dont apply the same value again
                    if (Operators.CompareString(value, m_sPlayerNameHeaderText, false) == 0)
                        return;

                    m_sPlayerNameHeaderText = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// Determines the visibility of the player number statistic
            /// </summary>
            private bool m_PlayerNumberVisible;

            public bool PlayerNumberVisible {
                get {
                    return m_PlayerNumberVisible;
                }

                set {
                    // Dont apply the same value again
                    if (value == m_PlayerNumberVisible)
                        return;

                    m_PlayerNumberVisible = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// Determines if the player number statistic should have a max value, if the value is negative it should not have an max value, if it is 0 or greater,
            /// it will be used as the max value for filling the LED's
            /// </summary>
            private long m_lPlayerNumberMaxValue;

            public long PlayerNumberMaxValue {
                get {
                    return m_lPlayerNumberMaxValue;
                }

                // Stored as given, negative values included, and passed to every row.
                set {
                    // Dont apply the same value again
                    if (value == m_lPlayerNumberMaxValue)
                        return;

                    m_lPlayerNumberMaxValue = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// The color to use for the displayed player number statistics
            /// </summary>
            private Color m_oPlayerNumberColor;

            public Color PlayerNumberColor {
                get {
                    return m_oPlayerNumberColor;
                }

                set {
                    // Dont apply the same value again
                    if (value == m_oPlayerNumberColor)
                        return;

                    m_oPlayerNumberColor = value;
                    ApplySettings();
                }
            }

            private string m_sPlayerNumberHeaderText;
            public string PlayerNumberHeaderText {
                get {
                    return m_sPlayerNumberHeaderText;
                }

                // Uses the same comparison as PlayerNameHeaderText: null equals empty, and case
                // counts.
                set {
                    // Dont apply the same value again
                    if (Operators.CompareString(value, m_sPlayerNumberHeaderText, false) == 0)
                        return;

                    m_sPlayerNumberHeaderText = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// Determines the visibility of the fouls statistic
            /// </summary>
            private bool m_FoulsVisible;

            public bool FoulsVisible {
                get {
                    return m_FoulsVisible;
                }

                set {
                    // Dont apply the same value again
                    if (value == m_FoulsVisible)
                        return;

                    m_FoulsVisible = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// Determines if the fouls statistic should have a max value, if the value is negative it should not have an max value, if it is 0 or greater,
            /// it will be used as the max value for filling the LED's
            /// </summary>
            private long m_lFoulsMaxValue;

            public long FoulsMaxValue {
                get {
                    return m_lFoulsMaxValue;
                }

                // Stored as given, negative values included, and passed to every row.
                set {
                    // Dont apply the same value again
                    if (value == m_lFoulsMaxValue)
                        return;

                    m_lFoulsMaxValue = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// The color to use for the displayed fouls statistics
            /// </summary>
            private Color m_oFoulsColor;

            public Color FoulsColor {
                get {
                    return m_oFoulsColor;
                }

                set {
                    // Dont apply the same value again
                    if (value == m_oFoulsColor)
                        return;

                    m_oFoulsColor = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// The color to use for the displayed fouls statistics when FoulsThresholdAmount is equal to or greater than the player fouls amount
            /// </summary>
            private Color m_oFoulsThresholdColor;

            public Color FoulsThresholdColor {
                get {
                    return m_oFoulsThresholdColor;
                }

                set {
                    // Dont apply the same value again
                    if (value == m_oFoulsThresholdColor)
                        return;

                    m_oFoulsThresholdColor = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// The threshold for fouls for applying the different color, a value of -1 means the fouls statistics will always use the same color, a value of 0 or greater means that
            /// the fouls statistics will use FoulsColor when below the amount and FoulsThresholdColor when equal to or greater.
            /// </summary>
            private long m_lFoulsThresholdAmount;

            public long FoulsThresholdAmount {
                get {
                    return m_lFoulsThresholdAmount;
                }

                // Only passed on to the rows; the choice between FoulsColor and
                // FoulsThresholdColor is made there.
                set {
                    // Dont apply the same value again
                    if (value == m_lFoulsThresholdAmount)
                        return;

                    m_lFoulsThresholdAmount = value;
                    ApplySettings();
                }
            }

            private string m_sFoulsHeaderText;
            public string FoulsHeaderText {
                get {
                    return m_sFoulsHeaderText;
                }

                set {
                    // Dont apply the same value again
                    if (Operators.CompareString(value, m_sFoulsHeaderText, false) == 0)
                        return;

                    m_sFoulsHeaderText = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// Determines the visibility of the points statistic
            /// </summary>
            private bool m_PointsVisible;

            public bool PointsVisible {
                get {
                    return m_PointsVisible;
                }

                set {
                    // Dont apply the same value again
                    if (value == m_PointsVisible)
                        return;

                    m_PointsVisible = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// Determines if the points statistic should have a max value, if the value is negative it should not have an max value, if it is 0 or greater,
            /// it will be used as the max value for filling the LED's
            /// </summary>
            private long m_lPointsMaxValue;

            public long PointsMaxValue {
                get {
                    return m_lPointsMaxValue;
                }

                set {
                    // Dont apply the same value again
                    if (value == m_lPointsMaxValue)
                        return;

                    m_lPointsMaxValue = value;
                    ApplySettings();
                }
            }

            /// <summary>
            /// The color to use for the displayed points statistics
            /// </summary>
            private Color m_oPointsColor;

            public Color PointsColor {
                get {
                    return m_oPointsColor;
                }

                set {
                    // Dont apply the same value again
                    if (value == m_oPointsColor)
                        return;

                    m_oPointsColor = value;
                    ApplySettings();
                }
            }

            private string m_sPointsHeaderText;
            public string PointsHeaderText {
                get {
                    return m_sPointsHeaderText;
                }

                set {
                    // Dont apply the same value again
                    if (Operators.CompareString(value, m_sPointsHeaderText, false) == 0)
                        return;

                    m_sPointsHeaderText = value;
                    ApplySettings();
                }
            }

            private PlayerStatistics[] m_oStatistics;
            /// <summary>
            /// The player statistics to apply to the player panels
            /// </summary>
            public PlayerStatistics[] Statistics {
                get {
                    return m_oStatistics;
                }

                // Unlike the other setters there is no equality check. Assigning the same array
                // again, after changing its elements, refreshes the rows. The array is stored by
                // reference, and only the shown values change; the layout is not rebuilt.
                set {
                    m_oStatistics = value;
                    ApplyStatistics();
                }
            }
            

            /// <summary>
            /// Class for holding info about a header label and it's coresponding item in a player panel
            /// </summary>
            private class HeaderLabelInfo {
                private Label _Label;
                public Label Label {
                    get {
                        return _Label;
                    }
                    set {
                        _Label = value;
                    }
                }

                /// <summary>
                /// Set from the statistic's visibility setting combined with whether a row existed
                /// to read bounds from.
                /// </summary>
                private bool _IsVisible;
                public bool IsVisible {
                    get {
                        return _IsVisible;
                    }
                    set {
                        _IsVisible = value;
                    }
                }

                private string _Text;
                public string Text {
                    get {
                        return _Text;
                    }
                    set {
                        _Text = value;
                    }
                }

                /// <summary>
                /// Bounds of the matching item taken from the first PlayerPanel. SetUpHeaderLabels
                /// offsets them only by tlpPlayers.Left, so they are treated as horizontal
                /// positions within the player table.
                /// </summary>
                private Rectangle _PlayerPanelItemBounds;
                public Rectangle PlayerPanelItemBounds {
                    get {
                        return _PlayerPanelItemBounds;
                    }
                    set {
                        _PlayerPanelItemBounds = value;
                    }
                }
                public HeaderLabelInfo(Label Label, bool IsVisible, string Text, Rectangle PlayerPanelItemBounds) {
                    this.Label = Label;
                    this.IsVisible = IsVisible;
                    this.Text = Text;
                    this.PlayerPanelItemBounds = PlayerPanelItemBounds;
                }
            }

            /// <summary>
            /// List of the player panels
            /// </summary>
            private List<PlayerPanel> m_oPlayerPanels;
            /// <summary>
            /// Used for automatically sizing the text of the player name labels
            /// </summary>
            private TextAutoSize m_oTextAutoSizePlayerNames;
            /// <summary>
            /// This applies setting to the control
            /// </summary>
            private void ApplySettings() {
                // The player name labels, used for automatically sizing their text
                var oPlayerNameLabels = new List<Label>();
                // Determines if the item bounds have been read from a player panel
                bool bHasItemBounds = false;
                // Stays empty unless at least one row exists; it is read from the first row below.
                Size oContentSize = Size.Empty;
                // These keep their default, zero-sized rectangles at X 0 until the first row
                // supplies real bounds. That is why each header's visibility also requires
                // bHasItemBounds.
                Rectangle oPlayerNameBounds = default, oPlayerNumberBounds = default, oFoulsBounds = default, oPointsBounds = default;

                // Dont apply while initializing the control
                if (m_lInit > 0L) {
                    // Set this so we will apply settings later when initializing is completed
                    m_NeedApplySettings = true;
                    // Every setter ends up here, so returning early during initialization
                    // collapses many property changes into one rebuild at EndInit.
                    return;
                }

                #region Part 1: Preparations

                // Cleared at the start so that a rebuild begun here satisfies any request that was
                // pending.
                m_NeedApplySettings = false;

                // Destroy the TextAutoSize so the label text can be modified
                if (m_oTextAutoSizePlayerNames is not null) {
                    // The previous auto-sizer is released before the rows' labels change. A new
                    // one is built over the current labels in Part 4.
                    m_oTextAutoSizePlayerNames.Destroy();
                }

                // Initialize the row styles so the header row gets two thirds of the height of a single player row
                tlpMain.RowStyles[0] = new RowStyle(SizeType.Percent, (float)((66.66666666666666 / (m_lPlayerCount + 0.6666666666666666))));
                // With N players the header row gets 66.67/(N+2/3) percent and the player area
                // gets 100N/(N+2/3). For N = 5 that is about 11.76 and 88.24, which sum to 100;
                // each player's share is 88.24/5 = 17.65, one and a half times the header. For N =
                // 0 the header gets 100 and the players 0. Both values are provisional: the header
                // row is replaced later by an absolute height.
                tlpMain.RowStyles[1].Height = (float)((checked(m_lPlayerCount * 100L) / (m_lPlayerCount + 0.6666666666666666)));

                // Suspend the layout of the player panel TableLayoutPanel while applying changes
                tlpPlayers.SuspendLayout();

                // Remove excess player panels
                for (int i = checked(m_oPlayerPanels.Count - 1); i >= checked((int)m_lPlayerCount); i += -1) {
                    // Walking from the last index down keeps the remaining indexes valid while
                    // items are removed. With 7 panels and PlayerCount 5, indexes 6 and 5 are
                    // removed; when the count has not dropped, nothing runs. The panels that
                    // remain are reused, not recreated.
                    var oPlayerPanel = m_oPlayerPanels[i];
                    m_oPlayerPanels.RemoveAt(i);
                    // Removing the panel from tlpPlayers as well keeps the table's controls in
                    // step with m_oPlayerPanels.
                    tlpPlayers.Controls.Remove(oPlayerPanel);
                }

                // Remove excess player panel row count
                tlpPlayers.RowCount = checked((int)m_lPlayerCount);
                // Initialize row styles for the player rows
                for (int i = 0, loopTo = checked((int)(m_lPlayerCount - 1L)); i <= loopTo; i++) {
                    // Row styles are only added when missing and are never removed here. Each
                    // needed row is then set to AutoSize, so every row takes the height of its
                    // panel. A count of zero skips this loop because the upper bound is -1.
                    if (checked(tlpPlayers.RowStyles.Count - 1L) < i) {
                        tlpPlayers.RowStyles.Add(new RowStyle());
                    }

                    tlpPlayers.RowStyles[i] = new RowStyle(SizeType.AutoSize);
                }


                // Add new player panels
                for (int i = m_oPlayerPanels.Count, loopTo1 = checked((int)(m_lPlayerCount - 1L)); i <= loopTo1; i++) {
                    // The loop starts at the current list count, so only the missing rows are
                    // created. New panels are appended and flow into the next free cell of
                    // tlpPlayers.
                    var oPlayerPanel = new PlayerPanel();
                    oPlayerPanel.TabStop = false;
                    m_oPlayerPanels.Add(oPlayerPanel);
                    tlpPlayers.Controls.Add(oPlayerPanel);
                }


                #endregion

                #region Part 2: Apply changes

                foreach (var oPlayerPanel in m_oPlayerPanels) {
                    var withBlock = oPlayerPanel;
                    // SuspendUpdate and ResumeUpdate bracket all the assignments below, so the row
                    // receives its settings as one batch.
                    withBlock.SuspendUpdate();
                    // Each row gets the full panel width less its horizontal margin, and an equal
                    // share of the panel height, rounded down, less its vertical margin. With
                    // pnlPlayers 499 pixels high and 5 players the share is floor(99.8) = 99. This
                    // loop runs only when panels exist, so the division by PlayerCount never meets
                    // zero here.
                    withBlock.Size = new Size(checked(pnlPlayers.Width - withBlock.Margin.Horizontal), checked((int)Math.Round(Math.Floor((double)(pnlPlayers.Height / (double)m_lPlayerCount))) - withBlock.Margin.Vertical));
                    withBlock.ItemBackgroundColor = m_oItemBackgroundColor;
                    withBlock.DigitType = m_lDigitType;
                    withBlock.PlayerNameVisible = m_PlayerNameVisible;
                    withBlock.PlayerNameCharacterCount = m_lPlayerNameCharacterCount;
                    withBlock.PlayerNameColor = m_oPlayerNameColor;
                    withBlock.PlayerNameFont = m_oPlayerNameFont;
                    withBlock.PlayerNumberVisible = m_PlayerNumberVisible;
                    withBlock.PlayerNumberMaxValue = m_lPlayerNumberMaxValue;
                    withBlock.PlayerNumberColor = m_oPlayerNumberColor;
                    withBlock.FoulsVisible = m_FoulsVisible;
                    withBlock.FoulsMaxValue = m_lFoulsMaxValue;
                    withBlock.FoulsColor = m_oFoulsColor;
                    withBlock.FoulsThresholdColor = m_oFoulsThresholdColor;
                    withBlock.FoulsThresholdAmount = m_lFoulsThresholdAmount;
                    withBlock.PointsVisible = m_PointsVisible;
                    withBlock.PointsMaxValue = m_lPointsMaxValue;
                    withBlock.PointsColor = m_oPointsColor;
                    withBlock.ResumeUpdate();
                    if (m_CondensePlayersToTop) {
                        // Called after ResumeUpdate, so the row measures its content using the
                        // settings just applied.
                        withBlock.SizeToContentSize();
                    }

                    // Collected for the shared TextAutoSize that is built over all the player name
                    // labels in Part 4.
                    oPlayerNameLabels.Add(withBlock.PlayerNameLabel);

                    // Take the item bounds from the first player panel
                    if (!bHasItemBounds) {
                        // Every row receives the same size and settings in this loop. The first
                        // row's item bounds and content size therefore stand for all rows and
                        // drive the header layout.
                        oPlayerNameBounds = withBlock.PlayerNameBounds;
                        oPlayerNumberBounds = withBlock.PlayerNumberBounds;
                        oFoulsBounds = withBlock.FoulsBounds;
                        oPointsBounds = withBlock.PointsBounds;
                        oContentSize = withBlock.ContentSize;
                        bHasItemBounds = true;
                    }
                }

                // Let the player panel table size itself to its content
                tlpPlayers.AutoSize = true;

                // Resume layout
                tlpPlayers.ResumeLayout(true);

                #endregion

                #region Part 3: Reset everything that needs to be reset

                if (bHasItemBounds) {
                    // The header height becomes two thirds of a row's content height; for example,
                    // 60 pixels of content gives 40. SetUpHeaderLabels later replaces this with
                    // the height of the tallest header label.
                    tlpMain.RowStyles[0] = new RowStyle(SizeType.Absolute, (float)((oContentSize.Height * 0.6666666666666666)));
                }

                // Centres the auto-sized player table horizontally in pnlPlayers, aligned to the
                // top. Width is current because layout was resumed just above. With widths 377 and
                // 322, the gap of 55 halves to 27.5, which Math.Round rounds to the even value 28.
                // A table wider than the panel gets a negative X.
                tlpPlayers.Location = new Point(checked((int)Math.Round((pnlPlayers.Width - tlpPlayers.Width) / 2d)), 0);

                // Reset, this will also apply values like text colors
                ApplyStatistics();

                #endregion

                #region Part 4: Adjust formatting of text on TextBox objects

                // Create the TextAutoSize object
                this.m_oTextAutoSizePlayerNames = new TextAutoSize(oPlayerNameLabels.ToArray(), false);

                #endregion

                #region Part 5: Set up header labels

                // Get all the info needed. Write some of it into this list
                var oHeaderLabelInfos = new List<HeaderLabelInfo>() { new HeaderLabelInfo(lblPlayerNameHeader, m_PlayerNameVisible & bHasItemBounds, m_sPlayerNameHeaderText, oPlayerNameBounds), new HeaderLabelInfo(lblPlayerNumberHeader, m_PlayerNumberVisible & bHasItemBounds, m_sPlayerNumberHeaderText, oPlayerNumberBounds), new HeaderLabelInfo(lblFoulsHeader, m_FoulsVisible & bHasItemBounds, m_sFoulsHeaderText, oFoulsBounds), new HeaderLabelInfo(lblPointsHeader, m_PointsVisible & bHasItemBounds, m_sPointsHeaderText, oPointsBounds) };

                // Sort in order of position
                oHeaderLabelInfos.Sort((First, Second) => First.PlayerPanelItemBounds.X.CompareTo(Second.PlayerPanelItemBounds.X));

                #endregion

                // Header labels are placed last because they need tlpPlayers.Left, set by the
                // centring above, and the item bounds from the first row. The list was sorted by X
                // so that each label's neighbours are the items actually beside it. With no rows,
                // every X is zero.
                SetUpHeaderLabels(oHeaderLabelInfos);
            }

            /// <summary>
            /// Sizes and positions the header labels in the pnlHeader panel
            /// </summary>
            /// <param name="HeaderLabelInfos"></param>
            private void SetUpHeaderLabels(List<HeaderLabelInfo> HeaderLabelInfos) {

                // Get the visible only
                var oVisibleHeaderLabelInfos = new List<HeaderLabelInfo>();
                // Only visible entries take part in the spacing, so a hidden column leaves its
                // space free for its neighbours.
                foreach (var oHeaderLabelInfo in HeaderLabelInfos) {
                    if (oHeaderLabelInfo.IsVisible)
                        oVisibleHeaderLabelInfos.Add(oHeaderLabelInfo);
                }

                // This labels will be resized to fit
                var oResize = new List<Label>();

                // Get the max height to set all header labels to
                int iMaxHeight = 0;
                // Item bounds are positions within the player table. Adding this offset turns them
                // into positions in the header panel, since both panels start at the left of the
                // same tlpMain column.
                int iTableLayoutPanelLeft = tlpPlayers.Left;

                // Loop for each text
                int iHeaderLabelIndex;
                Rectangle oItemBounds;
                int iTextLeft;
                // Count - 1d produces a double that the checked cast turns back into an int. With
                // no visible entries the bound is -1 and the loop is skipped.
                for (iHeaderLabelIndex = 0; iHeaderLabelIndex <= checked((int)(oVisibleHeaderLabelInfos.Count - 1d)); iHeaderLabelIndex++) {
                    var oHeaderLabelInfo = oVisibleHeaderLabelInfos[iHeaderLabelIndex];
                    int iLeftMargin;

                    // Calculate the left limit, halfway between the previous item and this one
                    if (iHeaderLabelIndex == 0) {
                        // The first label may extend left as far as the control's own left edge.
                        oItemBounds = ClientRectangle;
                        iLeftMargin = oItemBounds.Left;
                    }
                    else {
                        var withBlock = oVisibleHeaderLabelInfos[checked(iHeaderLabelIndex - 1)];
                        // Otherwise the left limit is the midpoint of the gap between the previous
                        // item's right edge and this item's left edge. Convert.ToInt32 rounds a .5
                        // result to the nearest even number.
                        iLeftMargin = Convert.ToInt32(iTableLayoutPanelLeft + (withBlock.PlayerPanelItemBounds.Right + oHeaderLabelInfo.PlayerPanelItemBounds.Left) / 2d);

                    }
                    int iRightMargin;
                    // With only one visible label, it is both first and last, so both of its
                    // limits are the control's edges.
                    if (iHeaderLabelIndex == checked(oVisibleHeaderLabelInfos.Count - 1d)) {
                        // The last label may extend right as far as the control's right edge.
                        oItemBounds = ClientRectangle;
                        iRightMargin = oItemBounds.Right;
                    }
                    else {
                        var withBlock1 = oVisibleHeaderLabelInfos[checked(iHeaderLabelIndex + 1)];
                        // Otherwise the right limit is the midpoint of the gap between this item's
                        // right edge and the next item's left edge.
                        iRightMargin = Convert.ToInt32(iTableLayoutPanelLeft + (withBlock1.PlayerPanelItemBounds.Left + oHeaderLabelInfo.PlayerPanelItemBounds.Right) / 2d);
                    }

                    // Calculate margins
                    {
                        var withBlock2 = oHeaderLabelInfo;
                        // These are the distances from each limit to the item's edges, in header
                        // coordinates. A value is negative when a limit falls inside the item, as
                        // happens when items overlap.
                        var iLeftMargin2 = iTableLayoutPanelLeft + withBlock2.PlayerPanelItemBounds.Left - iLeftMargin;
                        var iRightMargin2 = iRightMargin - (iTableLayoutPanelLeft + withBlock2.PlayerPanelItemBounds.Right);
                        // Taking the smaller free space on either side keeps the label centred on
                        // its item. Example: tlpPlayers.Left is 20, this item runs from 10 to 60,
                        // the next from 80 to 130, and this label is first. The left limit is 0
                        // and the right limit is 20+(80+60)/2 = 90. The two sides are 30 and 10,
                        // so iTextLeft is 10.
                        iTextLeft = Math.Min(iLeftMargin2, iRightMargin2);
                    }

                    // Set up the label text in the specified area
                    oHeaderLabelInfo.Label.AutoSize = false;
                    oHeaderLabelInfo.Label.Text = oHeaderLabelInfo.Text;
                    oHeaderLabelInfo.Label.Font = m_oHeaderFont;
                    // Continuing the example, the label spans X 20 to 90, a width of 50 + 2*10 =
                    // 70, at the full header height. AutoSize is off, so these bounds hold while
                    // the text is sized to fit them.
                    oHeaderLabelInfo.Label.Bounds = new Rectangle(iTableLayoutPanelLeft + oHeaderLabelInfo.PlayerPanelItemBounds.X - iTextLeft, 0, checked(oHeaderLabelInfo.PlayerPanelItemBounds.Width + 2 * iTextLeft), pnlHeader.Height);
                    oHeaderLabelInfo.Label.ForeColor = m_oHeaderTextColor;
                    oResize.Add(oHeaderLabelInfo.Label);
                }

                // Resize using automatic algorythm
                var oTextAutoSize = new TextAutoSize(oResize.ToArray(), false);
                // The auto-sizer receives the visible labels after each has its final text, font
                // and bounds, so the text is sized within the areas computed above. It is
                // destroyed straight away instead of being kept like the player name auto-sizer.
                oTextAutoSize.Destroy();


                // Get the max text height
                foreach (var oHeaderLabelInfo in oVisibleHeaderLabelInfos) {
                    // Label autosizing must be on while the label is being measured the text is sized
                    oHeaderLabelInfo.Label.AutoSize = true;
                    // Turning AutoSize on lets each label shrink to its text, so Height here is
                    // the text height. The largest of these becomes the header row height.
                    iMaxHeight = Math.Max(iMaxHeight, oHeaderLabelInfo.Label.Height);
                }

                // Adjust all header labels to be in the middle of the table layout column in relation to the that they are titled
                foreach (var oHeaderLabelInfo in oVisibleHeaderLabelInfos) {
                    // Each label is centred over its item horizontally and within iMaxHeight
                    // vertically. For example, an item at X 10 with width 50 and a label 30 wide,
                    // with tlpPlayers.Left at 20, places the label at 20+10+10 = 40.
                    oHeaderLabelInfo.Label.Location = new Point((int)Math.Round(iTableLayoutPanelLeft + oHeaderLabelInfo.PlayerPanelItemBounds.X + ((float)(oHeaderLabelInfo.PlayerPanelItemBounds.Width - oHeaderLabelInfo.Label.Width)) / 2), (int)Math.Round(((float)(iMaxHeight - oHeaderLabelInfo.Label.Height)) / 2));
                }

                // Set the visibility of each text
                foreach (var oHeaderLabelInfo in HeaderLabelInfos) {
                    // Loops over all entries, not only the visible ones, so labels for hidden
                    // statistics, or for a panel with no rows, are hidden. After this loop the
                    // header row is fixed at the tallest label's height, replacing the provisional
                    // heights set in ApplySettings.
                    oHeaderLabelInfo.Label.Visible = oHeaderLabelInfo.IsVisible;
                }

                // Make the header row height one single size
                tlpMain.RowStyles[0] = new RowStyle(SizeType.Absolute, iMaxHeight);
            }

            /// <summary>
            /// Triggered when the table layout panel changes size
            /// </summary>
            private void tlpMain_SizeChanged(object sender, EventArgs e) {
                // Any resize of the main table reruns the whole layout, so row sizes and header
                // positions follow the control's size. During initialization this is deferred the
                // same way as the setters.
                ApplySettings();
            }


            /// <summary>
            /// Applies visible statistics to the player panels
            /// </summary>
            private void ApplyStatistics() {
                // Dont refresh the text while applying the statistics
                if (m_oTextAutoSizePlayerNames is not null)
                    m_oTextAutoSizePlayerNames.SuspendRefresh();
                // Only existing rows are filled. Statistics beyond PlayerCount are ignored, and
                // rows beyond the end of the array are blanked.
                for (int i = 0, loopTo = checked(m_oPlayerPanels.Count - 1); i <= loopTo; i++) {
                    var oPlayerPanel = m_oPlayerPanels[i];
                    // The player to get the statistic from
                    PlayerStatistics oPlayerStat;
                    if (m_oStatistics is not null && i < m_oStatistics.Length) {
                        // GetLowerBound(0) is zero for ordinary C# arrays, so this reads element
                        // i; the check above already used Length.
                        oPlayerStat = m_oStatistics[checked(m_oStatistics.GetLowerBound(0) + i)];
                    }
                    else {
                        oPlayerStat = null;
                    }

                    // A missing entry and a null element in the array are both shown as empty
                    // text.
                    if (oPlayerStat is null) {
                        oPlayerPanel.PlayerName = "";
                        oPlayerPanel.PlayerNumber = "";
                        oPlayerPanel.Fouls = "";
                        oPlayerPanel.Points = "";
                    }
                    else {
                        var withBlock = oPlayerStat;
                        oPlayerPanel.PlayerName = withBlock.PlayerName;
                        oPlayerPanel.PlayerNumber = withBlock.PlayerNumber;
                        oPlayerPanel.Fouls = withBlock.Fouls;
                        oPlayerPanel.Points = withBlock.Points;
                    }
                }

                // The auto-sizer is resumed only after every row has its new name.
                if (m_oTextAutoSizePlayerNames is not null)
                    m_oTextAutoSizePlayerNames.ResumeRefresh();
            }

            /// <summary>
            /// Defaults are written to the fields directly, bypassing the setters, so no rebuild
            /// runs before the designer controls exist. The single ApplySettings at the end builds
            /// the five default rows.
            /// </summary>
            public StatisticsPanel() {
                m_lPlayerCount = 5L;
                m_oItemBackgroundColor = Color.Black;
                m_lDigitType = LEDTypeEnum.Segments;
                m_oHeaderTextColor = Color.White;
                m_oHeaderFont = new Font("Arial", 8.0f, FontStyle.Bold);
                m_CondensePlayersToTop = true;
                m_PlayerNameVisible = true;
                m_lPlayerNameCharacterCount = 12L;
                m_oPlayerNameColor = Color.White;
                m_oPlayerNameFont = new Font("Arial", 12.0f, FontStyle.Bold);
                m_sPlayerNameHeaderText = "Name";
                m_PlayerNumberVisible = true;
                m_lPlayerNumberMaxValue = 99L;
                m_oPlayerNumberColor = Color.Orange;
                m_sPlayerNumberHeaderText = "#";
                m_FoulsVisible = true;
                m_lFoulsMaxValue = 9L;
                m_oFoulsColor = Color.Orange;
                m_oFoulsThresholdColor = Color.Red;
                m_lFoulsThresholdAmount = 5L;
                m_sFoulsHeaderText = "F";
                m_PointsVisible = true;
                m_lPointsMaxValue = 99L;
                m_oPointsColor = Color.Orange;
                m_sPointsHeaderText = "Pt";
                // Created before InitializeComponent: once assigning tlpMain there hooks
                // SizeChanged, ApplySettings can run, and it reads this list.
                m_oPlayerPanels = new List<PlayerPanel>();
                // Starts at zero so that the ApplySettings call in the constructor is not
                // deferred.
                m_lInit = 0L;
                m_NeedApplySettings = false;

                // This call is required by the Windows Form Designer.
                InitializeComponent();

                // Apply default settings
                ApplySettings();
            }

            public StretchControlProperties AutomaticProperties {
                get {
                    // Always returns StandardContainer, whatever the current settings.
                    return StretchControlProperties.StandardContainer;
                }
            }

            /// <summary>
            /// The initializing count number
            /// </summary>
            private long m_lInit;

            /// <summary>
            /// Increases the initializing count number
            /// </summary>
            void ISupportInitialize.BeginInit() {
                // Nested BeginInit calls stack up. Each must be matched by an EndInit before any
                // deferred rebuild takes place.
                m_lInit = checked(m_lInit + 1L);
            }

            /// <summary>
            /// If true, indicates that the ApplySettings should be called when EndInit is called
            /// </summary>
            private bool m_NeedApplySettings;

            /// <summary>
            /// Decreases the initializing count number
            /// </summary>
            void ISupportInitialize.EndInit() {
                m_lInit = checked(m_lInit - 1L);

                // Only apply settings when all levels of initializing have been completed
                if (m_lInit == 0L && m_NeedApplySettings) {
                    // A rebuild happens only when the outermost EndInit arrives and a setter or
                    // resize asked for one while deferred. If nothing changed during
                    // initialization, no rebuild happens.
                    ApplySettings();
                }
            }

            // Scaling makes the font sizes wrong
            protected override bool ScaleChildren {
                get {
                    // Returning false stops auto-scaling from resizing the child controls. Their
                    // sizes and fonts come from ApplySettings and the font properties instead.
                    return false;
                }
            }
        }

    }
}
