/*
 * A DataGridView column and cell that draw a push button, with an optional image, and raise
 * CellContentClick when it is clicked with the mouse or the Space key. The column holds a default
 * image and size mode and pushes them into its cell template. A cell falls back to its owning
 * column's values when it has none of its own. The cell keeps focus, hover, mouse-press and
 * key-press flags; each change invalidates the cell, and Paint turns the flags into a
 * PushButtonState.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;

namespace GALRARIX.Common
{
    internal class DataGridViewImageButtonColumn : DataGridViewColumn
    {
        //Enum
        public enum ImageSizeModeEnum
        {
            Normal,
            Zoom
        }

        //Variables
        private Image m_oImage;
        /// <summary>
        /// Normal draws the image at its own size; Zoom scales it into the button.
        /// </summary>
        private ImageSizeModeEnum m_lImageSizeMode;

        //Properties
        public Image Image
        {
            get
            {
                return m_oImage;
            }
            set
            {
                // The value is also written to CellTemplate, so cells the grid creates afterwards
                // start with it.
                m_oImage = value;
                ((DataGridViewImageButtonCell)CellTemplate).Image = m_oImage;
            }
        }
        public ImageSizeModeEnum ImageSizeMode
        {
            get
            {
                return m_lImageSizeMode;
            }
            set
            {
                m_lImageSizeMode = value;
                ((DataGridViewImageButtonCell)CellTemplate).ImageSizeMode = m_lImageSizeMode;
            }
        }

        //Functions
        public override int GetPreferredWidth(DataGridViewAutoSizeColumnMode autoSizeColumnMode, bool fixedHeight)
        {
            // Defers to the base width; the cell's own preferred size drives autosizing.
            return base.GetPreferredWidth(autoSizeColumnMode, fixedHeight);
        }

        //Clone
        public override object Clone()
        {
            DataGridViewImageButtonColumn oReturn;

            // Values are copied through the properties so the clone's cell template receives them
            // too.
            oReturn = (DataGridViewImageButtonColumn)base.Clone();
            oReturn.Image = Image;
            oReturn.ImageSizeMode = ImageSizeMode;
            return oReturn;
        }

        //Construct
        public DataGridViewImageButtonColumn()
            : base(new DataGridViewImageButtonCell())
        {
            m_lImageSizeMode = ImageSizeModeEnum.Normal;
        }
    }
    internal class DataGridViewImageButtonCell : DataGridViewCell
    {
        //Variables
        private Image m_oImage;
        private DataGridViewImageButtonColumn.ImageSizeModeEnum m_lImageSizeMode;
        /// <summary>
        /// Separates an explicit cell setting from the default. Normal is both the default and a
        /// valid choice, so the enum value alone can't show whether the cell overrides its column.
        /// </summary>
        private bool m_ImageSizeModeSet;
        /// <summary>
        /// Cell-level enable switch, separate from the grid's own Enabled; either one being false
        /// draws the button disabled.
        /// </summary>
        private bool m_Enabled;
        private bool m_Focused;
        private bool m_Activated;
        private bool m_Over;
        /// <summary>
        /// Set while Space is held down on the cell and cleared on key-up or when focus leaves.
        /// </summary>
        private bool m_KeyActivated;

        //Construct
        public DataGridViewImageButtonCell()
        {
            m_lImageSizeMode = DataGridViewImageButtonColumn.ImageSizeModeEnum.Normal;
            m_ImageSizeModeSet = false;
            m_Enabled = true;
            m_Focused = false;
            m_Activated = false;
            m_Over = false;
            m_KeyActivated = false;
        }

        //DataGridView
        private DataGridView _m_oDataGridView;
        /// <summary>
        /// Follows the grid that owns the cell so that turning the grid on or off repaints the
        /// button in its disabled or normal look.
        /// </summary>
        private DataGridView m_oDataGridView {
            get {
                return _m_oDataGridView;
            }
            set {
                EventHandler oEvent = m_oDataGridView_EnabledChanged;
                if (_m_oDataGridView != null) _m_oDataGridView.EnabledChanged -= oEvent;
                _m_oDataGridView = value;
                if (_m_oDataGridView != null) _m_oDataGridView.EnabledChanged += oEvent;
            }
        }

        //Properties
        public Image Image
        {
            get
            {
                // Copies and caches the column's image the first time it is read while the cell
                // has none. After that, changing the column's image no longer reaches this cell
                // unless its image is null again.
                if (m_oImage == null && OwningColumn != null) m_oImage = ((DataGridViewImageButtonColumn)OwningColumn).Image;
                return m_oImage;
            }
            set
            {
                m_oImage = value;
                // Refresh cell
                UpdateButton();
            }
        }
        public DataGridViewImageButtonColumn.ImageSizeModeEnum ImageSizeMode
        {
            get
            {
                // Until the mode has been set on the cell, it is read live from the owning column,
                // so a column change reaches every cell that never set its own mode.
                if (!m_ImageSizeModeSet && OwningColumn != null) return ((DataGridViewImageButtonColumn)OwningColumn).ImageSizeMode;
                return m_lImageSizeMode;
            }
            set
            {
                m_lImageSizeMode = value;
                m_ImageSizeModeSet = true;
                // Refresh cell
                UpdateButton();
            }
        }
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
                // Refresh cell
                UpdateButton();
            }
        }
        
        //Clone
        public override object Clone()
        {
            DataGridViewImageButtonCell oReturn;

            oReturn = (DataGridViewImageButtonCell)base.Clone();
            oReturn.Image = Image;
            // The raw fields are copied instead of the ImageSizeMode property, because setting the
            // property would mark the clone as overriding even when the source inherits the
            // column's mode.
            oReturn.m_ImageSizeModeSet = m_ImageSizeModeSet;
            oReturn.m_lImageSizeMode = m_lImageSizeMode;
            oReturn.Enabled = Enabled;
            return oReturn;
        }
        public override Type EditType
        {
            get
            {
                // The button cell is not editable
                return null;
            }
        }
        public override Type FormattedValueType
        {
            get
            {
                return typeof(string);
            }
        }

        // Changing the preferred size depending on the button image size
        protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
        {
            Size oReturn;

            // Zoom mode fits the image to the cell, so only Normal mode sizes the cell to the
            // image.
            if (Image == null || ImageSizeMode == DataGridViewImageButtonColumn.ImageSizeModeEnum.Zoom) return base.GetPreferredSize(graphics, cellStyle, rowIndex, constraintSize);
            oReturn = Image.Size;
            // Adds 3 pixels on each side of the image. A 32×32 image asks for a 38×38 cell.
            return oReturn + new Size(6, 6);
        }

        // Determines the size of the cell depending on the specific content it may contain
        protected override Rectangle GetContentBounds(System.Drawing.Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex)
        {
            Rectangle oReturn;

            if (DataGridView == null) return base.GetContentBounds(graphics, cellStyle, rowIndex);
            // Content bounds are the button rectangle in grid display coordinates, shrunk by one
            // pixel in width and height. OnMouseMove hit-tests against them.
            oReturn = GetButtonBounds(DataGridView.GetCellDisplayRectangle(ColumnIndex, rowIndex, false), DataGridView.AdvancedCellBorderStyle);
            oReturn.Width -= 1;
            oReturn.Height -= 1;
            return oReturn;
        }
        
        protected override void OnEnter(int rowIndex, bool throughMouseClick)
        {
            base.OnEnter(rowIndex, throughMouseClick);
            m_Focused = true;
            // Refresh button
            UpdateButton();
        }
        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            base.OnLeave(rowIndex, throughMouseClick);
            m_Focused = false;
            // Refresh button
            m_KeyActivated = false;
            UpdateButton();
        }
        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);
            m_Over = false;
            // Refresh button
            UpdateButton();
        }
        /// <summary>
        /// Returning true makes the grid give this row its own cell instances, so per-cell hover
        /// state isn't shared between rows.
        /// </summary>
        protected override Boolean MouseMoveUnsharesRow(DataGridViewCellMouseEventArgs e)
        {
            // Return true because the mouse location in the button cell is
            // tracked and used for drawing
            return true;
        }
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            Point oPoint;
            Rectangle oBounds;
            bool lHold;

            base.OnMouseMove(e);
            oPoint = e.Location;
            // e.Location is relative to the cell. Shifting it by the cell's display origin puts it
            // in the same grid coordinates as ContentBounds. A point (5,4) in a cell starting at
            // (100,40) becomes (105,44).
            oBounds = DataGridView.GetCellDisplayRectangle(ColumnIndex, RowIndex, false);
            oPoint.Offset(oBounds.Location);
            oBounds = ContentBounds;
            lHold = oBounds.Contains(oPoint);
            // Repaints only when the pointer crosses the button edge, not on every move.
            if (lHold == m_Over) return; // no change
            m_Over = lHold;
            // Refresh button
            UpdateButton();
        }
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_Activated = true;
            // Refresh button
            UpdateButton();
        }
        protected override Boolean MouseUpUnsharesRow(DataGridViewCellMouseEventArgs e)
        {
            // Return true because the mouse location in the button cell is
            // tracked and used for drawing
            return true;
        }
        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            bool lHold;

            base.OnMouseUp(e);
            lHold = false;
            // A click counts only when the mouse was pressed in this cell and is released while
            // over the button. Pressing, dragging off and releasing gives no click.
            lHold = m_Activated && m_Over;
            m_Activated = false;
            // Refresh button
            UpdateButton();
            // The cell is repainted in its released state before the click event runs.
            if (lHold) RaiseCellContentClick(new DataGridViewCellEventArgs(ColumnIndex, RowIndex));
        }
        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            base.OnKeyDown(e, rowIndex);
            if (IsButtonActivateKey(e))
            {
                m_KeyActivated = true;
                // Refresh button
                UpdateButton();
            }
        }
        protected override Boolean KeyUpUnsharesRow(KeyEventArgs e, int rowIndex)
        {
            return true;
        }
        protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
        {
            base.OnKeyUp(e, rowIndex);
            if (IsButtonActivateKey(e))
            {
                m_KeyActivated = false;
                // Refresh button
                UpdateButton();
                // Every Space key-up without modifiers raises the click, after the pressed look is
                // cleared.
                RaiseCellContentClick(new DataGridViewCellEventArgs(ColumnIndex, RowIndex));
            }
        }
        private bool IsButtonActivateKey(KeyEventArgs TheKey)
        {
            switch (TheKey.KeyCode)
            {
                case Keys.Space:
                    // Space with Shift, Ctrl or Alt held does not activate the button.
                    return TheKey.Modifiers == Keys.None;
                default:
                    return false;
            }
        }
        private void UpdateButton()
        {
            // A cell not yet in a grid has nothing to invalidate; it is drawn when it is first
            // painted.
            if (DataGridView == null) return;
            DataGridView.InvalidateCell(this);
        }
        
        //Painting
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            Rectangle oRectangle;
            PushButtonState lButtonState;

            // The base cell paints every requested part except the content foreground; the button
            // is then drawn over it.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            oRectangle = GetButtonBounds(cellBounds, advancedBorderStyle);
            lButtonState = ButtonState;

            //Button
            Rectangle oImageRectangle = new Rectangle();
            // Without an image, the renderer draws the focus cue itself.
            if (Image == null)
            {
                ButtonRenderer.DrawButton(graphics, oRectangle, m_Focused, lButtonState);
            }
            else
            {
                oImageRectangle.Size = Image.Size;

                Image oImage = Image;
                if (ImageSizeMode == DataGridViewImageButtonColumn.ImageSizeModeEnum.Zoom)
                {
                    // The image area is the button minus 3 pixels on each side, never below 1×1. A
                    // 40×30 button gives a 34×24 area for ZoomSizeInSize to fit the image into.
                    Size oZoomSize = oRectangle.Size;
                    oZoomSize.Width -= 6;
                    if (oZoomSize.Width < 1) oZoomSize.Width = 1;
                    oZoomSize.Height -= 6;
                    if (oZoomSize.Height < 1) oZoomSize.Height = 1;
                    oImageRectangle.Size = CommonFunctions.ZoomSizeInSize(oImageRectangle.Size, oZoomSize);
                    // A scaled copy is drawn with bicubic interpolation so the button shows a
                    // smooth image rather than one stretched at draw time.
                    oImage = new Bitmap(oImageRectangle.Width, oImageRectangle.Height);
                    using (Graphics oGraphics = Graphics.FromImage(oImage))
                    {
                        oGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        oGraphics.DrawImage(Image, new Rectangle(Point.Empty, oImageRectangle.Size));
                    }
                }
                oImageRectangle = CommonFunctions.CenterBoundsInBounds(oImageRectangle, oRectangle);
                // Fills the whole cell with the style's back colour only when background painting
                // was requested.
                if ((paintParts & DataGridViewPaintParts.Background) != 0) graphics.FillRectangle(new SolidBrush(cellStyle.BackColor), cellBounds);
                // Focus is passed as false here and drawn by hand below, inset so it does not
                // cover the image border.
                ButtonRenderer.DrawButton(graphics, oRectangle, false, lButtonState);
                if (lButtonState == PushButtonState.Disabled)
                {
                    ControlPaint.DrawImageDisabled(graphics, oImage, oImageRectangle.X, oImageRectangle.Y, cellStyle.BackColor);
                }
                else
                {
                    graphics.DrawImage(oImage, oImageRectangle);
                }
                // Disposes only the scaled copy made for Zoom mode, never the cell's own image.
                if (oImage != Image) oImage.Dispose();
                if (m_Focused)
                {
                    // Draws the focus rectangle 3 pixels inside the button and skips it when the
                    // button is 6 pixels or smaller in either direction.
                    Rectangle newRect = new Rectangle(oRectangle.X + 3, oRectangle.Y + 3, oRectangle.Width - 6, oRectangle.Height - 6);
                    if (newRect.Width > 0 && newRect.Height > 0)
                    {
                        ControlPaint.DrawFocusRectangle(graphics, newRect);
                    }
                }
            }
            //Borders
            if ((paintParts & DataGridViewPaintParts.Border) != 0)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
        }
        /// <summary>
        /// Shifts the cell rectangle by the left and top border widths, subtracts the right and
        /// bottom widths, then removes the style padding. A cell (0,0,100,24) with border widths
        /// (0,0,1,1) and padding 2 all round gives (2,2,95,19).
        /// </summary>
        private Rectangle GetButtonBounds(Rectangle CellBounds, DataGridViewAdvancedBorderStyle AdvancedBorderStyle)
        {
            Rectangle oReturn;
            DataGridViewCellStyle oCellStyle = null;

            oReturn = CellBounds;
            // Add borders to account for painting
            Rectangle oBorderWidths = BorderWidths(AdvancedBorderStyle);
            oReturn.X += oBorderWidths.X;
            oReturn.Y += oBorderWidths.Y;
            oReturn.Width -= oBorderWidths.Width;
            oReturn.Height -= oBorderWidths.Height;
            // Any exception while reading the cell's inherited style is swallowed, and the
            // column's style is tried next. If both fail, padding is left out and only the borders
            // are removed.
            try
            {
                oCellStyle = InheritedStyle;
            }
            catch { }
            if (oCellStyle == null)
            {
                try
                {
                    oCellStyle = OwningColumn.InheritedStyle;
                }
                catch { }
            }
            if (oCellStyle != null)
            {
                oReturn.X += oCellStyle.Padding.Left;
                oReturn.Y += oCellStyle.Padding.Top;
                oReturn.Width -= oCellStyle.Padding.Left + oCellStyle.Padding.Right;
                oReturn.Height -= oCellStyle.Padding.Top + oCellStyle.Padding.Bottom;
            }
            return oReturn;
        }
        /// <summary>
        /// Checked in priority order: disabled (cell or grid), key-pressed, mouse-pressed while
        /// over, hover, normal. A mouse press dragged off the button shows Normal because the over
        /// flag is false.
        /// </summary>
        private PushButtonState ButtonState
        {
            get
            {
                if (!m_Enabled) return PushButtonState.Disabled;
                if (DataGridView != null && !DataGridView.Enabled) return PushButtonState.Disabled;
                if (m_KeyActivated) return PushButtonState.Pressed;
                if (m_Activated && m_Over) return PushButtonState.Pressed;
                if (m_Over) return PushButtonState.Hot;
                return PushButtonState.Normal;
            }
        }

        // Set the DataGridView for this cell
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            // Moves the EnabledChanged subscription to the new grid, or detaches it when the cell
            // leaves a grid, then repaints.
            m_oDataGridView = DataGridView;
            UpdateButton();
        }
        private void m_oDataGridView_EnabledChanged(object sender, EventArgs e)
        {
            UpdateButton();
        }
    }
}
