/*
 * Draws a horizontal row of filled ovals or rectangles, which can have rounded corners, starting
 * inside the padding. Each shape is coloured by its own lit flag, kept in a bool array sized to
 * ShapeCount and reached through a 1-based indexer. In ResizeControl mode, the default, setting
 * the count, size, spacing or size mode recomputes the control size. Every setter repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A row of ShapeCount shapes (such as time-out lights), each lit (ForeColor) or unlit (UnlitColor).
    /// </summary>
    internal class ShapeList : UserControl
    {
        public enum ShapeEnum
        {
            Oval,
            Rectangle
        }

        public enum SizeModeEnum
        {
            /// <summary>The control takes the size of its shapes.</summary>
            ResizeControl,
            /// <summary>The shapes keep their size inside a control of any size.</summary>
            Normal
        }

        private ShapeEnum m_lShape;
        private long m_lShapeCount = 3;
        private Size m_oShapeSize = new Size(16, 16);
        private long m_lShapeSpacingPercent = 50;
        private int m_iCornerRadiusPercent;
        private Color m_oUnlitColor = Color.Gray;
        private SizeModeEnum m_lSizeMode;
        /// <summary>
        /// Starts with three entries to match the default count. ShapeCount resizes the array,
        /// keeping existing flags and adding new shapes unlit.
        /// </summary>
        private bool[] m_Lit = new bool[3];

        public ShapeList()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            UpdateSize();
        }

        public ShapeEnum Shape
        {
            get { return m_lShape; }
            set { m_lShape = value; Invalidate(); }
        }

        public long ShapeCount
        {
            get { return m_lShapeCount; }
            set
            {
                // A negative count becomes zero, which empties the array and paints nothing.
                m_lShapeCount = Math.Max(value, 0);
                Array.Resize(ref m_Lit, (int)m_lShapeCount);
                UpdateSize();
            }
        }

        public Size ShapeSize
        {
            get { return m_oShapeSize; }
            set { m_oShapeSize = value; UpdateSize(); }
        }

        public long ShapeSpacingPercent
        {
            get { return m_lShapeSpacingPercent; }
            set { m_lShapeSpacingPercent = value; UpdateSize(); }
        }

        public int CornerRadiusPercent
        {
            get { return m_iCornerRadiusPercent; }
            set { m_iCornerRadiusPercent = value; Invalidate(); }
        }

        public Color UnlitColor
        {
            get { return m_oUnlitColor; }
            set { m_oUnlitColor = value; Invalidate(); }
        }

        public SizeModeEnum SizeMode
        {
            get { return m_lSizeMode; }
            set { m_lSizeMode = value; UpdateSize(); }
        }

        /// <summary>Whether shape i (from 1) is lit.</summary>
        public bool this[int i]
        {
            // Index 1 maps to element 0. An index of 0, or one above ShapeCount, throws
            // IndexOutOfRangeException.
            get { return m_Lit[i - 1]; }
            set { m_Lit[i - 1] = value; Invalidate(); }
        }

        public void AddPreviewKeyDownHandlerToChildren(PreviewKeyDownEventHandler TheHandler)
        {
            // Only controls already in Controls when this is called get the handler.
            foreach (Control ctl in Controls)
                ctl.PreviewKeyDown += TheHandler;
        }

        private int ShapeSpacing()
        {
            // Spacing is a rounded percentage of the shape width: width 16 at 50 percent gives 8
            // pixels.
            return (int)Math.Round(m_oShapeSize.Width * m_lShapeSpacingPercent / 100.0);
        }

        private void UpdateSize()
        {
            if (m_lSizeMode == SizeModeEnum.ResizeControl)
            {
                // Only the gaps between shapes count: three 16-wide shapes with spacing 8 give
                // 3*16 + 2*8 = 64, before the horizontal padding is added.
                int iWidth = (int)(m_lShapeCount * m_oShapeSize.Width + Math.Max(m_lShapeCount - 1, 0) * ShapeSpacing());
                Size = new Size(iWidth + Padding.Horizontal, m_oShapeSize.Height + Padding.Vertical);
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The corner radius is a percentage of the shorter side, in integer arithmetic: a
            // 16x16 shape at 25 percent gives 4. A radius of 0 falls back to plain rectangles.
            int iRadius = Math.Min(m_oShapeSize.Width, m_oShapeSize.Height) * m_iCornerRadiusPercent / 100;
            for (int i = 0; i < m_lShapeCount; i++)
            {
                // Each shape starts one shape width plus one spacing after the previous one, so
                // the second default shape begins at Padding.Left + 24.
                var rct = new Rectangle(Padding.Left + i * (m_oShapeSize.Width + ShapeSpacing()), Padding.Top, m_oShapeSize.Width, m_oShapeSize.Height);
                using (Brush oBrush = new SolidBrush(m_Lit[i] ? ForeColor : m_oUnlitColor))
                {
                    if (m_lShape == ShapeEnum.Oval)
                        e.Graphics.FillEllipse(oBrush, rct);
                    else if (iRadius <= 0)
                        e.Graphics.FillRectangle(oBrush, rct);
                    else
                    {
                        using (var oPath = new GraphicsPath())
                        {
                            // Four quarter-circle arcs of diameter 2*iRadius run clockwise from
                            // the top-left corner, and the path joins them with straight edges.
                            // GDI+ angles start at 0 degrees on the right and increase clockwise.
                            oPath.AddArc(rct.Left, rct.Top, 2 * iRadius, 2 * iRadius, 180, 90);
                            oPath.AddArc(rct.Right - 2 * iRadius, rct.Top, 2 * iRadius, 2 * iRadius, 270, 90);
                            oPath.AddArc(rct.Right - 2 * iRadius, rct.Bottom - 2 * iRadius, 2 * iRadius, 2 * iRadius, 0, 90);
                            oPath.AddArc(rct.Left, rct.Bottom - 2 * iRadius, 2 * iRadius, 2 * iRadius, 90, 90);
                            oPath.CloseFigure();
                            e.Graphics.FillPath(oBrush, oPath);
                        }
                    }
                }
            }
        }
    }
}
