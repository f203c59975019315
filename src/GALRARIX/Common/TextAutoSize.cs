/*
 * Fits one shared pixel font size to a set of labels by a binary search over sizes, measuring each
 * label's text with TextRenderer at every trial size. The labels' SizeChanged and TextChanged
 * events call RefreshFont unless refresh is suspended. SuspendRefresh and ResumeRefresh let a
 * caller make several changes and refit once at the end. The m_Refreshing flag stops events raised
 * while fonts are being assigned from starting a nested search. Destroy unhooks the events and
 * empties the list, after which RefreshFont does nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Keeps the font of labels as large as lets each label's text fit in its bounds (one size for all the labels),
    /// refitting when a label changes size or text, until destroyed.
    /// </summary>
    internal class TextAutoSize
    {
        /// <summary>
        /// Lower bound of the search: the chosen size never goes below 1 pixel, even when no size
        /// fits.
        /// </summary>
        private const float MIN_FONT_SIZE = 1f;
        private List<Label> m_oLabels = new List<Label>();
        private bool m_AllowWordWrap;
        private bool m_RefreshSuspended;
        /// <summary>
        /// True only inside RefreshFont; setting a label's Font there can raise SizeChanged, and
        /// this flag makes that re-entry return at once.
        /// </summary>
        private bool m_Refreshing;

        public TextAutoSize(bool AllowWordWrap, Label TheLabel) : this(new Label[] { TheLabel }, AllowWordWrap)
        {
        }

        public TextAutoSize(Label[] Labels, bool AllowWordWrap)
        {
            m_AllowWordWrap = AllowWordWrap;
            m_oLabels.AddRange(Labels);
            foreach (Label lbl in m_oLabels)
            {
                lbl.SizeChanged += Label_Changed;
                lbl.TextChanged += Label_Changed;
            }
            // Fits the fonts right away so the labels match their current bounds before any event
            // fires.
            RefreshFont();
        }

        public bool AllowWordWrap
        {
            get
            {
                return m_AllowWordWrap;
            }
            set
            {
                m_AllowWordWrap = value;
                // Wrapping changes which sizes fit, since a wrapped text is limited by height
                // only, so the fonts are refitted.
                RefreshFont();
            }
        }

        public void SuspendRefresh()
        {
            m_RefreshSuspended = true;
        }

        public void ResumeRefresh()
        {
            m_RefreshSuspended = false;
            // Refits once to take in any size or text changes that were ignored while suspended.
            RefreshFont();
        }

        public void Destroy()
        {
            foreach (Label lbl in m_oLabels)
            {
                lbl.SizeChanged -= Label_Changed;
                lbl.TextChanged -= Label_Changed;
            }
            // With the list empty, RefreshFont returns immediately, so a later call is harmless.
            m_oLabels.Clear();
        }

        private void Label_Changed(object sender, EventArgs e)
        {
            if (!m_RefreshSuspended)
                RefreshFont();
        }

        public void RefreshFont()
        {
            // With no labels there is nothing to measure, so the fonts are left as they are.
            if (m_Refreshing || m_oLabels.Count == 0)
                return;
            m_Refreshing = true;
            // the largest size (by halving the range) at which every label's text fits
            float fLow = MIN_FONT_SIZE;
            // The upper bound starts at 1 and rises to the tallest label's client height in
            // pixels, so the range is never inverted.
            float fHigh = MIN_FONT_SIZE;
            foreach (Label lbl in m_oLabels)
                fHigh = Math.Max(fHigh, lbl.ClientSize.Height);
            // Halves the range until it is at most half a pixel wide; for labels 40 high, the
            // range 1 to 40 takes 7 halvings.
            while (fHigh - fLow > 0.5f)
            {
                float fMid = (fLow + fHigh) / 2;
                // fLow is always a size at which every label fits (or the minimum), and fHigh is a
                // size at which some label does not.
                if (m_oLabels.TrueForAll(lbl => TextFits(lbl, fMid)))
                    fLow = fMid;
                else
                    fHigh = fMid;
            }
            foreach (Label lbl in m_oLabels)
                lbl.Font = new Font(lbl.Font.FontFamily, fLow, lbl.Font.Style, GraphicsUnit.Pixel);
            m_Refreshing = false;
        }

        private bool TextFits(Label TheLabel, float FontSize)
        {
            // NoPrefix draws '&' literally. WordBreak lets the text spill onto more lines so that
            // only the height can fail, while SingleLine makes a wide text fail on width.
            TextFormatFlags lFlags = TextFormatFlags.NoPrefix | (m_AllowWordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            Size szBounds = TheLabel.ClientSize - TheLabel.Padding.Size;
            using (var oFont = new Font(TheLabel.Font.FontFamily, FontSize, TheLabel.Font.Style, GraphicsUnit.Pixel))
            {
                // The measuring height is unbounded so the full wrapped height is reported and
                // compared with the bounds below.
                Size szText = TextRenderer.MeasureText(TheLabel.Text, oFont, new Size(szBounds.Width, int.MaxValue), lFlags);
                return szText.Width <= szBounds.Width && szText.Height <= szBounds.Height;
            }
        }
    }
}
