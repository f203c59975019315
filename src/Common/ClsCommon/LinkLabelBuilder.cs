/*
 * Builds the text and link list for a WinForms LinkLabel from an ordered series of segments.
 * AddSegment appends each segment's text to a running string and, for segments carrying link data,
 * records a LinkLabel.Link whose start is the running text's length before that text is appended.
 * Text and Links expose the result. ApplyToLinkLabel copies both onto a real label, replacing
 * whatever links it had.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Builds instances of a LinkLabel so that individual Links can be used
    /// ordered correctly and have their LinkData property set
    /// </summary>
    internal class LinkLabelBuilder
    {
        /// <summary>
        /// One piece of label text; a null LinkData makes it plain text, anything else makes it a
        /// clickable link carrying that object.
        /// </summary>
        public class Segment
        {
            /// <summary>
            /// Text directly set by constructor
            /// </summary>
            private string m_sText;

            /// <summary>
            /// Link data directlt set by constructor
            /// </summary>
            private object m_oLinkData;

            /// <summary>
            /// Public contructor that allows you to specify only plain text
            /// </summary>
            public Segment(string Text)
            {
                m_sText = Text;
            }

            /// <summary>
            /// Public constructor that allows you to specify link text
            /// </summary>
            public Segment(string Text, object LinkData)
            {
                m_sText = Text;
                m_oLinkData = LinkData;
            }

            /// <summary>
            /// Text of this segment
            /// </summary>
            public string Text
            {
                get
                {
                    return m_sText;
                }
            }

            /// <summary>
            /// Data, if any, tied to this particular segment (link)
            /// </summary>
            public object LinkData
            {
                get
                {
                    return m_oLinkData;
                }
            }
        }

        /// <summary>
        /// Internal list of segments
        /// </summary>
        private List<Segment> m_oSegments = new List<Segment>();

        /// <summary>
        /// Internal text of this LinkLabelBuilder, manually updated as each segment
        /// is added via AddSegment()
        /// </summary>
        private string m_sText = "";

        /// <summary>
        /// Internal ordered list of actual LinkLabel.Link objects
        /// </summary>
        private List<LinkLabel.Link> m_oLinks = new List<LinkLabel.Link>();

        /// <summary>
        /// Public contructor, nothing special exists here
        /// </summary>
        public LinkLabelBuilder()
        {
        }

        /// <summary>
        /// Adds a segment to the ordered list of segments you are building
        /// </summary>
        public void AddSegment(Segment TheSegment)
        {
            m_oSegments.Add(TheSegment);
            // Only segments with link data produce a Link; plain segments just extend the text,
            // which shifts the start of every later link.
            if (TheSegment.LinkData != null)
            {
                // The start must be read before the text is appended below. For example, after
                // "Click " (plain) then "here" with data, this link gets start 6 and length 4
                // within "Click here".
                m_oLinks.Add(new LinkLabel.Link(m_sText.Length, TheSegment.Text.Length, TheSegment.LinkData));
            }
            // Links are added in text order and never overlap, because each starts where the
            // previous segment ended.
            m_sText += TheSegment.Text;
        }

        /// <summary>
        /// Actual text that would have been added to the LinkLabel if you
        /// want to use it yourself
        /// </summary>
        public string Text
        {
            get
            {
                return m_sText;
            }
        }

        /// <summary>
        /// Gets a ReadOnlyCollection of LinkLabel.Link corresponding to
        /// segments that had a non-null value for LinkData
        /// </summary>
        public ReadOnlyCollection<LinkLabel.Link> Links
        {
            get
            {
                return m_oLinks.AsReadOnly();
            }
        }

        /// <summary>
        /// Update a LinkLabel' Text and Links
        /// </summary>
        public void ApplyToLinkLabel(LinkLabel TheLinkLabel)
        {
            if (TheLinkLabel == null)
            {
                return;
            }
            // Text is set first so the link ranges added below fall inside the label's text.
            TheLinkLabel.Text = m_sText;
            // Clearing removes any links the label already had, so only the builder's ranges
            // remain.
            TheLinkLabel.Links.Clear();
            foreach (LinkLabel.Link oRunningLink in m_oLinks)
            {
                TheLinkLabel.Links.Add(oRunningLink);
            }
        }
    }
}
