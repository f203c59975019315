// Stand-in for the VB PowerPacks (Microsoft.VisualBasic.PowerPacks): a straight line from (X1, Y1) to (X2, Y2).
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
	public class LineShape : Shape
	{
		private Point m_oStartPoint;
		private Point m_oEndPoint;

		public Point StartPoint
		{
			get { return m_oStartPoint; }
			set { m_oStartPoint = value; Invalidate(); }
		}

		public Point EndPoint
		{
			get { return m_oEndPoint; }
			set { m_oEndPoint = value; Invalidate(); }
		}

		public int X1
		{
			get { return m_oStartPoint.X; }
			set { StartPoint = new Point(value, m_oStartPoint.Y); }
		}

		public int Y1
		{
			get { return m_oStartPoint.Y; }
			set { StartPoint = new Point(m_oStartPoint.X, value); }
		}

		public int X2
		{
			get { return m_oEndPoint.X; }
			set { EndPoint = new Point(value, m_oEndPoint.Y); }
		}

		public int Y2
		{
			get { return m_oEndPoint.Y; }
			set { EndPoint = new Point(m_oEndPoint.X, value); }
		}

		internal override void ContainerResized(int DeltaX, int DeltaY)
		{
			// anchored to the far side: both ends move; anchored to both sides: only the far end moves
			int iDX = (Anchor & AnchorStyles.Right) != 0 ? DeltaX : 0;
			int iDY = (Anchor & AnchorStyles.Bottom) != 0 ? DeltaY : 0;
			bool bStretchX = (Anchor & AnchorStyles.Left) != 0;
			bool bStretchY = (Anchor & AnchorStyles.Top) != 0;
			StartPoint = new Point(X1 + (bStretchX && X1 <= X2 ? 0 : iDX), Y1 + (bStretchY && Y1 <= Y2 ? 0 : iDY));
			EndPoint = new Point(X2 + (bStretchX && X2 < X1 ? 0 : iDX), Y2 + (bStretchY && Y2 < Y1 ? 0 : iDY));
		}

		/// <summary>
		/// This always draws a solid line, while the real Shape also has a BorderStyle that sets
		/// the dash pattern.
		/// </summary>
		internal override void Draw(Graphics TheGraphics)
		{
			if (BorderWidth <= 0)
				return;
			using (var oPen = new Pen(BorderColor, BorderWidth))
				TheGraphics.DrawLine(oPen, m_oStartPoint, m_oEndPoint);
		}
	}
}
