using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Registration
{
	internal partial class UnlicensedNotice
	{
		/// <summary>
		/// Fits the message label's text to the label's size.
		/// </summary>
		private GALRARIX.Common.TextAutoSize m_oMessageAutoSize;

		public UnlicensedNotice()
		{

			// This call is required by the designer.
			InitializeComponent();

			// Add any initialization after the InitializeComponent() call.
			m_oMessageAutoSize = new GALRARIX.Common.TextAutoSize(true, lblMessage);
		}

		private Control m_oParent;
		/// <summary>
		/// The setter removes the handler from the old parent before attaching it to the new one,
		/// so at most one parent is tracked.
		/// </summary>
		private Control m_oParent_WithEvents {
			get { return m_oParent; }
			set {
				if (m_oParent != null) {
					m_oParent.SizeChanged -= m_oParent_SizeChanged;
				}
				m_oParent = value;
				if (m_oParent != null) {
					m_oParent.SizeChanged += m_oParent_SizeChanged;
				}
			}
		}

		/// <summary>
		/// A Parent must already be set, because UpdateSize reads Parent.ClientSize directly.
		/// </summary>
		public void UpdateSizeStart()
		{
			m_oParent_WithEvents = Parent;
			UpdateSize();
		}
		public void UpdateSizeEnd()
		{
			m_oParent_WithEvents = null;
		}

		private void UpdateSize()
		{
			// The bounds are reset to the parent's whole client area, starting at its top-left
			// corner.
			Bounds = new Rectangle(Point.Empty, Parent.ClientSize);
		}

		private void m_oParent_SizeChanged(object sender, EventArgs e)
		{
			UpdateSize();
		}
	}
}
