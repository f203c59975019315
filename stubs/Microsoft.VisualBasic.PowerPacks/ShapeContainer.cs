// Stand-in for the VB PowerPacks (Microsoft.VisualBasic.PowerPacks): the transparent control that fills its parent
// and paints the shapes it holds, behind the parent's other controls.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
	public class ShapeContainer : UserControl
	{
		private Size m_oLastSize;

		public ShapeCollection Shapes { get; }

		public ShapeContainer()
		{
			Shapes = new ShapeCollection(this);
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			BackColor = Color.Transparent;
			Dock = DockStyle.Fill;
			m_oLastSize = Size;
		}

		protected override void OnSizeChanged(System.EventArgs e)
		{
			int iDX = Width - m_oLastSize.Width;
			int iDY = Height - m_oLastSize.Height;
			m_oLastSize = Size;
			foreach (Shape shp in Shapes)
				shp.ContainerResized(iDX, iDY);
			base.OnSizeChanged(e);
			Invalidate();
		}

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			// This passes each key to every shape, while in the real library only the shape that
			// has the focus gets PreviewKeyDown.
			foreach (Shape shp in Shapes)
				shp.OnPreviewKeyDown(e);
			base.OnPreviewKeyDown(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			foreach (Shape shp in Shapes)
			{
				if (shp.Visible)
					shp.Draw(e.Graphics);
			}
		}
	}
}
