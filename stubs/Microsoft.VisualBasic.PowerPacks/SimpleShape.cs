// Stand-in for the VB PowerPacks (Microsoft.VisualBasic.PowerPacks): a shape that has bounds and a fill.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
	public abstract class SimpleShape : Shape
	{
		private Rectangle m_oBounds = new Rectangle(0, 0, 75, 23);
		private Color m_oFillColor = Color.Transparent;

		public Rectangle Bounds
		{
			get { return m_oBounds; }
			set { m_oBounds = value; Invalidate(); }
		}

		public Point Location
		{
			get { return m_oBounds.Location; }
			set { Bounds = new Rectangle(value, m_oBounds.Size); }
		}

		public Size Size
		{
			get { return m_oBounds.Size; }
			set { Bounds = new Rectangle(m_oBounds.Location, value); }
		}

		public Color FillColor
		{
			get { return m_oFillColor; }
			set { m_oFillColor = value; Invalidate(); }
		}

		internal override void ContainerResized(int DeltaX, int DeltaY)
		{
			Rectangle rct = m_oBounds;
			if ((Anchor & AnchorStyles.Right) != 0)
			{
				if ((Anchor & AnchorStyles.Left) != 0)
					rct.Width += DeltaX;
				else
					rct.X += DeltaX;
			}
			if ((Anchor & AnchorStyles.Bottom) != 0)
			{
				if ((Anchor & AnchorStyles.Top) != 0)
					rct.Height += DeltaY;
				else
					rct.Y += DeltaY;
			}
			Bounds = rct;
		}
	}
}
