/*
 * A colored control placed directly behind a selected control in the same parent, so that its
 * visible edges form a frame around that control. SelectedElement sizes and places it using
 * Thickness scaled by ThicknessProportion. SelectNothing and ElementNotSelected clear the
 * selection and hide it. HideHighlight lets callers keep the tracking without showing the frame.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    partial class Highlight
    {
        public Highlight() : base()
        {
            Load += Highlight_Load;
            // The proportion defaults to 1, so the full Thickness applies until a caller scales
            // it.
            m_fThicknessProportion = 1f;

            // This call is required by the designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            TabStop = false;
        }


        private long m_Thickness;
        private float m_fThicknessProportion;
        public long Thickness
        {
            get
            {
                return m_Thickness;
            }

            set
            {
                m_Thickness = value;
            }
        }

        public float ThicknessProportion
        {
            get
            {
                return m_fThicknessProportion;
            }

            set
            {
                m_fThicknessProportion = value;
            }
        }

        private Control m_oSelectedElement;

        /// <summary>
        /// Calling with no argument re-lays out the current element. This is useful after
        /// Thickness, ThicknessProportion or the element's bounds change.
        /// </summary>
        public void SelectedElement(Control NewSelectedElement = null, bool SetFocus = false)
        {
            if (!(NewSelectedElement is null))
            {
                m_oSelectedElement = NewSelectedElement;
            }
            // An element that has been removed from its parent is dropped, and the highlight is
            // hidden below.
            if (m_oSelectedElement != null && m_oSelectedElement.Parent == null)
            {
                m_oSelectedElement = null;
            }
            if (!(m_oSelectedElement is null))
            {
                // The scaled thickness is truncated, with a floor of 1 whenever Thickness is
                // positive. For example, 3 × 0.5 = 1.5 becomes 1, and 1 × 0.4 = 0.4 becomes 0,
                // which is raised to 1. A Thickness of 0 gives no visible frame.
                long ThicknessInt = (long)Math.Round(Conversion.Int(m_Thickness * m_fThicknessProportion));
                if (m_Thickness > 0L && ThicknessInt < 1L)
                {
                    ThicknessInt = 1L;
                }
                // For example, an element at (20,10) sized 100×30 with thickness 2 yields bounds
                // (18,8) sized 104×34.
                long X = m_oSelectedElement.Location.X - ThicknessInt;
                long Y = m_oSelectedElement.Location.Y - ThicknessInt;
                long Width = m_oSelectedElement.Width + ThicknessInt * 2L;
                long Height = m_oSelectedElement.Height + ThicknessInt * 2L;
                // The parent is set before the bounds, so the coordinates are in the element's
                // parent's client space.
                Parent = m_oSelectedElement.Parent;
                Bounds = new Rectangle((int)X, (int)Y, (int)Width, (int)Height);
                var index = m_oSelectedElement.Parent.Controls.IndexOf(m_oSelectedElement);

                // Index + 1 places the highlight just behind the element in z-order, because lower
                // indexes draw in front. The element then covers the center and only the frame
                // shows.
                if (index >= 0)
                {
                    m_oSelectedElement.Parent.Controls.SetChildIndex(this, index + 1);
                }
                else
                {
                    SendToBack();
                }

                // HideHighlight is read only here. Changing it takes effect on the next
                // SelectedElement call.
                Visible = !HideHighlight;
                if (SetFocus)
                {
                    m_oSelectedElement.Focus();
                }
            }
            else
            {
                Visible = false;
            }
        }

        public void ElementNotSelected(Control NotSelectedElement)
        {
            // Notifications about any other control are ignored, so they cannot clear the current
            // selection.
            if (object.ReferenceEquals(NotSelectedElement, m_oSelectedElement))
            {
                SelectNothing();
            }
        }

        public void SelectNothing()
        {
            m_oSelectedElement = null;
            Visible = false;
        }

        private bool m_HideHighlight;
        public bool HideHighlight
        {
            get
            {
                return m_HideHighlight;
            }
            set
            {
                m_HideHighlight = value;
            }
        }

        private void Highlight_Load(object sender, EventArgs e)
        {
        }
    }
}
