// Stand-in for the VB PowerPacks (Microsoft.VisualBasic.PowerPacks): a rectangle, optionally with round corners,
// its border drawn inside its bounds.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Microsoft.VisualBasic.PowerPacks
{
	public class RectangleShape : SimpleShape
	{
		private int m_iCornerRadius;

		public int CornerRadius
		{
			get { return m_iCornerRadius; }
			set { m_iCornerRadius = Math.Max(value, 0); Invalidate(); }
		}

		internal override void Draw(Graphics TheGraphics)
		{
			Rectangle rct = Bounds;
			// This fills whenever FillColor is not fully transparent, while the real shape uses
			// FillColor only when FillStyle is not Transparent, which is its default.
			if (FillColor.A > 0)
			{
				using (var oBrush = new SolidBrush(FillColor))
				using (var oPath = GetPath(rct, m_iCornerRadius))
					TheGraphics.FillPath(oBrush, oPath);
			}
			if (BorderWidth <= 0 || BorderColor.A == 0)
				return;
			// a pen draws on the centre of its line: move the line half a width inwards
			float fHalf = BorderWidth / 2f;
			var rctLine = RectangleF.FromLTRB(rct.Left + fHalf, rct.Top + fHalf, rct.Right - fHalf, rct.Bottom - fHalf);
			using (var oPen = new Pen(BorderColor, BorderWidth))
			using (var oPath = GetPath(rctLine, Math.Max(m_iCornerRadius - fHalf, 0)))
				TheGraphics.DrawPath(oPen, oPath);
		}

		private static GraphicsPath GetPath(RectangleF Bounds, float Radius)
		{
			var oPath = new GraphicsPath();
			float fDiameter = Math.Min(2 * Radius, Math.Min(Bounds.Width, Bounds.Height));
			if (fDiameter <= 0)
			{
				oPath.AddRectangle(Bounds);
				return oPath;
			}
			oPath.AddArc(Bounds.Left, Bounds.Top, fDiameter, fDiameter, 180, 90);
			oPath.AddArc(Bounds.Right - fDiameter, Bounds.Top, fDiameter, fDiameter, 270, 90);
			oPath.AddArc(Bounds.Right - fDiameter, Bounds.Bottom - fDiameter, fDiameter, fDiameter, 0, 90);
			oPath.AddArc(Bounds.Left, Bounds.Bottom - fDiameter, fDiameter, fDiameter, 90, 90);
			oPath.CloseFigure();
			return oPath;
		}
	}
}
